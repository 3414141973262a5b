/*
 * Connects a XAML panel of six text boxes, two toggles and a mode selector to a view model taken
 * from ServiceLocator when the panel loads. After loading, the panel subscribes to the view
 * model's change callbacks and then raises each one with the current value, so the controls start
 * out filled in; later changes arrive the same way. Each callback stores its argument in a small
 * context object, and that object's method is queued on the Dispatcher to write the value into a
 * single control. User edits flow back the other way: Enter in a text box hands the text to the
 * view model, the toggles and selector call view-model methods, and a rejected entry is rolled
 * back and reported.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NLog;

namespace App.Views;

public sealed partial class ValidatedInputPanel : UserControl
{
	/// <summary>
	/// Assigned in OnLoaded and read by every handler and queued action below, so it has to be set
	/// before SubscribeToViewModel runs.
	/// </summary>
	private PanelViewModel viewModel;

	private readonly Logger logger = LogManager.GetCurrentClassLogger();

	public ValidatedInputPanel()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Only adopts the service if it is a PanelViewModel. Subscription is queued on the Dispatcher
	/// and does not run inside the Loaded handler itself.
	/// </summary>
	private async void OnLoaded(object sender, RoutedEventArgs e)
	{
		object service = ServiceLocator.GetAircraftData();
		if (service is PanelViewModel model)
		{
			viewModel = model;
		}
		Dispatcher.InvokeAsync(SubscribeToViewModel);
	}

	/// <summary>
	/// The context object keeps this panel and the event args, so the parameterless method queued
	/// here can apply the value later on the UI thread. The sibling handlers below follow the same
	/// pattern and differ only in the target control.
	/// </summary>
	private void OnPrimaryChanged(object sender, ValueChangedEventArgs e)
	{
		PrimaryChangeContext localB = new PrimaryChangeContext
		{
			Owner = this,
			Args = e
		};
		Dispatcher.InvokeAsync(localB.vqu);
	}

	private void OnSecondaryChanged(object sender, ValueChangedEventArgs e)
	{
		SecondaryChangeContext localBcq = new SecondaryChangeContext
		{
			Owner = this,
			Args = e
		};
		Dispatcher.InvokeAsync(localBcq.vrm);
	}

	private void OnTertiaryChanged(object sender, ValueChangedEventArgs e)
	{
		TertiaryChangeContext localBco = new TertiaryChangeContext
		{
			Owner = this,
			Args = e
		};
		Dispatcher.InvokeAsync(localBco.vrd);
	}

	private void OnQuaternaryChanged(object sender, ValueChangedEventArgs e)
	{
		QuaternaryChangeContext localBcf = new QuaternaryChangeContext
		{
			Owner = this,
			Args = e
		};
		Dispatcher.InvokeAsync(localBcf.vpq);
	}

	private void OnQuinaryChanged(object sender, ValueChangedEventArgs e)
	{
		QuinaryChangeContext localBck = new QuinaryChangeContext
		{
			Owner = this,
			Args = e
		};
		Dispatcher.InvokeAsync(localBck.vql);
	}

	private void OnSenaryChanged(object sender, ValueChangedEventArgs e)
	{
		SenaryChangeContext localBcj = new SenaryChangeContext
		{
			Owner = this,
			Args = e
		};
		Dispatcher.InvokeAsync(localBcj.vqi);
	}

	/// <summary>
	/// The mode needs no context object, because SyncModeSelector reads the current key straight
	/// from the view model.
	/// </summary>
	private void OnModeChanged(object sender, ValueChangedEventArgs e)
	{
		Dispatcher.InvokeAsync(SyncModeSelector);
	}

	private void OnOctonaryChanged(object sender, ValueChangedEventArgs e)
	{
		OctonaryChangeContext localBch = new OctonaryChangeContext
		{
			Owner = this,
			Args = e
		};
		Dispatcher.InvokeAsync(localBch.vpz);
	}

	private void OnNonaryChanged(object sender, ValueChangedEventArgs e)
	{
		NonaryChangeContext localBcs = new NonaryChangeContext
		{
			Owner = this,
			Args = e
		};
		Dispatcher.InvokeAsync(localBcs.vrv);
	}

	private void OnFirstToggleClick(object sender, RoutedEventArgs e)
	{
		Dispatcher.InvokeAsync(ToggleFirst);
	}

	private void OnSecondToggleClick(object sender, RoutedEventArgs e)
	{
		Dispatcher.InvokeAsync(ToggleSecond);
	}

	private void OnModeSelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		Dispatcher.InvokeAsync(ApplyMode);
	}

	/// <summary>
	/// Only Enter commits the text, and every other key returns at once. The view model either
	/// accepts the raw text or throws, and a throw counts as a rejection.
	/// </summary>
	private async void OnFirstInputKeyDown(object sender, KeyEventArgs e)
	{
		if (e.Key != Key.Enter)
		{
			return;
		}
		try
		{
			viewModel.jly(FirstInput.Text);
		}
		catch (Exception ex)
		{
			logger.Warn(FirstInput.Text + StringLookup.elq(1164368624) + ex.Message);
			// The rejected text is captured before the box is overwritten with the view model's
			// stored value. Without this, the notice would show the restored value instead of what
			// the user typed.
			string rejected = FirstInput.Text;
			FirstInput.Text = viewModel.ybb.Value;
			// Selecting all of the restored text lets the user type over it immediately.
			FirstInput.SelectAll();
			// This waits 1.8 seconds before the notice. Because the handler is async void, the UI
			// thread stays responsive during the wait.
			await Task.Delay(1800);
			Dialogs.ShowNotice(rejected + StringLookup.elq(1164224001), false, false);
		}
	}

	private async void OnSecondInputKeyDown(object sender, KeyEventArgs e)
	{
		if (e.Key != Key.Enter)
		{
			return;
		}
		try
		{
			viewModel.jmc(SecondInput.Text);
		}
		catch (Exception ex)
		{
			logger.Warn(SecondInput.Text + StringLookup.elq(1164368624) + ex.Message);
			string rejected = SecondInput.Text;
			SecondInput.Text = viewModel.ybi.Value;
			SecondInput.SelectAll();
			await Task.Delay(1800);
			Dialogs.ShowNotice(rejected + StringLookup.elq(1164224001), false, false);
		}
	}

	private async void OnThirdInputKeyDown(object sender, KeyEventArgs e)
	{
		if (e.Key != Key.Enter)
		{
			return;
		}
		try
		{
			viewModel.jmd(ThirdInput.Text);
		}
		catch (Exception ex)
		{
			logger.Warn(ThirdInput.Text + StringLookup.elq(1164368624) + ex.Message);
			string rejected = ThirdInput.Text;
			ThirdInput.Text = viewModel.ybd.Value;
			ThirdInput.SelectAll();
			await Task.Delay(1800);
			Dialogs.ShowNotice(rejected + StringLookup.elq(1164224001), false, false);
		}
	}

	private async void OnFourthInputKeyDown(object sender, KeyEventArgs e)
	{
		if (e.Key != Key.Enter)
		{
			return;
		}
		try
		{
			viewModel.jmb(FourthInput.Text);
		}
		catch (Exception ex)
		{
			logger.Warn(FourthInput.Text + StringLookup.elq(1164368624) + ex.Message);
			string rejected = FourthInput.Text;
			FourthInput.Text = viewModel.ybe.Value;
			FourthInput.SelectAll();
			await Task.Delay(1800);
			Dialogs.ShowNotice(rejected + StringLookup.elq(1164224001), false, false);
		}
	}

	private async void OnFifthInputKeyDown(object sender, KeyEventArgs e)
	{
		if (e.Key != Key.Enter)
		{
			return;
		}
		try
		{
			viewModel.jma(FifthInput.Text);
		}
		catch (Exception ex)
		{
			logger.Warn(FifthInput.Text + StringLookup.elq(1164368624) + ex.Message);
			string rejected = FifthInput.Text;
			FifthInput.Text = viewModel.ybf.Value;
			FifthInput.SelectAll();
			await Task.Delay(1800);
			Dialogs.ShowNotice(rejected + StringLookup.elq(1164224001), false, false);
		}
	}

	private async void OnSixthInputKeyDown(object sender, KeyEventArgs e)
	{
		if (e.Key != Key.Enter)
		{
			return;
		}
		try
		{
			viewModel.jlz(SixthInput.Text);
		}
		catch (Exception ex)
		{
			logger.Warn(SixthInput.Text + StringLookup.elq(1164368624) + ex.Message);
			string rejected = SixthInput.Text;
			SixthInput.Text = viewModel.ybc.Value;
			SixthInput.SelectAll();
			await Task.Delay(1800);
			Dialogs.ShowNotice(rejected + StringLookup.elq(1164224001), false, false);
		}
	}

	/// <summary>
	/// After attaching, each callback is raised once with the view model's current value, and that
	/// seeds the controls. The raise invokes every handler attached to that callback, not only this
	/// panel's.
	/// </summary>
	private void SubscribeToViewModel()
	{
		viewModel.jeo += OnPrimaryChanged;
		viewModel.jen += OnSecondaryChanged;
		viewModel.jer += OnTertiaryChanged;
		viewModel.jeq += OnQuaternaryChanged;
		viewModel.jeu += OnQuinaryChanged;
		viewModel.jep += OnSenaryChanged;
		viewModel.jet += OnNonaryChanged;
		viewModel.jes += OnOctonaryChanged;
		viewModel.jev += OnModeChanged;
		// The pairings must match the handlers: for example, jeo drives SixthInput, so it is
		// seeded from ybc, the same value OnSixthInputKeyDown restores on rejection.
		viewModel.jeo?.Invoke(this, new ValueChangedEventArgs(viewModel.ybc));
		viewModel.jen?.Invoke(this, new ValueChangedEventArgs(viewModel.ybb));
		viewModel.jer?.Invoke(this, new ValueChangedEventArgs(viewModel.ybf));
		viewModel.jeq?.Invoke(this, new ValueChangedEventArgs(viewModel.ybe));
		viewModel.jeu?.Invoke(this, new ValueChangedEventArgs(viewModel.ybi));
		viewModel.jep?.Invoke(this, new ValueChangedEventArgs(viewModel.ybd));
		viewModel.jet?.Invoke(this, new ValueChangedEventArgs(viewModel.ybh));
		viewModel.jes?.Invoke(this, new ValueChangedEventArgs(viewModel.ybg));
		viewModel.jev?.Invoke(this, new ValueChangedEventArgs(viewModel.ybj));
	}

	private void SyncModeSelector()
	{
		// The cast assumes the key's numeric value lines up with the selector's item order 0, 1,
		// 2, which ApplyMode also relies on.
		ModeSelector.SelectedIndex = (int)viewModel.ybj.Key;
	}

	/// <summary>
	/// After the view model runs its toggle, the checkbox is re-read from ybh. Exactly "1" means
	/// checked; any other string, such as "0", means unchecked.
	/// </summary>
	private void ToggleFirst()
	{
		viewModel.yza();
		FirstToggle.IsChecked = ((viewModel.ybh.Value == "1") ? true : false);
	}

	private void ToggleSecond()
	{
		viewModel.yzb();
		SecondToggle.IsChecked = ((viewModel.ybg.Value == "1") ? true : false);
	}

	private void ApplyMode()
	{
		// An index outside 0 to 2, including -1 when nothing is selected, falls through without
		// calling the view model.
		switch (ModeSelector.SelectedIndex)
		{
		case 0:
			viewModel.yzc();
			break;
		case 1:
			viewModel.yzd();
			break;
		case 2:
			viewModel.yze();
			break;
		}
	}

	private sealed partial class QuaternaryChangeContext
	{
		public ValidatedInputPanel Owner;

		public ValueChangedEventArgs Args;

		/// <summary>
		/// Runs on the Dispatcher and copies the value captured when the change was raised, not the
		/// view model's latest value.
		/// </summary>
		public void vpq()
		{
			Owner.FourthInput.Text = Args.Value;
		}
	}

	private sealed partial class OctonaryChangeContext
	{
		public ValidatedInputPanel Owner;

		public ValueChangedEventArgs Args;

		public void vpz()
		{
			// Like ToggleSecond, only the exact string "1" checks the box.
			Owner.SecondToggle.IsChecked = Args.Value == "1";
		}
	}

	private sealed partial class SenaryChangeContext
	{
		public ValidatedInputPanel Owner;

		public ValueChangedEventArgs Args;

		public void vqi()
		{
			Owner.ThirdInput.Text = Args.Value;
		}
	}

	private sealed partial class QuinaryChangeContext
	{
		public ValidatedInputPanel Owner;

		public ValueChangedEventArgs Args;

		public void vql()
		{
			Owner.SecondInput.Text = Args.Value;
		}
	}

	private sealed partial class PrimaryChangeContext
	{
		public ValidatedInputPanel Owner;

		public ValueChangedEventArgs Args;

		public void vqu()
		{
			Owner.SixthInput.Text = Args.Value;
		}
	}

	private sealed partial class TertiaryChangeContext
	{
		public ValidatedInputPanel Owner;

		public ValueChangedEventArgs Args;

		public void vrd()
		{
			Owner.FifthInput.Text = Args.Value;
		}
	}

	private sealed partial class SecondaryChangeContext
	{
		public ValidatedInputPanel Owner;

		public ValueChangedEventArgs Args;

		public void vrm()
		{
			Owner.FirstInput.Text = Args.Value;
		}
	}

	private sealed partial class NonaryChangeContext
	{
		public ValidatedInputPanel Owner;

		public ValueChangedEventArgs Args;

		public void vrv()
		{
			// Mirrors ToggleFirst: "1" checks FirstToggle, and anything else clears it.
			Owner.FirstToggle.IsChecked = Args.Value == "1";
		}
	}
}
public sealed partial class StatusPanel5 : UserControl
{
	/// <summary>
	/// The constructor only loads the XAML markup; this panel has no other code behind it.
	/// </summary>
	public StatusPanel5()
	{
		InitializeComponent();
	}
}
