using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
    /// <summary>
    /// Interaction logic for AboutView.xaml
    /// </summary>
    public sealed partial class AboutView : UserControl
    {
        /// <summary>
        /// Empty page; its markup declares no content or event handlers.
        /// </summary>
        public AboutView()
        {
            InitializeComponent();
        }
    }
}
