/*
 * Mirrors four on/off states of the view model returned by ServiceLocator.GetAircraftData() in
 * four toggle buttons, and passes clicks back to that view model. Once loaded, the panel attaches
 * eight handlers, two per toggle, and replays the current values so the toggles start in step.
 * Each handler checks its toggle when the delivered value equals the string
 * StringLookup.elq(1164365845) yields, and unchecks it otherwise. A click calls a view-model
 * method for that flag and then reads the flag's value back, so the shown state follows the view
 * model rather than the click. Every control write goes through the dispatcher.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace App.Views;

public sealed partial class FlagsPanel : UserControl
{
	/// <summary>
	/// Set in OnLoaded only when ServiceLocator.GetAircraftData() returns a ChannelViewModel. Every handler and toggle
	/// method below reads it.
	/// </summary>
	private ChannelViewModel _viewModel;

	public FlagsPanel()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Loaded can fire more than once, for example when the control is re-parented, and each pass
	/// stores the view model again and queues a fresh subscription. If the service returns anything
	/// other than a ChannelViewModel, nothing is subscribed.
	/// </summary>
	private async void OnLoaded(object sender, RoutedEventArgs e)
	{
		if (ServiceLocator.GetAircraftData() is ChannelViewModel viewModel)
		{
			_viewModel = viewModel;
		}
		else
		{
			return;
		}
		base.Dispatcher.InvokeAsync(SubscribeToViewModel);
	}

	private void OnFirstValueChanged(object sender, SelectionEventArgs e)
	{
		// The write is queued on the control's dispatcher, so it runs on the UI thread whatever
		// thread raised the event. Events jhr and jhz both feed FlagOneToggle, so whichever is
		// delivered later decides its state.
		base.Dispatcher.InvokeAsync(delegate
		{
			FlagOneToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
		});
	}

	private void OnSecondValueChanged(object sender, SelectionEventArgs e)
	{
		base.Dispatcher.InvokeAsync(delegate
		{
			FlagOneToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
		});
	}

	private void OnThirdValueChanged(object sender, SelectionEventArgs e)
	{
		base.Dispatcher.InvokeAsync(delegate
		{
			FlagTwoToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
		});
	}

	private void OnFourthValueChanged(object sender, SelectionEventArgs e)
	{
		base.Dispatcher.InvokeAsync(delegate
		{
			FlagTwoToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
		});
	}

	private void OnFifthValueChanged(object sender, SelectionEventArgs e)
	{
		base.Dispatcher.InvokeAsync(delegate
		{
			FlagThreeToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
		});
	}

	private void OnSixthValueChanged(object sender, SelectionEventArgs e)
	{
		base.Dispatcher.InvokeAsync(delegate
		{
			FlagThreeToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
		});
	}

	private void OnSeventhValueChanged(object sender, SelectionEventArgs e)
	{
		base.Dispatcher.InvokeAsync(delegate
		{
			FlagFourToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
		});
	}

	private void OnEighthValueChanged(object sender, SelectionEventArgs e)
	{
		base.Dispatcher.InvokeAsync(delegate
		{
			FlagFourToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
		});
	}

	/// <summary>
	/// Queues ToggleFlagThree rather than calling it, so it runs after this click event has
	/// finished.
	/// </summary>
	private void FlagThreeToggle_Click(object sender, RoutedEventArgs e)
	{
		base.Dispatcher.InvokeAsync(ToggleFlagThree);
	}

	private void FlagFourToggle_Click(object sender, RoutedEventArgs e)
	{
		base.Dispatcher.InvokeAsync(ToggleFlagFour);
	}

	private void FlagOneToggle_Click(object sender, RoutedEventArgs e)
	{
		base.Dispatcher.InvokeAsync(ToggleFlagOne);
	}

	private void FlagTwoToggle_Click(object sender, RoutedEventArgs e)
	{
		base.Dispatcher.InvokeAsync(ToggleFlagTwo);
	}

	/// <summary>
	/// Removing each handler before adding it keeps a single subscription per event when Loaded
	/// runs again. Removing a handler that is not attached does nothing.
	/// </summary>
	private void SubscribeToViewModel()
	{
		_viewModel.jhr -= OnFirstValueChanged;
		_viewModel.jhz -= OnSecondValueChanged;
		_viewModel.jhs -= OnThirdValueChanged;
		_viewModel.jia -= OnFourthValueChanged;
		_viewModel.jht -= OnFifthValueChanged;
		_viewModel.jib -= OnSixthValueChanged;
		_viewModel.jhu -= OnSeventhValueChanged;
		_viewModel.jic -= OnEighthValueChanged;
		_viewModel.jhr += OnFirstValueChanged;
		_viewModel.jhz += OnSecondValueChanged;
		_viewModel.jhs += OnThirdValueChanged;
		_viewModel.jia += OnFourthValueChanged;
		_viewModel.jht += OnFifthValueChanged;
		_viewModel.jib += OnSixthValueChanged;
		_viewModel.jhu += OnSeventhValueChanged;
		_viewModel.jic += OnEighthValueChanged;
		// Raising the events pushes the current values through the handlers just attached, and
		// every other subscriber to these events receives them too. Each pair is queued in order,
		// so for FlagOneToggle the value from yel, raised after yed, is the one left showing.
		_viewModel.jhr?.Invoke(this, new SelectionEventArgs(_viewModel.yed));
		_viewModel.jhz?.Invoke(this, new SelectionEventArgs(_viewModel.yel));
		_viewModel.jhs?.Invoke(this, new SelectionEventArgs(_viewModel.yee));
		_viewModel.jia?.Invoke(this, new SelectionEventArgs(_viewModel.yem));
		_viewModel.jht?.Invoke(this, new SelectionEventArgs(_viewModel.yef));
		_viewModel.jhu?.Invoke(this, new SelectionEventArgs(_viewModel.yeg));
		_viewModel.jib?.Invoke(this, new SelectionEventArgs(_viewModel.yen));
		_viewModel.jic?.Invoke(this, new SelectionEventArgs(_viewModel.yeo));
	}

	/// <summary>
	/// This runs on the dispatcher after the click handler returns. zch is called first, so the
	/// read-back of yef reflects its result.
	/// </summary>
	private void ToggleFlagThree()
	{
		_viewModel.zch();
		FlagThreeToggle.IsChecked = _viewModel.yef.Value == StringLookup.elq(1164365845);
	}

	private void ToggleFlagFour()
	{
		_viewModel.zci();
		FlagFourToggle.IsChecked = _viewModel.yeg.Value == StringLookup.elq(1164365845);
	}

	private void ToggleFlagOne()
	{
		_viewModel.zcf();
		FlagOneToggle.IsChecked = _viewModel.yed.Value == StringLookup.elq(1164365845);
	}

	private void ToggleFlagTwo()
	{
		_viewModel.zcg();
		FlagTwoToggle.IsChecked = _viewModel.yee.Value == StringLookup.elq(1164365845);
	}
}
