/*
 * Hosts the StartupView markup; its constructor only loads the XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class StartupView : UserControl
    {
        public StartupView()
        {
            InitializeComponent();
        }
    }
}
