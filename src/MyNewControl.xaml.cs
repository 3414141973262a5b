/*
 * A view whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;


namespace App.Views;

public sealed partial class SplashView2 : UserControl
{
    public SplashView2()
        {
            InitializeComponent();

        }
}
