using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
    /// <summary>
    /// Interaction logic for PMDGCDUAsDockPanelContainerControl.xaml
    /// </summary>
    public sealed partial class InfoView
    {
        /// <summary>
        /// Holds no logic beyond loading its grid from XAML.
        /// </summary>
        public InfoView()
        {
            InitializeComponent();
        }
    }
}
