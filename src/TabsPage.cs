/*
 * Fills two content panels with their child views, queued on the dispatcher at load so creation
 * runs after the Loaded handler.
 */
using System.Windows;
using System.Windows.Controls;
namespace App.Views;

public sealed partial class TabsPage : UserControl
{
	public TabsPage()
	{
		InitializeComponent();
	}

	private void OnLoaded(object sender, RoutedEventArgs e)
	{
		Dispatcher.InvokeAsync(LoadPanels);
	}

	private void LoadPanels()
	{
		firstPanel.Content = new PlayerControlsView();
		secondPanel.Content = new ToggleActionView();
	}
}
