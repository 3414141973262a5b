/*
 * Window holding a navigation tree whose layout comes from its markup; the code-behind only
 * initializes components.
 */
using System.Windows;

namespace App.Views;

public sealed partial class TreeNavigatorWindow : Window
{
    public TreeNavigatorWindow()
    {
        InitializeComponent();
    }

    private void NavigationTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
    }
}
