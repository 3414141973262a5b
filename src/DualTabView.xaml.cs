/*
 * Splits the view into two content hosts and, each time it loads, fills them with a new
 * ActionPanelView and a new ModeSwitchPanel.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Threading;

namespace App.Views;

/// <summary>
/// Interaction logic for DualTabView.xaml
/// </summary>
public sealed partial class DualTabView : UserControl
{

    public DualTabView()
    {
        InitializeComponent();
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        firstContent.Content = new ActionPanelView();
        secondContent.Content = new ModeSwitchPanel();
    }
}
