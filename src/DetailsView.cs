/*
 * WPF user control whose constructor builds its markup-defined layout through InitializeComponent.
 */
namespace App.Views
{
    public sealed partial class DetailsView : System.Windows.Controls.UserControl
    {
        public DetailsView()
        {
            InitializeComponent();
        }
    }
}
