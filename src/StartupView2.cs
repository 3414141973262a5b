/*
 * WPF user control whose constructor builds its markup-defined layout through InitializeComponent.
 */
namespace App.Views
{
    public sealed partial class StartupView2 : System.Windows.Controls.UserControl
    {
        public StartupView2()
        {
            InitializeComponent();
        }
    }
}
