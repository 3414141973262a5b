/*
 * Splash screen user control that only loads its XAML content.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class SplashView3 : UserControl
    {
        public SplashView3()
        {
            InitializeComponent();
        }
    }
}
