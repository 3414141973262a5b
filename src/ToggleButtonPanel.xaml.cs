/*
 * Ties six toggles on this panel to ten delegate members on the shared ChannelViewModel, and sends
 * six click actions back to it. AttachViewModel subscribes one handler per member, then invokes
 * each with the model's current value. Each handler queues a scope object on the dispatcher, whose
 * Apply sets one toggle's IsChecked by comparing the args' Value with a StringLookup.elq result.
 * Several members share a toggle, so whichever queued Apply runs last decides its state. Clicks
 * are also queued, and each runs one parameterless model method.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
namespace App.Views
{
	/// <summary>
	/// Interaction logic for ToggleButtonPanel.xaml
	/// </summary>
	public sealed partial class ToggleButtonPanel : UserControl
	{
		/// <summary>
		/// Null until a load finds a ChannelViewModel; the Apply methods never read it, but
		/// AttachViewModel and the click methods do.
		/// </summary>
		private ChannelViewModel viewModel;

		public ToggleButtonPanel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Same load step as the other views: take the shared ChannelViewModel if ServiceLocator.GetAircraftData()
		/// returns one, then queue AttachViewModel on the dispatcher.
		/// </summary>
		private async void OnLoaded(object sender, RoutedEventArgs e)
		{
			ChannelViewModel model = ServiceLocator.GetAircraftData() as ChannelViewModel;
			if (model != null)
			{
				viewModel = model;
			}
			else
			{
				return;
			}
			Dispatcher.InvokeAsync(AttachViewModel);
		}

		private void AttachViewModel()
		{
			// Removing each handler before adding it keeps one subscription per member when the
			// panel is loaded again.
			viewModel.jcq -= OnStateOneChanged;
			viewModel.jcs -= OnStateTwoChanged;
			viewModel.jcr -= OnStateThreeChanged;
			viewModel.jct -= OnStateFourChanged;
			viewModel.jcu -= OnStateFiveChanged;
			viewModel.jcw -= OnStateSixChanged;
			viewModel.jcv -= OnStateSevenChanged;
			viewModel.jcx -= OnStateEightChanged;
			viewModel.jcy -= OnStateNineChanged;
			viewModel.jcz -= OnStateTenChanged;
			viewModel.jcq += OnStateOneChanged;
			viewModel.jcs += OnStateTwoChanged;
			viewModel.jcr += OnStateThreeChanged;
			viewModel.jct += OnStateFourChanged;
			viewModel.jcu += OnStateFiveChanged;
			viewModel.jcw += OnStateSixChanged;
			viewModel.jcv += OnStateSevenChanged;
			viewModel.jcx += OnStateEightChanged;
			viewModel.jcy += OnStateNineChanged;
			viewModel.jcz += OnStateTenChanged;
			// These calls queue their Apply callbacks in this order at one dispatcher priority.
			// After attaching, ToggleOne therefore reflects yab, ToggleTwo yad, ToggleThree yae
			// and ToggleFour yaf, while ToggleFive and ToggleSix come from yaa and yac. Any other
			// handlers in the lists also run.
			viewModel.jcq?.Invoke(this, new SelectionEventArgs(viewModel.xzw));
			viewModel.jcs?.Invoke(this, new SelectionEventArgs(viewModel.xzy));
			viewModel.jcr?.Invoke(this, new SelectionEventArgs(viewModel.xzx));
			viewModel.jct?.Invoke(this, new SelectionEventArgs(viewModel.xzz));
			viewModel.jcu?.Invoke(this, new SelectionEventArgs(viewModel.yaa));
			viewModel.jcw?.Invoke(this, new SelectionEventArgs(viewModel.yac));
			viewModel.jcv?.Invoke(this, new SelectionEventArgs(viewModel.yab));
			viewModel.jcx?.Invoke(this, new SelectionEventArgs(viewModel.yad));
			viewModel.jcy?.Invoke(this, new SelectionEventArgs(viewModel.yae));
			viewModel.jcz?.Invoke(this, new SelectionEventArgs(viewModel.yaf));
		}

		/// <summary>
		/// Handlers One through Ten use scopes Eight, Seven, One, Four, Three, Ten, Six, Two, Nine
		/// and Five. These set toggles One, Two, Three, Four, Five, Six, One, Two, Three and Four.
		/// </summary>
		private void OnStateOneChanged(object sender, SelectionEventArgs e)
		{
			StateScopeEight state = new StateScopeEight();
			state.Owner = this;
			state.Args = e;
			// Only Apply touches the toggle, and it runs on the panel's dispatcher whichever
			// thread raised the member.
			Dispatcher.InvokeAsync(state.Apply);
		}

		private void OnStateTwoChanged(object sender, SelectionEventArgs e)
		{
			StateScopeSeven state = new StateScopeSeven();
			state.Owner = this;
			state.Args = e;
			Dispatcher.InvokeAsync(state.Apply);
		}

		private void OnStateThreeChanged(object sender, SelectionEventArgs e)
		{
			StateScopeOne state = new StateScopeOne();
			state.Owner = this;
			state.Args = e;
			Dispatcher.InvokeAsync(state.Apply);
		}

		private void OnStateFourChanged(object sender, SelectionEventArgs e)
		{
			StateScopeFour state = new StateScopeFour();
			state.Owner = this;
			state.Args = e;
			Dispatcher.InvokeAsync(state.Apply);
		}

		private void OnStateFiveChanged(object sender, SelectionEventArgs e)
		{
			StateScopeThree state = new StateScopeThree();
			state.Owner = this;
			state.Args = e;
			Dispatcher.InvokeAsync(state.Apply);
		}

		private void OnStateSixChanged(object sender, SelectionEventArgs e)
		{
			StateScopeTen state = new StateScopeTen();
			state.Owner = this;
			state.Args = e;
			Dispatcher.InvokeAsync(state.Apply);
		}

		private void OnStateSevenChanged(object sender, SelectionEventArgs e)
		{
			StateScopeSix state = new StateScopeSix();
			state.Owner = this;
			state.Args = e;
			Dispatcher.InvokeAsync(state.Apply);
		}

		private void OnStateEightChanged(object sender, SelectionEventArgs e)
		{
			StateScopeTwo state = new StateScopeTwo();
			state.Owner = this;
			state.Args = e;
			Dispatcher.InvokeAsync(state.Apply);
		}

		private void OnStateNineChanged(object sender, SelectionEventArgs e)
		{
			StateScopeNine state = new StateScopeNine();
			state.Owner = this;
			state.Args = e;
			Dispatcher.InvokeAsync(state.Apply);
		}

		private void OnStateTenChanged(object sender, SelectionEventArgs e)
		{
			StateScopeFive state = new StateScopeFive();
			state.Owner = this;
			state.Args = e;
			Dispatcher.InvokeAsync(state.Apply);
		}

		/// <summary>
		/// Buttons One to Six map to yxw, yxx, yxy, yxz, yya and yyb in that order.
		/// </summary>
		private void OnToggleOneClick(object sender, RoutedEventArgs e)
		{
			// Queued rather than handled inline, so yxw runs after this click event has finished.
			Dispatcher.InvokeAsync(ApplyToggleOne);
		}

		private void ApplyToggleOne()
		{
			viewModel.yxw();
		}

		private void OnToggleTwoClick(object sender, RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(ApplyToggleTwo);
		}

		private void ApplyToggleTwo()
		{
			viewModel.yxx();
		}

		private void OnToggleThreeClick(object sender, RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(ApplyToggleThree);
		}

		private void ApplyToggleThree()
		{
			viewModel.yxy();
		}

		private void OnToggleFourClick(object sender, RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(ApplyToggleFour);
		}

		private void ApplyToggleFour()
		{
			viewModel.yxz();
		}

		private void OnToggleFiveClick(object sender, RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(ApplyToggleFive);
		}

		private void ApplyToggleFive()
		{
			viewModel.yya();
		}

		private void OnToggleSixClick(object sender, RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(ApplyToggleSix);
		}

		private void ApplyToggleSix()
		{
			viewModel.yyb();
		}

		private sealed partial class StateScopeOne
		{
			/// <summary>
			/// Owner and Args are filled by the handler before Apply is queued; Apply reads both
			/// only when the dispatcher runs it.
			/// </summary>
			public ToggleButtonPanel Owner;
			public SelectionEventArgs Args;

			/// <summary>
			/// Sets the toggle of the handler that made this scope. Handlers Seven to Ten set toggles One
			/// to Four again, after handlers One to Four.
			/// </summary>
			public void Apply()
			{
				// The comparison always yields true or false, never null, so a Value that doesn't
				// match unchecks the toggle rather than leaving it indeterminate.
				Owner.ToggleThree.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}

		private sealed partial class StateScopeTwo
		{
			public ToggleButtonPanel Owner;
			public SelectionEventArgs Args;

			public void Apply()
			{
				Owner.ToggleTwo.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}

		private sealed partial class StateScopeThree
		{
			public ToggleButtonPanel Owner;
			public SelectionEventArgs Args;

			public void Apply()
			{
				// ToggleFive is set only here, from jcu.
				Owner.ToggleFive.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}

		private sealed partial class StateScopeFour
		{
			public ToggleButtonPanel Owner;
			public SelectionEventArgs Args;

			public void Apply()
			{
				Owner.ToggleFour.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}

		private sealed partial class StateScopeFive
		{
			public ToggleButtonPanel Owner;
			public SelectionEventArgs Args;

			public void Apply()
			{
				// Shares ToggleFour with StateScopeFour; of the two, the Apply queued later wins.
				Owner.ToggleFour.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}

		private sealed partial class StateScopeSix
		{
			public ToggleButtonPanel Owner;
			public SelectionEventArgs Args;

			public void Apply()
			{
				Owner.ToggleOne.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}

		private sealed partial class StateScopeSeven
		{
			public ToggleButtonPanel Owner;
			public SelectionEventArgs Args;

			public void Apply()
			{
				Owner.ToggleTwo.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}

		private sealed partial class StateScopeEight
		{
			public ToggleButtonPanel Owner;
			public SelectionEventArgs Args;

			public void Apply()
			{
				// ToggleOne is also set by StateScopeSix; of the two, the Apply queued later wins.
				Owner.ToggleOne.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}

		private sealed partial class StateScopeNine
		{
			public ToggleButtonPanel Owner;
			public SelectionEventArgs Args;

			public void Apply()
			{
				Owner.ToggleThree.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}

		private sealed partial class StateScopeTen
		{
			public ToggleButtonPanel Owner;
			public SelectionEventArgs Args;

			public void Apply()
			{
				// ToggleSix is set only here, from jcw.
				Owner.ToggleSix.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}
	}
}
