/*
 * Code-behind for WPF controls that mirror values from a shared ChannelViewModel onto toggle
 * buttons and send button clicks back to it. On Loaded, a panel takes the view model from
 * ServiceLocator and queues AttachViewModel on the dispatcher, which subscribes the panel's
 * handlers and then raises each event once with the stored value so the toggles show the current
 * state. Each event handler captures its arguments in a small closure object and queues that
 * object's Apply, which sets one toggle's IsChecked to whether the value equals the string from
 * StringLookup.elq(1164365845). Click handlers queue a call to the matching view model toggle
 * method. The file also holds a Binding subclass and a placeholder control with no logic.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using TolkDotNet;

namespace App.Views
{
	public sealed partial class ToggleButtonPanel3 : UserControl
	{
		/// <summary>
		/// Set only in OnLoaded, and AttachViewModel and the Toggle methods dereference it, so they
		/// need a successful load first.
		/// </summary>
		private ChannelViewModel viewModel;

		public ToggleButtonPanel3()
		{
			InitializeComponent();
		}

		private async void OnLoaded(object sender, RoutedEventArgs e)
		{
			// Any other result returns before AttachViewModel is queued, so no events are
			// subscribed and the clicks have nothing to act on.
			if (ServiceLocator.GetAircraftData() is ChannelViewModel data)
			{
				viewModel = data;
			}
			else
			{
				return;
			}
			// Queued rather than run inline, so subscribing and the first state push happen after
			// the current Loaded dispatch completes.
			base.Dispatcher.InvokeAsync(new Action(AttachViewModel));
		}

		private void OnUpdated(object sender, SelectionEventArgs e)
		{
			// A fresh closure per event keeps this event's value for the queued Apply, even when
			// several events are queued back to back.
			var closure = new ViewModelUpdateClosure();
			closure.Owner = this;
			closure.Args = e;
			base.Dispatcher.InvokeAsync(new Action(closure.Apply));
		}

		private void OnFirstChanged(object sender, SelectionEventArgs e)
		{
			var closure = new FirstChangeClosure();
			closure.Owner = this;
			closure.Args = e;
			base.Dispatcher.InvokeAsync(new Action(closure.Apply));
		}

		private void OnSecondChanged(object sender, SelectionEventArgs e)
		{
			var closure = new SecondChangeClosure();
			closure.Owner = this;
			closure.Args = e;
			base.Dispatcher.InvokeAsync(new Action(closure.Apply));
		}

		private void OnThirdChanged(object sender, SelectionEventArgs e)
		{
			var closure = new ThirdChangeClosure();
			closure.Owner = this;
			closure.Args = e;
			base.Dispatcher.InvokeAsync(new Action(closure.Apply));
		}

		private void OnFourthChanged(object sender, SelectionEventArgs e)
		{
			var closure = new FourthChangeClosure();
			closure.Owner = this;
			closure.Args = e;
			base.Dispatcher.InvokeAsync(new Action(closure.Apply));
		}

		private void OnFifthChanged(object sender, SelectionEventArgs e)
		{
			var closure = new FifthChangeClosure();
			closure.Owner = this;
			closure.Args = e;
			base.Dispatcher.InvokeAsync(new Action(closure.Apply));
		}

		private void OnFirstToggleClick(object sender, RoutedEventArgs e)
		{
			// Clicks only queue the toggle, so the view model is called from the dispatcher queue
			// in the order the clicks arrived.
			base.Dispatcher.InvokeAsync(new Action(ToggleFirst));
		}

		private void OnSecondToggleClick(object sender, RoutedEventArgs e)
		{
			base.Dispatcher.InvokeAsync(new Action(ToggleSecond));
		}

		private void OnThirdToggleClick(object sender, RoutedEventArgs e)
		{
			base.Dispatcher.InvokeAsync(new Action(ToggleThird));
		}

		private void OnFourthToggleClick(object sender, RoutedEventArgs e)
		{
			base.Dispatcher.InvokeAsync(new Action(ToggleFourth));
		}

		private void AttachViewModel()
		{
			// Removing each handler before adding it leaves one subscription per event when Loaded
			// fires again, for example after the control is reloaded. Removing a handler that was
			// never added does nothing.
			viewModel.Updated -= new EventHandler<SelectionEventArgs>(OnUpdated);
			viewModel.FirstChanged -= new EventHandler<SelectionEventArgs>(OnFirstChanged);
			viewModel.SecondChanged -= new EventHandler<SelectionEventArgs>(OnSecondChanged);
			viewModel.ThirdChanged -= new EventHandler<SelectionEventArgs>(OnThirdChanged);
			viewModel.FourthChanged -= new EventHandler<SelectionEventArgs>(OnFourthChanged);
			viewModel.FifthChanged -= new EventHandler<SelectionEventArgs>(OnFifthChanged);
			viewModel.Updated += new EventHandler<SelectionEventArgs>(OnUpdated);
			viewModel.FirstChanged += new EventHandler<SelectionEventArgs>(OnFirstChanged);
			viewModel.SecondChanged += new EventHandler<SelectionEventArgs>(OnSecondChanged);
			viewModel.ThirdChanged += new EventHandler<SelectionEventArgs>(OnThirdChanged);
			viewModel.FourthChanged += new EventHandler<SelectionEventArgs>(OnFourthChanged);
			viewModel.FifthChanged += new EventHandler<SelectionEventArgs>(OnFifthChanged);
			// Raising the events with the stored values runs the handlers above, which queue their
			// Apply calls, so the toggles are set without waiting for the next change.
			viewModel.Updated?.Invoke(this, new SelectionEventArgs(viewModel.UpdateValue));
			viewModel.FirstChanged?.Invoke(this, new SelectionEventArgs(viewModel.FirstValue));
			viewModel.SecondChanged?.Invoke(this, new SelectionEventArgs(viewModel.SecondValue));
			viewModel.ThirdChanged?.Invoke(this, new SelectionEventArgs(viewModel.ThirdValue));
			viewModel.FourthChanged?.Invoke(this, new SelectionEventArgs(viewModel.FourthValue));
			viewModel.FifthChanged?.Invoke(this, new SelectionEventArgs(viewModel.FifthValue));
		}

		private void ToggleFirst()
		{
			viewModel.ToggleFirst();
		}

		private void ToggleSecond()
		{
			viewModel.ToggleSecond();
		}

		private void ToggleThird()
		{
			viewModel.ToggleThird();
			// ThirdToggle is set at once from SecondValue, the same value that SecondChanged maps
			// to ThirdToggle. If SecondValue equals the lookup string, the box is checked,
			// otherwise it is unchecked.
			ThirdToggle.IsChecked = viewModel.SecondValue.Value == StringLookup.elq(1164365845);
		}

		private void ToggleFourth()
		{
			viewModel.ToggleFourth();
		}

		// Anonymous closure helper classes
		private sealed partial class FifthChangeClosure
		{
			public ToggleButtonPanel3 Owner;
			public SelectionEventArgs Args;

			/// <summary>
			/// The six events (Updated, then First to Fifth) go to the four toggles in turn, so
			/// FourthChanged and FifthChanged set the first two toggles again.
			/// </summary>
			public void Apply()
			{
				Owner.SecondToggle.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}

		private sealed partial class ViewModelUpdateClosure
		{
			public ToggleButtonPanel3 Owner;
			public SelectionEventArgs Args;

			public void Apply()
			{
				// Updated and FourthChanged both set FirstToggle, so when both are queued, the
				// Apply that runs later decides its state.
				Owner.FirstToggle.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}

		private sealed partial class SecondChangeClosure
		{
			public ToggleButtonPanel3 Owner;
			public SelectionEventArgs Args;

			public void Apply()
			{
				Owner.ThirdToggle.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}

		private sealed partial class FourthChangeClosure
		{
			public ToggleButtonPanel3 Owner;
			public SelectionEventArgs Args;

			public void Apply()
			{
				Owner.FirstToggle.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}

		private sealed partial class ThirdChangeClosure
		{
			public ToggleButtonPanel3 Owner;
			public SelectionEventArgs Args;

			public void Apply()
			{
				Owner.FourthToggle.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}

		private sealed partial class FirstChangeClosure
		{
			public ToggleButtonPanel3 Owner;
			public SelectionEventArgs Args;

			public void Apply()
			{
				Owner.SecondToggle.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}
	}

	/// <summary>
	/// A binding whose source is always the offsets instance, Default. TwoWay means edits
	/// in the control are written back to it.
	/// </summary>
	public sealed class SourceBinding : System.Windows.Data.Binding
	{
		public SourceBinding()
		{
			Configure();
		}

		/// <summary>
		/// The path form lets the binding be written in XAML with a positional path argument, while
		/// Configure still supplies the source and the mode.
		/// </summary>
		public SourceBinding(string path) : base(path)
		{
			Configure();
		}

		private void Configure()
		{
			// The source is set in code, so a SourceBinding always binds to properties of this
			// shared Default instance.
			base.Source = obvanex.Properties.pmdg777_offsets.Default;
			base.Mode = System.Windows.Data.BindingMode.TwoWay;
		}
	}

	public sealed partial class PlaceholderView8 : UserControl
	{
		/// <summary>
		/// Only loads the XAML, with no handlers or state.
		/// </summary>
		public PlaceholderView8()
		{
			InitializeComponent();
		}
	}

	public sealed partial class SingleTogglePanel : UserControl
	{
		private ChannelViewModel viewModel;

		public SingleTogglePanel()
		{
			InitializeComponent();
		}

		private async void OnLoaded(object sender, RoutedEventArgs e)
		{
			if (ServiceLocator.GetAircraftData() is ChannelViewModel data)
			{
				viewModel = data;
			}
			// Queued on the dispatcher, as in ToggleButtonPanel3.
			base.Dispatcher.InvokeAsync(new Action(AttachViewModel));
		}

		private void OnStateChanged(object sender, SelectionEventArgs e)
		{
			var closure = new ViewModelClosure();
			closure.Owner = this;
			closure.Args = e;
			base.Dispatcher.InvokeAsync(new Action(closure.Apply));
		}

		private void OnToggleStateChanged(object sender, SelectionEventArgs e)
		{
			var closure = new ToggleClickClosure();
			closure.Owner = this;
			closure.Args = e;
			base.Dispatcher.InvokeAsync(new Action(closure.Apply));
		}

		private void OnToggleClick(object sender, RoutedEventArgs e)
		{
			base.Dispatcher.InvokeAsync(new Action(PerformToggle));
		}

		private void AttachViewModel()
		{
			// This unsubscribe-then-subscribe pattern keeps one handler per event across repeated
			// Loaded events.
			viewModel.ToggleStateChanged -= new EventHandler<SelectionEventArgs>(OnToggleStateChanged);
			viewModel.StateChanged -= new EventHandler<SelectionEventArgs>(OnStateChanged);
			viewModel.ToggleStateChanged += new EventHandler<SelectionEventArgs>(OnToggleStateChanged);
			viewModel.StateChanged += new EventHandler<SelectionEventArgs>(OnStateChanged);
			// Both events drive the single Toggle. State is raised first and ToggleState second,
			// and their Apply calls are queued in that order at the same priority, so the
			// ToggleState value is what shows after attaching.
			viewModel.StateChanged?.Invoke(this, new SelectionEventArgs(viewModel.State));
			viewModel.ToggleStateChanged?.Invoke(this, new SelectionEventArgs(viewModel.ToggleState));
		}

		private void PerformToggle()
		{
			viewModel.Toggle();
		}

		// Anonymous closure helper classes
		private sealed partial class ViewModelClosure
		{
			public SingleTogglePanel Owner;
			public SelectionEventArgs Args;

			public void Apply()
			{
				// Checked only when the value equals the lookup string; any other value unchecks
				// the toggle.
				Owner.Toggle.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}

		private sealed partial class ToggleClickClosure
		{
			public SingleTogglePanel Owner;
			public SelectionEventArgs Args;

			public void Apply()
			{
				// Same test as ViewModelClosure, so the two events can overwrite each other's
				// result on Toggle.
				Owner.Toggle.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}
	}
}
