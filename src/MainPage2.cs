/*
 * Fills five content panels with child views on load and, on a refresh click, asks the panel view
 * model obtained from ServiceLocator to refresh.
 */
using System.Windows;
using System.Windows.Controls;
namespace App.Views;

public sealed partial class MainPage2 : UserControl
{
    private PanelViewModel viewModel;

	public MainPage2()
	{
		InitializeComponent();
	}

	private async void OnLoaded(object sender, RoutedEventArgs e)
	{
		if (ServiceLocator.GetAircraftData() is PanelViewModel panelViewModel)
		{
			viewModel = panelViewModel;
		}
		Dispatcher.InvokeAsync(LoadPanels);
	}

	private void LoadPanels()
	{
		firstPanel.Content = new ComboFilterView2();
		thirdPanel.Content = new ToggleSwitchPanel();
		fourthPanel.Content = new DualSelectorView();
		secondPanel.Content = new ToggleButtonPanel3();
		fifthPanel.Content = new ValueEditorPage();
	}

	private void OnRefreshClick(object sender, RoutedEventArgs e)
	{
		Dispatcher.InvokeAsync(RefreshViewModel);
	}

	/// <summary>
	/// Uses the view model stored by OnLoaded, which is set only when ServiceLocator returns a
	/// PanelViewModel.
	/// </summary>
	private void RefreshViewModel()
	{
		viewModel.Refresh();
	}
}
