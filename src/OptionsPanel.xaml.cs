using System.Windows.Controls;

namespace App.Views
{
    /// <summary>
    /// Interaction logic for OptionsPanel.xaml
    /// </summary>
    public sealed partial class OptionsPanel : UserControl
    {
        /// <summary>
        /// Only loads its XAML, which is an empty grid.
        /// </summary>
        public OptionsPanel()
        {
            this.InitializeComponent();
        }
    }
}
