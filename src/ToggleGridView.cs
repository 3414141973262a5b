/*
 * Mirrors eleven toggles against one ChannelViewModel taken from ServiceLocator.GetAircraftData.
 * After loading, AttachViewModel hooks one handler to each of the model's eleven change events and
 * raises each once with the current value, so every toggle starts in sync. Change events and
 * clicks never touch controls directly; each posts its work through Dispatcher.InvokeAsync. A
 * toggle is checked exactly when its value equals the string StringLookup.elq returns for
 * 1164365845. Reset and Clear only call the model's yym and yyq and set no toggle themselves.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
	public sealed partial class ToggleGridView : UserControl
	{
		/// <summary>
		/// Set only in OnLoaded, and only when ServiceLocator.GetAircraftData() returns a ChannelViewModel. Every
		/// method below dereferences it, so each expects that assignment to have happened first.
		/// </summary>
		private ChannelViewModel viewModel;

		public ToggleGridView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// If the locator returns anything other than a ChannelViewModel, the method returns with
		/// the field untouched and no handlers attached, leaving the toggles as the markup set
		/// them.
		/// </summary>
		private async void OnLoaded(object sender, RoutedEventArgs e)
		{
			if (ServiceLocator.GetAircraftData() is ChannelViewModel loadedViewModel)
			{
				viewModel = loadedViewModel;
			}
			else
			{
				return;
			}
			// Attaching is queued rather than run inline, so it happens on a later dispatcher pass
			// after Loaded has returned.
			Dispatcher.InvokeAsync(new Action(AttachViewModel));
		}

		/// <summary>
		/// Each change handler copies this control and the event args into a small closure object
		/// and queues its method. The deferred update then uses the value carried by this event
		/// rather than rereading the model when it runs. This handler serves jdi and targets
		/// ToggleOne through LoadedClosure.twr.
		/// </summary>
		private void OnToggleOneValueChanged(object sender, SelectionEventArgs e)
		{
			LoadedClosure closure = new LoadedClosure();
			closure.Owner = this;
			closure.Args = e;
			Dispatcher.InvokeAsync(new Action(closure.twr));
		}

		/// <summary>
		/// Handler for jdj, queuing ResetClosure.tvz, which sets ToggleTwo.
		/// </summary>
		private void OnToggleTwoValueChanged(object sender, SelectionEventArgs e)
		{
			ResetClosure closure = new ResetClosure();
			closure.Owner = this;
			closure.Args = e;
			Dispatcher.InvokeAsync(new Action(closure.tvz));
		}

		/// <summary>
		/// Handler for jdk, queuing ToggleThreeClosure.twi, which sets ToggleThree.
		/// </summary>
		private void OnToggleThreeValueChanged(object sender, SelectionEventArgs e)
		{
			ToggleThreeClosure closure = new ToggleThreeClosure();
			closure.Owner = this;
			closure.Args = e;
			Dispatcher.InvokeAsync(new Action(closure.twi));
		}

		/// <summary>
		/// Handler for jdp, queuing ToggleTwoClosure.twf, which sets ToggleFour.
		/// </summary>
		private void OnToggleFourValueChanged(object sender, SelectionEventArgs e)
		{
			ToggleTwoClosure closure = new ToggleTwoClosure();
			closure.Owner = this;
			closure.Args = e;
			Dispatcher.InvokeAsync(new Action(closure.twf));
		}

		/// <summary>
		/// Handler for jdq, queuing ClearClosure.txg, which sets ToggleFive.
		/// </summary>
		private void OnToggleFiveValueChanged(object sender, SelectionEventArgs e)
		{
			ClearClosure closure = new ClearClosure();
			closure.Owner = this;
			closure.Args = e;
			Dispatcher.InvokeAsync(new Action(closure.txg));
		}

		/// <summary>
		/// Handler for jdl, queuing ToggleFiveClosure.two, which sets ToggleSix.
		/// </summary>
		private void OnToggleSixValueChanged(object sender, SelectionEventArgs e)
		{
			ToggleFiveClosure closure = new ToggleFiveClosure();
			closure.Owner = this;
			closure.Args = e;
			Dispatcher.InvokeAsync(new Action(closure.two));
		}

		/// <summary>
		/// Handler for jdm, queuing ToggleSevenClosure.txa, which sets ToggleSeven.
		/// </summary>
		private void OnToggleSevenValueChanged(object sender, SelectionEventArgs e)
		{
			ToggleSevenClosure closure = new ToggleSevenClosure();
			closure.Owner = this;
			closure.Args = e;
			Dispatcher.InvokeAsync(new Action(closure.txa));
		}

		/// <summary>
		/// Handler for jdn, queuing ToggleOneClosure.twc, which sets ToggleEight.
		/// </summary>
		private void OnToggleEightValueChanged(object sender, SelectionEventArgs e)
		{
			ToggleOneClosure closure = new ToggleOneClosure();
			closure.Owner = this;
			closure.Args = e;
			Dispatcher.InvokeAsync(new Action(closure.twc));
		}

		/// <summary>
		/// Handler for jdo, queuing ToggleEightClosure.txd, which sets ToggleNine.
		/// </summary>
		private void OnToggleNineValueChanged(object sender, SelectionEventArgs e)
		{
			ToggleEightClosure closure = new ToggleEightClosure();
			closure.Owner = this;
			closure.Args = e;
			Dispatcher.InvokeAsync(new Action(closure.txd));
		}

		/// <summary>
		/// Handler for jdr, queuing ToggleFourClosure.twl, which sets ToggleTen.
		/// </summary>
		private void OnToggleTenValueChanged(object sender, SelectionEventArgs e)
		{
			ToggleFourClosure closure = new ToggleFourClosure();
			closure.Owner = this;
			closure.Args = e;
			Dispatcher.InvokeAsync(new Action(closure.twl));
		}

		/// <summary>
		/// Handler for jds, queuing ToggleSixClosure.twx, which sets ToggleEleven.
		/// </summary>
		private void OnToggleElevenValueChanged(object sender, SelectionEventArgs e)
		{
			ToggleSixClosure closure = new ToggleSixClosure();
			closure.Owner = this;
			closure.Args = e;
			Dispatcher.InvokeAsync(new Action(closure.twx));
		}

		/// <summary>
		/// Queues Reset, which calls the model's yym and refreshes no toggle itself.
		/// </summary>
		private void ResetButton_Click(object sender, RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(new Action(Reset));
		}

		/// <summary>
		/// Each toggle click queues a Switch method that asks the model to change the value and
		/// then reads the result back into the button.
		/// </summary>
		private void ToggleOne_Click(object sender, RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(new Action(SwitchToggleOne));
		}

		private void ToggleTwo_Click(object sender, RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(new Action(SwitchToggleTwo));
		}

		private void ToggleThree_Click(object sender, RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(new Action(SwitchToggleThree));
		}

		/// <summary>
		/// Queues Clear, which only calls the model's yyq.
		/// </summary>
		private void ClearButton_Click(object sender, RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(new Action(Clear));
		}

		private void ToggleFour_Click(object sender, RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(new Action(SwitchToggleFour));
		}

		private void ToggleFive_Click(object sender, RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(new Action(SwitchToggleFive));
		}

		private void ToggleSix_Click(object sender, RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(new Action(SwitchToggleSix));
		}

		private void ToggleSeven_Click(object sender, RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(new Action(SwitchToggleSeven));
		}

		private void ToggleEight_Click(object sender, RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(new Action(SwitchToggleEight));
		}

		private void ToggleNine_Click(object sender, RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(new Action(SwitchToggleNine));
		}

		private void ToggleTen_Click(object sender, RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(new Action(SwitchToggleTen));
		}

		private void ToggleEleven_Click(object sender, RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(new Action(SwitchToggleEleven));
		}

		/// <summary>
		/// Order matters here. All handlers are detached, then attached, then every event is
		/// raised, so this control's handlers are already listening when the raises happen. Because
		/// each raise only queues a closure, the toggles change on later dispatcher passes, after
		/// this method returns.
		/// </summary>
		private void AttachViewModel()
		{
			// Detaching first means a repeated Loaded, which runs this method again, leaves one
			// subscription per event instead of doubling the handlers.
			viewModel.jdi -= OnToggleOneValueChanged;
			viewModel.jdj -= OnToggleTwoValueChanged;
			viewModel.jdk -= OnToggleThreeValueChanged;
			viewModel.jdp -= OnToggleFourValueChanged;
			viewModel.jdq -= OnToggleFiveValueChanged;
			viewModel.jdl -= OnToggleSixValueChanged;
			viewModel.jdm -= OnToggleSevenValueChanged;
			viewModel.jdn -= OnToggleEightValueChanged;
			viewModel.jdo -= OnToggleNineValueChanged;
			viewModel.jdr -= OnToggleTenValueChanged;
			viewModel.jds -= OnToggleElevenValueChanged;
			viewModel.jdi += OnToggleOneValueChanged;
			viewModel.jdj += OnToggleTwoValueChanged;
			viewModel.jdk += OnToggleThreeValueChanged;
			viewModel.jdp += OnToggleFourValueChanged;
			viewModel.jdq += OnToggleFiveValueChanged;
			viewModel.jdl += OnToggleSixValueChanged;
			viewModel.jdm += OnToggleSevenValueChanged;
			viewModel.jdn += OnToggleEightValueChanged;
			viewModel.jdo += OnToggleNineValueChanged;
			viewModel.jdr += OnToggleTenValueChanged;
			viewModel.jds += OnToggleElevenValueChanged;
			// Invoke runs every handler on the event, not only this control's, so any other
			// subscriber also receives the current value here.
			viewModel.jdi?.Invoke(this, new SelectionEventArgs(viewModel.yao));
			viewModel.jdj?.Invoke(this, new SelectionEventArgs(viewModel.yap));
			viewModel.jdk?.Invoke(this, new SelectionEventArgs(viewModel.yaq));
			viewModel.jdp?.Invoke(this, new SelectionEventArgs(viewModel.yav));
			viewModel.jdq?.Invoke(this, new SelectionEventArgs(viewModel.yaw));
			viewModel.jdl?.Invoke(this, new SelectionEventArgs(viewModel.yar));
			viewModel.jdm?.Invoke(this, new SelectionEventArgs(viewModel.yas));
			viewModel.jdn?.Invoke(this, new SelectionEventArgs(viewModel.yat));
			viewModel.jdo?.Invoke(this, new SelectionEventArgs(viewModel.yau));
			viewModel.jdr?.Invoke(this, new SelectionEventArgs(viewModel.yax));
			viewModel.jds?.Invoke(this, new SelectionEventArgs(viewModel.yay));
		}

		private void Reset()
		{
			viewModel.yym();
		}

		/// <summary>
		/// The button's state comes from the model's yao after yyn runs, not from flipping it
		/// locally, so the checkbox shows whatever value the model ended with. For example, if
		/// yao.Value equals the lookup string afterwards, ToggleOne becomes checked; any other
		/// value unchecks it.
		/// </summary>
		private void SwitchToggleOne()
		{
			viewModel.yyn();
			ToggleOne.IsChecked = (viewModel.yao.Value == StringLookup.elq(1164365845));
		}

		private void SwitchToggleTwo()
		{
			viewModel.yyo();
			ToggleTwo.IsChecked = (viewModel.yap.Value == StringLookup.elq(1164365845));
		}

		private void SwitchToggleThree()
		{
			viewModel.yyp();
			ToggleThree.IsChecked = (viewModel.yaq.Value == StringLookup.elq(1164365845));
		}

		private void Clear()
		{
			viewModel.yyq();
		}

		/// <summary>
		/// Same read-back pattern as SwitchToggleOne: yyr changes the model and yav then drives
		/// ToggleFour.
		/// </summary>
		private void SwitchToggleFour()
		{
			viewModel.yyr();
			ToggleFour.IsChecked = (viewModel.yav.Value == StringLookup.elq(1164365845));
		}

		private void SwitchToggleFive()
		{
			viewModel.yys();
			ToggleFive.IsChecked = (viewModel.yaw.Value == StringLookup.elq(1164365845));
		}

		/// <summary>
		/// yyv pairs with yar for ToggleSix, and later yyt pairs with yax for ToggleTen, so each
		/// pairing is set by the code rather than by alphabetical order.
		/// </summary>
		private void SwitchToggleSix()
		{
			viewModel.yyv();
			ToggleSix.IsChecked = (viewModel.yar.Value == StringLookup.elq(1164365845));
		}

		private void SwitchToggleSeven()
		{
			viewModel.yyw();
			ToggleSeven.IsChecked = (viewModel.yas.Value == StringLookup.elq(1164365845));
		}

		private void SwitchToggleEight()
		{
			viewModel.yyx();
			ToggleEight.IsChecked = (viewModel.yat.Value == StringLookup.elq(1164365845));
		}

		private void SwitchToggleNine()
		{
			viewModel.yyy();
			ToggleNine.IsChecked = (viewModel.yau.Value == StringLookup.elq(1164365845));
		}

		private void SwitchToggleTen()
		{
			viewModel.yyt();
			ToggleTen.IsChecked = (viewModel.yax.Value == StringLookup.elq(1164365845));
		}

		private void SwitchToggleEleven()
		{
			viewModel.yyu();
			ToggleEleven.IsChecked = (viewModel.yay.Value == StringLookup.elq(1164365845));
		}

		private sealed partial class ResetClosure
		{
			public ToggleGridView Owner;

			public SelectionEventArgs Args;

			/// <summary>
			/// Assigning the bool result sets IsChecked to true or false, never null, so the toggle
			/// has no indeterminate state after an update.
			/// </summary>
			public void tvz()
			{
				Owner.ToggleTwo.IsChecked = (Args.Value == StringLookup.elq(1164365845));
			}
		}

		private sealed partial class ToggleOneClosure
		{
			public ToggleGridView Owner;

			public SelectionEventArgs Args;

			/// <summary>
			/// ToggleOneClosure writes ToggleEight, the toggle fed by jdn events.
			/// </summary>
			public void twc()
			{
				Owner.ToggleEight.IsChecked = (Args.Value == StringLookup.elq(1164365845));
			}
		}

		private sealed partial class ToggleTwoClosure
		{
			public ToggleGridView Owner;

			public SelectionEventArgs Args;

			public void twf()
			{
				Owner.ToggleFour.IsChecked = (Args.Value == StringLookup.elq(1164365845));
			}
		}

		private sealed partial class ToggleThreeClosure
		{
			public ToggleGridView Owner;

			public SelectionEventArgs Args;

			public void twi()
			{
				Owner.ToggleThree.IsChecked = (Args.Value == StringLookup.elq(1164365845));
			}
		}

		private sealed partial class ToggleFourClosure
		{
			public ToggleGridView Owner;

			public SelectionEventArgs Args;

			public void twl()
			{
				Owner.ToggleTen.IsChecked = (Args.Value == StringLookup.elq(1164365845));
			}
		}

		private sealed partial class ToggleFiveClosure
		{
			public ToggleGridView Owner;

			public SelectionEventArgs Args;

			public void two()
			{
				Owner.ToggleSix.IsChecked = (Args.Value == StringLookup.elq(1164365845));
			}
		}

		private sealed partial class LoadedClosure
		{
			public ToggleGridView Owner;

			public SelectionEventArgs Args;

			/// <summary>
			/// LoadedClosure serves jdi events and writes ToggleOne.
			/// </summary>
			public void twr()
			{
				Owner.ToggleOne.IsChecked = (Args.Value == StringLookup.elq(1164365845));
			}
		}

		private sealed partial class ToggleSixClosure
		{
			public ToggleGridView Owner;

			public SelectionEventArgs Args;

			public void twx()
			{
				Owner.ToggleEleven.IsChecked = (Args.Value == StringLookup.elq(1164365845));
			}
		}

		private sealed partial class ToggleSevenClosure
		{
			public ToggleGridView Owner;

			public SelectionEventArgs Args;

			public void txa()
			{
				Owner.ToggleSeven.IsChecked = (Args.Value == StringLookup.elq(1164365845));
			}
		}

		private sealed partial class ToggleEightClosure
		{
			public ToggleGridView Owner;

			public SelectionEventArgs Args;

			public void txd()
			{
				Owner.ToggleNine.IsChecked = (Args.Value == StringLookup.elq(1164365845));
			}
		}

		private sealed partial class ClearClosure
		{
			public ToggleGridView Owner;

			public SelectionEventArgs Args;

			public void txg()
			{
				Owner.ToggleFive.IsChecked = (Args.Value == StringLookup.elq(1164365845));
			}
		}
	}
}
