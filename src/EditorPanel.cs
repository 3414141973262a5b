/*
 * Attaches a panel to the ChannelViewModel returned by ServiceLocator.GetAircraftData() when it
 * loads. Its callbacks jgo and jbg write a key into inputBox and a value into submitButton's
 * Content. Each write goes through Task.Run and then back onto the dispatcher. The submit click
 * and the two routed-command handlers call yzv, ywo and ywp on the view model. They depend on
 * OnLoaded having run first, since it is the only place viewModel is set.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace App.Views;

public sealed partial class EditorPanel : UserControl
{
	/// <summary>
	/// Local 'RoutedUICommand' commands and instances.
	/// </summary>
	public static readonly RoutedUICommand PrimaryCommand;

	public static readonly RoutedUICommand SecondaryCommand;

	private ChannelViewModel viewModel;

	public EditorPanel()
	{
		InitializeComponent();
	}

	static EditorPanel()
	{
		// Each command gets its own gesture collection: unmodified OemPlus for PrimaryCommand and
		// OemMinus for SecondaryCommand. The same lookup result serves as both the command's name
		// and its text.
		InputGestureCollection primaryGestures = new InputGestureCollection();
		primaryGestures.Add(new KeyGesture(Key.OemPlus, ModifierKeys.None));
		PrimaryCommand = new RoutedUICommand(StringLookup.elq(1164426852), StringLookup.elq(1164426852), typeof(EditorPanel), primaryGestures);
		InputGestureCollection secondaryGestures = new InputGestureCollection();
		secondaryGestures.Add(new KeyGesture(Key.OemMinus, ModifierKeys.None));
		SecondaryCommand = new RoutedUICommand(StringLookup.elq(1164426827), StringLookup.elq(1164426827), typeof(EditorPanel), secondaryGestures);
	}

	private void OnLoaded(object sender, RoutedEventArgs e)
	{
		if (ServiceLocator.GetAircraftData() is ChannelViewModel channelViewModel)
		{
			viewModel = channelViewModel;
			// Removing before adding keeps exactly one subscription per handler from this panel if
			// Loaded fires more than once; removing a handler that is not attached does nothing.
			viewModel.jgo -= RefreshAsync;
			viewModel.jbg -= OnFocusChanged;
			viewModel.jgo += RefreshAsync;
			viewModel.jbg += OnFocusChanged;
			// Raising the callbacks with the current values fills the controls at once; every
			// subscriber receives these calls, not only this panel.
			viewModel.jgo?.Invoke(this, new SelectionEventArgs(channelViewModel.ycz));
			viewModel.jbg?.Invoke(this, new SelectionEventArgs(viewModel.xyn));
		}
		// Queued at ContextIdle, so focus moves to submitButton only after higher-priority
		// dispatcher work pending at load has been processed.
		Dispatcher.InvokeAsync(new Action(FocusSubmitButton), DispatcherPriority.ContextIdle);
	}

	public async void RefreshAsync(object sender, SelectionEventArgs e)
	{
		PrimaryTaskScope scope = new PrimaryTaskScope();
		scope.Owner = this;
		scope.Args = e;
		await Task.Run(new Action(scope.qnc));
	}

	private async void OnFocusChanged(object sender, SelectionEventArgs e)
	{
		SecondaryTaskScope scope = new SecondaryTaskScope();
		scope.Owner = this;
		scope.Args = e;
		await Task.Run(new Action(scope.qnr));
	}

	private void OnSubmitClick(object sender, RoutedEventArgs e)
	{
		viewModel.yzv();
	}

	private void OnPrimaryCommandExecuted(object sender, ExecutedRoutedEventArgs e)
	{
		viewModel.ywo();
	}

	private void OnSecondaryCommandExecuted(object sender, ExecutedRoutedEventArgs e)
	{
		viewModel.ywp();
	}

	private void FocusSubmitButton()
	{
		submitButton.Focus();
	}

	private sealed partial class PrimaryTaskScope
	{
		public EditorPanel Owner;
		public SelectionEventArgs Args;
		public Action Action;

		/// <summary>
		/// Runs on the thread pool, so the control is set through the owner's dispatcher.
		/// </summary>
		public void qnc()
		{
			Action = delegate
			{
				Owner.inputBox.Text = Args.Key.ToString();
			};
			Owner.Dispatcher.InvokeAsync(Action);
		}
	}

	private sealed partial class SecondaryTaskScope
	{
		public EditorPanel Owner;
		public SelectionEventArgs Args;
		public Action Action;

		/// <summary>
		/// Runs on the thread pool, so the control is set through the owner's dispatcher.
		/// </summary>
		public void qnr()
		{
			Action = delegate
			{
				Owner.submitButton.Content = Args.Value;
			};
			Owner.Dispatcher.InvokeAsync(Action);
		}
	}
}
