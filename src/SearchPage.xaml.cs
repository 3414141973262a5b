/*
 * Search page bound to the panel view model. Four view-model events (settings, mode, status,
 * search result) each copy their value into a control through a small context object queued on the
 * Dispatcher. User input flows the other way: the search box, mode combo box, toggles and buttons
 * call view-model methods. On load the page subscribes at idle priority, replays the current
 * values and focuses the search box.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;

namespace App.Views;

public partial class SearchPage : UserControl
{
	private PanelViewModel viewModel;

	public SearchPage()
	{
		InitializeComponent();
		InputHelper.Register(SearchTextBox);
	}

	private async void OnLoaded(object sender, RoutedEventArgs e)
	{
		Window window = Window.GetWindow(this);
		if (window != null)
		{
			// Only the window title is set when the page is hosted in a Window.
			window.Title = StringLookup.elq(1164369489);
		}
		if (ServiceLocator.GetAircraftData() is PanelViewModel panelViewModel)
		{
			viewModel = panelViewModel;
		}
		else
		{
			return;
		}
		// SystemIdle priority lets the page finish loading and rendering before the subscription
		// replays values and takes focus.
		Dispatcher.InvokeAsync(SubscribeToViewModel, DispatcherPriority.SystemIdle);
	}

	private void OnSearchResult(object sender, SearchResultArgs e)
	{
		SearchResultContext context = new SearchResultContext();
		context.Page = this;
		context.Args = e;
		Dispatcher.InvokeAsync(context.Apply);
	}

	private void OnModeChanged(object sender, ValueChangedEventArgs e)
	{
		ModeContext context = new ModeContext();
		context.Page = this;
		context.Args = e;
		Dispatcher.InvokeAsync(context.Apply);
	}

	private void OnSettingsChanged(object sender, ValueChangedEventArgs e)
	{
		SettingsContext context = new SettingsContext();
		context.Page = this;
		context.Args = e;
		Dispatcher.InvokeAsync(context.Apply);
	}

	private void OnStatusChanged(object sender, ValueChangedEventArgs e)
	{
		StatusContext context = new StatusContext();
		context.Page = this;
		context.Args = e;
		Dispatcher.InvokeAsync(context.Apply);
	}

	private void OnSearchTextBoxGotFocus(object sender, RoutedEventArgs e)
	{
		// Queued so the selection is applied after the focus event has finished.
		Dispatcher.InvokeAsync(SelectSearchText);
	}

	private async void OnSearchTextBoxPreviewKeyDown(object sender, KeyEventArgs e)
	{
		// Only Enter submits. The key is not marked handled, so other keys and Enter still reach
		// the text box normally.
		if (e.Key == Key.Enter)
		{
			try
			{
				viewModel.SetSearchText(SearchTextBox.Text);
			}
			catch (FormatException ex)
			{
				FormatException ex2 = ex;
				// A rejected entry is replaced by the view model's current search text and
				// selected so the user can retype it.
				SearchTextBox.Text = viewModel.GetSearchText();
				SearchTextBox.SelectAll();
				// The notice appears about 1.8 seconds after the reset text.
				await Task.Delay(1800);
				Dialogs.ShowNotice(ex2.Message, false, false);
			}
		}
	}

	private void OnModeSelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		Dispatcher.InvokeAsync(ApplySelectedMode);
	}

	private void OnFirstToggleClick(object sender, RoutedEventArgs e)
	{
		Dispatcher.InvokeAsync(ToggleFirst);
	}

	private void OnSecondToggleClick(object sender, RoutedEventArgs e)
	{
		Dispatcher.InvokeAsync(ToggleSecond);
	}

	private void OnThirdButtonClick(object sender, RoutedEventArgs e)
	{
		Dispatcher.InvokeAsync(RunThirdAction);
	}

	private void OnFourthButtonClick(object sender, RoutedEventArgs e)
	{
		Dispatcher.InvokeAsync(RunFourthAction);
	}

	private void SubscribeToViewModel()
	{
		// Every handler is removed before being added, so repeated loads never duplicate
		// callbacks.
		viewModel.SearchResultChanged -= OnSearchResult;
		viewModel.ModeChanged -= OnModeChanged;
		viewModel.SettingsChanged -= OnSettingsChanged;
		viewModel.StatusChanged -= OnStatusChanged;
		viewModel.SearchResultChanged += OnSearchResult;
		viewModel.ModeChanged += OnModeChanged;
		viewModel.SettingsChanged += OnSettingsChanged;
		viewModel.StatusChanged += OnStatusChanged;
		// Replaying the current values fills all four controls at load. The search result comes
		// last, and focus follows once the text is set.
		viewModel.SettingsChanged?.Invoke(this, new ValueChangedEventArgs(viewModel.Settings));
		viewModel.ModeChanged?.Invoke(this, new ValueChangedEventArgs(viewModel.Mode));
		viewModel.StatusChanged?.Invoke(this, new ValueChangedEventArgs(viewModel.Status));
		viewModel.SearchResultChanged?.Invoke(this, new SearchResultArgs(viewModel.GetSearchText()));
		SearchTextBox.Focus();
	}

	private void SelectSearchText()
	{
		SearchTextBox.SelectAll();
	}

	private void ApplySelectedMode()
	{
		// Indices 0 to 4 map to the five modes. Any other value, including -1 for no selection,
		// does nothing.
		switch (ModeComboBox.SelectedIndex)
		{
		case 0:
			viewModel.SetFirstMode();
			break;
		case 1:
			viewModel.SetSecondMode();
			break;
		case 2:
			viewModel.SetThirdMode();
			break;
		case 3:
			viewModel.SetFourthMode();
			break;
		case 4:
			viewModel.SetFifthMode();
			break;
		}
	}

	private void ToggleFirst()
	{
		viewModel.ToggleFirst();
	}

	private void ToggleSecond()
	{
		viewModel.ToggleSecond();
	}

	private void RunThirdAction()
	{
		viewModel.RunThirdAction();
	}

	private void RunFourthAction()
	{
		viewModel.RunFourthAction();
	}

	private sealed partial class SearchResultContext
	{
		public SearchPage Page;

		public SearchResultArgs Args;

		public void Apply()
		{
			Page.SearchTextBox.Text = Args.Value;
		}
	}

	private sealed partial class SettingsContext
	{
		public SearchPage Page;

		public ValueChangedEventArgs Args;

		public void Apply()
		{
			Page.FirstToggle.IsChecked = Args.IsChecked;
		}
	}

	private sealed partial class StatusContext
	{
		public SearchPage Page;

		public ValueChangedEventArgs Args;

		public void Apply()
		{
			Page.SecondToggle.IsChecked = Args.IsChecked;
		}
	}

	private sealed partial class ModeContext
	{
		public SearchPage Page;

		public ValueChangedEventArgs Args;

		public void Apply()
		{
			// Setting the index raises SelectionChanged when the value differs, which queues
			// ApplySelectedMode and calls the matching mode setter again.
			Page.ModeComboBox.SelectedIndex = Args.State.Key;
		}
	}
}
