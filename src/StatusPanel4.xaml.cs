using System.Windows.Controls;

namespace App.Views
{
    /// <summary>
    /// Interaction logic for StatusPanel4.xaml
    /// </summary>
    public sealed partial class StatusPanel4 : UserControl
    {
        /// <summary>
        /// Only loads its XAML, which is an empty grid.
        /// </summary>
        public StatusPanel4()
        {
            this.InitializeComponent();
        }
    }
}
