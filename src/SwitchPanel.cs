/*
 * Keeps six toggle buttons in step with the ChannelViewModel returned by
 * ServiceLocator.GetAircraftData() and turns their clicks into view-model calls. After load,
 * SubscribeToViewModel attaches a state handler and a value handler for each option, then raises
 * every pair once with the current values so the toggles start out correct. Handlers never touch
 * controls directly: they queue an update on the dispatcher, most of them through a small scope
 * object holding the panel and the event arguments. A toggle reads as checked only when its value
 * equals one shared lookup string, and options one and two also show that value in their text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace App.Views;

public sealed partial class SwitchPanel : UserControl
{
	/// <summary>
	/// Set only in OnLoaded, and only when ServiceLocator.GetAircraftData() returns a ChannelViewModel; every handler
	/// below reads it.
	/// </summary>
	private ChannelViewModel viewModel;

	public SwitchPanel()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Returns early when no ChannelViewModel is available, so SubscribeToViewModel never runs with
	/// a null viewModel; the method contains no await and so completes synchronously.
	/// </summary>
	private async void OnLoaded(object sender, RoutedEventArgs e)
	{
		if (ServiceLocator.GetAircraftData() is ChannelViewModel channelViewModel)
		{
			viewModel = channelViewModel;
		}
		else
		{
			return;
		}
		Dispatcher.Invoke(new Action(SubscribeToViewModel), DispatcherPriority.SystemIdle);
	}

	private void SubscribeToViewModel()
	{
		// Removing each handler before adding it keeps one subscription per handler from this
		// panel even if Loaded fires again; removing a handler that is not attached is a no-op.
		viewModel.jas -= OnOptionOneStateChanged;
		viewModel.jay -= OnOptionOneValueChanged;
		viewModel.jat -= OnOptionTwoStateChanged;
		viewModel.jaz -= OnOptionTwoValueChanged;
		viewModel.jau -= OnOptionThreeStateChanged;
		viewModel.jba -= OnOptionThreeValueChanged;
		viewModel.jav -= OnOptionFourStateChanged;
		viewModel.jbb -= OnOptionFourValueChanged;
		viewModel.jax -= OnOptionFiveStateChanged;
		viewModel.jbd -= OnOptionFiveValueChanged;
		viewModel.jaw -= OnOptionSixStateChanged;
		viewModel.jbc -= OnOptionSixValueChanged;
		viewModel.jas += OnOptionOneStateChanged;
		viewModel.jay += OnOptionOneValueChanged;
		viewModel.jat += OnOptionTwoStateChanged;
		viewModel.jaz += OnOptionTwoValueChanged;
		viewModel.jau += OnOptionThreeStateChanged;
		viewModel.jba += OnOptionThreeValueChanged;
		viewModel.jav += OnOptionFourStateChanged;
		viewModel.jbb += OnOptionFourValueChanged;
		viewModel.jax += OnOptionFiveStateChanged;
		viewModel.jbd += OnOptionFiveValueChanged;
		viewModel.jaw += OnOptionSixStateChanged;
		viewModel.jbc += OnOptionSixValueChanged;
		// Each event is raised once with the view model's current value, for example jas with xxz
		// and jay with xyf. This reaches every subscriber and seeds the toggles before any real
		// change arrives.
		viewModel.jas?.Invoke(this, new SelectionEventArgs(viewModel.xxz));
		viewModel.jay?.Invoke(this, new SelectionEventArgs(viewModel.xyf));
		viewModel.jat?.Invoke(this, new SelectionEventArgs(viewModel.xya));
		viewModel.jaz?.Invoke(this, new SelectionEventArgs(viewModel.xyg));
		viewModel.jau?.Invoke(this, new SelectionEventArgs(viewModel.xyb));
		viewModel.jba?.Invoke(this, new SelectionEventArgs(viewModel.xyh));
		viewModel.jav?.Invoke(this, new SelectionEventArgs(viewModel.xyc));
		viewModel.jbb?.Invoke(this, new SelectionEventArgs(viewModel.xyi));
		viewModel.jax?.Invoke(this, new SelectionEventArgs(viewModel.xye));
		viewModel.jbd?.Invoke(this, new SelectionEventArgs(viewModel.xyk));
		viewModel.jaw?.Invoke(this, new SelectionEventArgs(viewModel.xyd));
		viewModel.jbc?.Invoke(this, new SelectionEventArgs(viewModel.xyj));
	}

	/// <summary>
	/// State changes for options one and two ignore e and re-read viewModel when the queued update
	/// runs, so they show the value at that moment rather than the value at raise time.
	/// </summary>
	private void OnOptionOneStateChanged(object sender, SelectionEventArgs e)
	{
		Dispatcher.InvokeAsync(new Action(UpdateOptionOneToggle));
	}

	/// <summary>
	/// The scope captures the panel and this event's arguments, so the queued update uses the value
	/// carried by the event even if the view model changes before it runs.
	/// </summary>
	private void OnOptionOneValueChanged(object sender, SelectionEventArgs e)
	{
		PrimaryRefreshScope scope = new PrimaryRefreshScope();
		scope.Owner = this;
		scope.Args = e;
		Dispatcher.InvokeAsync(new Action(scope.qlm));
	}

	private void OnOptionTwoStateChanged(object sender, SelectionEventArgs e)
	{
		Dispatcher.InvokeAsync(new Action(UpdateOptionTwoToggle));
	}

	private void OnOptionTwoValueChanged(object sender, SelectionEventArgs e)
	{
		TertiaryScope scope = new TertiaryScope();
		scope.Owner = this;
		scope.Args = e;
		Dispatcher.InvokeAsync(new Action(scope.qlv));
	}

	/// <summary>
	/// For options three to six, the state and value handlers both set the same toggle's IsChecked
	/// from their own Args, so whichever queued update runs last decides the check. This file sets
	/// no text for these toggles.
	/// </summary>
	private void OnOptionThreeStateChanged(object sender, SelectionEventArgs e)
	{
		QuaternaryScope scope = new QuaternaryScope();
		scope.Owner = this;
		scope.Args = e;
		Dispatcher.InvokeAsync(new Action(scope.qls));
	}

	private void OnOptionThreeValueChanged(object sender, SelectionEventArgs e)
	{
		QuinaryScope scope = new QuinaryScope();
		scope.Owner = this;
		scope.Args = e;
		Dispatcher.InvokeAsync(new Action(scope.qmq));
	}

	private void OnOptionFourStateChanged(object sender, SelectionEventArgs e)
	{
		SenaryScope scope = new SenaryScope();
		scope.Owner = this;
		scope.Args = e;
		Dispatcher.InvokeAsync(new Action(scope.qmb));
	}

	private void OnOptionFourValueChanged(object sender, SelectionEventArgs e)
	{
		SeptenaryScope scope = new SeptenaryScope();
		scope.Owner = this;
		scope.Args = e;
		Dispatcher.InvokeAsync(new Action(scope.qlp));
	}

	private void OnOptionFiveStateChanged(object sender, SelectionEventArgs e)
	{
		OctonaryScope scope = new OctonaryScope();
		scope.Owner = this;
		scope.Args = e;
		Dispatcher.InvokeAsync(new Action(scope.qmn));
	}

	private void OnOptionFiveValueChanged(object sender, SelectionEventArgs e)
	{
		NonaryScope scope = new NonaryScope();
		scope.Owner = this;
		scope.Args = e;
		Dispatcher.InvokeAsync(new Action(scope.qly));
	}

	private void OnOptionSixStateChanged(object sender, SelectionEventArgs e)
	{
		DenaryScope scope = new DenaryScope();
		scope.Owner = this;
		scope.Args = e;
		Dispatcher.InvokeAsync(new Action(scope.qmh));
	}

	private void OnOptionSixValueChanged(object sender, SelectionEventArgs e)
	{
		UndenaryScope scope = new UndenaryScope();
		scope.Owner = this;
		scope.Args = e;
		Dispatcher.InvokeAsync(new Action(scope.qme));
	}

	/// <summary>
	/// Options one and two use Dispatcher.Invoke, which returns only after the toggle method has
	/// run; options three to six use InvokeAsync and return at once.
	/// </summary>
	private void OnOptionOneClick(object sender, RoutedEventArgs e)
	{
		Dispatcher.Invoke(new Action(ToggleOptionOne));
	}

	private void OnOptionTwoClick(object sender, RoutedEventArgs e)
	{
		Dispatcher.Invoke(new Action(ToggleOptionTwo));
	}

	private void OnOptionThreeClick(object sender, RoutedEventArgs e)
	{
		Dispatcher.InvokeAsync(new Action(ToggleOptionThree));
	}

	private void OnOptionFourClick(object sender, RoutedEventArgs e)
	{
		Dispatcher.InvokeAsync(new Action(ToggleOptionFour));
	}

	private void OnOptionFiveClick(object sender, RoutedEventArgs e)
	{
		Dispatcher.InvokeAsync(new Action(ToggleOptionFive));
	}

	private void OnOptionSixClick(object sender, RoutedEventArgs e)
	{
		Dispatcher.InvokeAsync(new Action(ToggleOptionSix));
	}

	/// <summary>
	/// Checked only when xyf.Value equals the shared lookup string, and any other value unchecks
	/// it. The content is a fixed prefix followed by the raw value.
	/// </summary>
	private void UpdateOptionOneToggle()
	{
		OptionOneToggle.IsChecked = viewModel.xyf.Value == StringLookup.elq(1164364822);
		OptionOneToggle.Content = StringLookup.elq(1164223381) + viewModel.xyf.Value;
	}

	private void UpdateOptionTwoToggle()
	{
		OptionTwoToggle.IsChecked = viewModel.xyg.Value == StringLookup.elq(1164364822);
		OptionTwoToggle.Content = StringLookup.elq(1164223399) + viewModel.xyg.Value;
	}

	/// <summary>
	/// Reads xyf right after ywi, so the check follows whatever ywi left there. The other toggle
	/// methods only call the view model and leave the toggles to the event handlers.
	/// </summary>
	private void ToggleOptionOne()
	{
		viewModel.ywi();
		OptionOneToggle.IsChecked = viewModel.xyf.Value == StringLookup.elq(1164364822);
	}

	private void ToggleOptionTwo()
	{
		viewModel.ywj();
	}

	private void ToggleOptionThree()
	{
		viewModel.ywk();
	}

	private void ToggleOptionFour()
	{
		viewModel.ywl();
	}

	private void ToggleOptionFive()
	{
		viewModel.ywn();
	}

	private void ToggleOptionSix()
	{
		viewModel.ywm();
	}

	private sealed partial class PrimaryRefreshScope
	{
		public SwitchPanel Owner;
		public SelectionEventArgs Args;

		/// <summary>
		/// Mirrors UpdateOptionOneToggle but uses the event's value instead of reading xyf.
		/// </summary>
		public void qlm()
		{
			Owner.OptionOneToggle.IsChecked = Args.Value == StringLookup.elq(1164364822);
			Owner.OptionOneToggle.Content = StringLookup.elq(1164223381) + Args.Value;
		}
	}

	private sealed partial class SeptenaryScope
	{
		public SwitchPanel Owner;
		public SelectionEventArgs Args;

		/// <summary>
		/// Shares OptionFourToggle with SenaryScope.qmb; each sets IsChecked from its own event
		/// value.
		/// </summary>
		public void qlp()
		{
			Owner.OptionFourToggle.IsChecked = Args.Value == StringLookup.elq(1164364822);
		}
	}

	private sealed partial class QuaternaryScope
	{
		public SwitchPanel Owner;
		public SelectionEventArgs Args;

		public void qls()
		{
			Owner.OptionThreeToggle.IsChecked = Args.Value == StringLookup.elq(1164364822);
		}
	}

	private sealed partial class TertiaryScope
	{
		public SwitchPanel Owner;
		public SelectionEventArgs Args;

		/// <summary>
		/// Mirrors UpdateOptionTwoToggle using the event's value.
		/// </summary>
		public void qlv()
		{
			Owner.OptionTwoToggle.IsChecked = Args.Value == StringLookup.elq(1164364822);
			Owner.OptionTwoToggle.Content = StringLookup.elq(1164223399) + Args.Value;
		}
	}

	private sealed partial class NonaryScope
	{
		public SwitchPanel Owner;
		public SelectionEventArgs Args;

		public void qly()
		{
			Owner.OptionFiveToggle.IsChecked = Args.Value == StringLookup.elq(1164364822);
		}
	}

	private sealed partial class SenaryScope
	{
		public SwitchPanel Owner;
		public SelectionEventArgs Args;

		public void qmb()
		{
			Owner.OptionFourToggle.IsChecked = Args.Value == StringLookup.elq(1164364822);
		}
	}

	private sealed partial class UndenaryScope
	{
		public SwitchPanel Owner;
		public SelectionEventArgs Args;

		/// <summary>
		/// Shares OptionSixToggle with DenaryScope.qmh.
		/// </summary>
		public void qme()
		{
			Owner.OptionSixToggle.IsChecked = Args.Value == StringLookup.elq(1164364822);
		}
	}

	private sealed partial class DenaryScope
	{
		public SwitchPanel Owner;
		public SelectionEventArgs Args;

		public void qmh()
		{
			Owner.OptionSixToggle.IsChecked = Args.Value == StringLookup.elq(1164364822);
		}
	}

	private sealed partial class OctonaryScope
	{
		public SwitchPanel Owner;
		public SelectionEventArgs Args;

		public void qmn()
		{
			Owner.OptionFiveToggle.IsChecked = Args.Value == StringLookup.elq(1164364822);
		}
	}

	private sealed partial class QuinaryScope
	{
		public SwitchPanel Owner;
		public SelectionEventArgs Args;

		public void qmq()
		{
			Owner.OptionThreeToggle.IsChecked = Args.Value == StringLookup.elq(1164364822);
		}
	}
}
