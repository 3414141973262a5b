using System.Windows.Controls;

namespace App.Views
{
    /// <summary>
    /// Interaction logic for InfoPanel2.xaml
    /// </summary>
    public sealed partial class InfoPanel2 : UserControl
    {
        /// <summary>
        /// Only loads its XAML, which is an empty grid.
        /// </summary>
        public InfoPanel2()
        {
            InitializeComponent();
        }
    }
}
