/*
 * Edits two text values held by the shared panel view model. On load it subscribes to the view
 * model's two change events and raises them once, and each change is copied into its text box by a
 * context object queued on the dispatcher. Pressing Return sends a box's text to the view model;
 * if that throws InvalidOperationException, the box reverts to the stored value and a notice
 * follows.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NLog;
namespace App.Views;

public sealed partial class ValueEditorPage : UserControl
{
    private PanelViewModel viewModel;

    private readonly Logger logger = LogManager.GetCurrentClassLogger();

	public ValueEditorPage()
	{
		InitializeComponent();
	}

	private async void OnLoaded(object sender, RoutedEventArgs e)
	{
		if (ServiceLocator.GetAircraftData() is PanelViewModel panelViewModel)
		{
			viewModel = panelViewModel;
		}
		else
		{
			// Without a PanelViewModel nothing is subscribed, so the boxes never receive values.
			return;
		}
		Dispatcher.InvokeAsync(SubscribeToViewModel);
	}

	private void OnFirstValueChanged(object sender, ValueChangedEventArgs e)
	{
		ValueChangedContext context = new ValueChangedContext();
		context.owner = this;
		context.changedArgs = e;
		Dispatcher.InvokeAsync(context.Apply);
	}

	private void OnSecondValueChanged(object sender, ValueChangedEventArgs e)
	{
		SecondValueChangedContext context = new SecondValueChangedContext();
		context.owner = this;
		context.changedArgs = e;
		Dispatcher.InvokeAsync(context.Apply);
	}

	private void SubscribeToViewModel()
	{
		// Removing the handlers before adding them keeps one handler per event if the page loads
		// again, so a change is not applied twice.
		viewModel.FirstValueChanged -= OnFirstValueChanged;
		viewModel.SecondValueChanged -= OnSecondValueChanged;
		viewModel.FirstValueChanged += OnFirstValueChanged;
		viewModel.SecondValueChanged += OnSecondValueChanged;
		// Raising both events here fills the boxes with the current values at once instead of
		// waiting for the first change.
		viewModel.FirstValueChanged?.Invoke(this, new ValueChangedEventArgs(viewModel.FirstValue));
		viewModel.SecondValueChanged?.Invoke(this, new ValueChangedEventArgs(viewModel.SecondValue));
	}

	private void OnFirstKeyDown(object sender, KeyEventArgs e)
	{
		if (e.Key == Key.Return)
		{
			Dispatcher.InvokeAsync(ApplyFirstValueAsync);
		}
	}

	private void OnSecondKeyDown(object sender, KeyEventArgs e)
	{
		if (e.Key == Key.Return)
		{
			Dispatcher.InvokeAsync(ApplySecondValueAsync);
		}
	}

	private async Task ApplyFirstValueAsync()
	{
		try
		{
			viewModel.SetFirstValue(firstTextBox.Text);
		}
		catch (InvalidOperationException ex)
		{
			logger.Warn($"{ex.GetType()}{StringLookup.elq(1164368624)}{ex.Message}");
			firstTextBox.Text = viewModel.FirstValue.Value;
			firstTextBox.SelectAll();
			// The 1800 ms wait keeps the restored, selected text on screen before the notice
			// appears.
			await Task.Delay(1800);
			Dialogs.ShowNotice(ex.Message ?? string.Empty, false, false);
		}
	}

	private async Task ApplySecondValueAsync()
	{
		try
		{
			viewModel.SetSecondValue(secondTextBox.Text);
		}
		catch (InvalidOperationException ex)
		{
			logger.Warn($"{ex.GetType()}{StringLookup.elq(1164368624)}{ex.Message}");
			secondTextBox.Text = viewModel.SecondValue.Value;
			secondTextBox.SelectAll();
			await Task.Delay(1800);
			Dialogs.ShowNotice(ex.Message ?? string.Empty, false, false);
		}
	}

	private void OnFirstGotFocus(object sender, RoutedEventArgs e)
	{
		// Deferred through the dispatcher so the selection runs after the focus event has been
		// handled.
		Dispatcher.InvokeAsync(SelectAllFirst);
	}

	private void OnSecondGotFocus(object sender, RoutedEventArgs e)
	{
		Dispatcher.InvokeAsync(SelectAllSecond);
	}

	private void SelectAllFirst()
	{
		firstTextBox.SelectAll();
	}

	private void SelectAllSecond()
	{
		secondTextBox.SelectAll();
	}

	private sealed partial class ValueChangedContext
	{
		public ValueEditorPage owner;

		public ValueChangedEventArgs changedArgs;

		/// <summary>
		/// Copies the captured value into the first box; holding owner and args as fields lets the
		/// handler queue a parameterless callback.
		/// </summary>
		public void Apply()
		{
			owner.firstTextBox.Text = changedArgs.Value;
		}
	}

	private sealed partial class SecondValueChangedContext
	{
		public ValueEditorPage owner;

		public ValueChangedEventArgs changedArgs;

		public void Apply()
		{
			owner.secondTextBox.Text = changedArgs.Value;
		}
	}
}
