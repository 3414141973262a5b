using System.Windows.Controls;

namespace App.Views
{
    /// <summary>
    /// Interaction logic for CreateWaypoint.xaml
    /// </summary>
    public sealed partial class ValueEntryPanel : UserControl
    {
        /// <summary>
        /// This only loads the layout. The class sets no label text.
        /// </summary>
        public ValueEntryPanel()
        {
            InitializeComponent();
        }
    }
}
