/*
 * Shows two on/off states of the ChannelViewModel from ServiceLocator.GetAircraftData() in two
 * toggle buttons, and offers one action button. After Loaded it attaches four handlers, two per
 * toggle, and replays the current values. Each handler checks its toggle when the value equals the
 * string from StringLookup.elq(1164365845). A toggle click calls a view-model method and then
 * reads the value back, while the action button calls yxq without changing the UI.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace App.Views;

public sealed partial class ToggleActionPanel : UserControl
{
	private ChannelViewModel _viewModel;

	public ToggleActionPanel()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Returns without subscribing unless the service hands back a ChannelViewModel. Otherwise the
	/// subscription is queued on the dispatcher.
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
		// Queued straight on the dispatcher, so the updates apply in the order the events came.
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

	private void OnSecondValueChanged(object sender, SelectionEventArgs e)
	{
		base.Dispatcher.InvokeAsync(delegate
		{
			FlagOneToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
		});
	}

	private void OnFourthValueChanged(object sender, SelectionEventArgs e)
	{
		base.Dispatcher.InvokeAsync(delegate
		{
			FlagTwoToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
		});
	}

	private void FlagOneToggle_Click(object sender, RoutedEventArgs e)
	{
		// A two-step hop: pool thread first, then the dispatcher, where
		// ToggleFlagOne runs on the UI thread.
		Task.Run(DispatchToggleFlagOne);
	}

	private void FlagTwoToggle_Click(object sender, RoutedEventArgs e)
	{
		Task.Run(DispatchToggleFlagTwo);
	}

	private void ActionButton_Click(object sender, RoutedEventArgs e)
	{
		base.Dispatcher.InvokeAsync(RunAction);
	}

	/// <summary>
	/// Remove-then-add keeps one handler per event across repeated loads. In the replay, jcd and
	/// jce are raised after jcf and jcg, so xzs and xzt are the values the toggles end on, the same
	/// ones the toggle methods read back.
	/// </summary>
	private void SubscribeToViewModel()
	{
		_viewModel.jcf -= OnFirstValueChanged;
		_viewModel.jcg -= OnThirdValueChanged;
		_viewModel.jcd -= OnSecondValueChanged;
		_viewModel.jce -= OnFourthValueChanged;
		_viewModel.jcf += OnFirstValueChanged;
		_viewModel.jcg += OnThirdValueChanged;
		_viewModel.jcd += OnSecondValueChanged;
		_viewModel.jce += OnFourthValueChanged;
		_viewModel.jcf?.Invoke(this, new SelectionEventArgs(_viewModel.xzu));
		_viewModel.jcg?.Invoke(this, new SelectionEventArgs(_viewModel.xzv));
		_viewModel.jcd?.Invoke(this, new SelectionEventArgs(_viewModel.xzs));
		_viewModel.jce?.Invoke(this, new SelectionEventArgs(_viewModel.xzt));
	}

	private void DispatchToggleFlagOne()
	{
		base.Dispatcher.InvokeAsync(ToggleFlagOne);
	}

	/// <summary>
	/// Calls yxp and then sets FlagOneToggle from xzs, so the toggle shows the view model's state
	/// after the call.
	/// </summary>
	private void ToggleFlagOne()
	{
		_viewModel.yxp();
		FlagOneToggle.IsChecked = _viewModel.xzs.Value == StringLookup.elq(1164365845);
	}

	private void DispatchToggleFlagTwo()
	{
		base.Dispatcher.InvokeAsync(ToggleFlagTwo);
	}

	private void ToggleFlagTwo()
	{
		_viewModel.yxo();
		FlagTwoToggle.IsChecked = _viewModel.xzt.Value == StringLookup.elq(1164365845);
	}

	/// <summary>
	/// Unlike the toggle methods, this reads nothing back after yxq.
	/// </summary>
	private void RunAction()
	{
		_viewModel.yxq();
	}
}
