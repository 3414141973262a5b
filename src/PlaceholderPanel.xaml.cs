/*
 * A user control with no behaviour beyond loading its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace App.Views
{
    public sealed partial class PlaceholderPanel : UserControl
    {
        

        public PlaceholderPanel()
        {
            InitializeComponent();
        }
    }
}
