/*
 * Mirrors values from the shared ChannelViewModel into InputBox and ModeToggle, and forwards
 * button clicks to it. Loading fetches the model from ServiceLocator and queues AttachViewModel.
 * AttachViewModel subscribes handlers to five delegate members and then invokes each one with the
 * model's current value. Each handler passes its args to a capture object on the thread pool,
 * whose Run queues the control update on the dispatcher.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
namespace App.Views
{
	/// <summary>
	/// Interaction logic for ActionButtonView.xaml
	/// </summary>
	public sealed partial class ActionButtonView : UserControl
	{
		/// <summary>
		/// Stays null until a load finds a ChannelViewModel; AttachViewModel, RefreshMode and the
		/// button handlers dereference it.
		/// </summary>
		private ChannelViewModel viewModel;

		public ActionButtonView()
		{
			InitializeComponent();
		}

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
			// Removing before adding keeps one subscription per handler across repeated loads; jch
			// and jcb both feed OnFirstValueChanged, so both set InputBox.
			viewModel.jcb -= OnFirstValueChanged;
			viewModel.jcc -= OnSecondValueChanged;
			viewModel.jbz -= OnThirdValueChanged;
			viewModel.jca -= OnFourthValueChanged;
			viewModel.jch -= OnFirstValueChanged;
			viewModel.jcb += OnFirstValueChanged;
			viewModel.jcc += OnSecondValueChanged;
			viewModel.jbz += OnThirdValueChanged;
			viewModel.jca += OnFourthValueChanged;
			viewModel.jch += OnFirstValueChanged;
			// Invoking pushes the current values through every handler in each list. Because each
			// handler goes through Task.Run, the order in which jcb and jch, or jcc, jbz and jca,
			// update their shared control is not fixed.
			viewModel.jcb?.Invoke(this, new SelectionEventArgs(viewModel.xzm));
			viewModel.jcc?.Invoke(this, new SelectionEventArgs(viewModel.xzn));
			viewModel.jbz?.Invoke(this, new SelectionEventArgs(viewModel.xzk));
			viewModel.jca?.Invoke(this, new SelectionEventArgs(viewModel.xzl));
			viewModel.jch?.Invoke(this, new SelectionEventArgs(viewModel.APURunning));
		}

		private void OnFirstValueChanged(object sender, SelectionEventArgs e)
		{
			ToggleCaptureOne state = new ToggleCaptureOne { Owner = this, Args = e };
			Task.Run(new Action(state.Run));
		}

		private void OnSecondValueChanged(object sender, SelectionEventArgs e)
		{
			ToggleCaptureFive state = new ToggleCaptureFive { Owner = this, Args = e };
			Task.Run(new Action(state.Run));
		}

		private void OnThirdValueChanged(object sender, SelectionEventArgs e)
		{
			ToggleCaptureTwo state = new ToggleCaptureTwo { Owner = this, Args = e };
			Task.Run(new Action(state.Run));
		}

		private void OnFourthValueChanged(object sender, SelectionEventArgs e)
		{
			ToggleCaptureFour state = new ToggleCaptureFour { Owner = this, Args = e };
			Task.Run(new Action(state.Run));
		}

		private void OnModeToggleClick(object sender, RoutedEventArgs e)
		{
			Task.Run(new Action(QueueModeRefresh));
		}

		private void QueueModeRefresh()
		{
			base.Dispatcher.InvokeAsync(RefreshMode);
		}

		private void RefreshMode()
		{
			viewModel.yxr();
			// Runs after yxr returns, and sets ModeToggle from xzk using the same StringLookup.elq
			// key that the handlers compare against.
			ModeToggle.IsChecked = new bool?(viewModel.xzk.Value == StringLookup.elq(1164365845));
		}

		private void OnFirstButtonClick(object sender, RoutedEventArgs e)
		{
			viewModel.yxs();
		}

		private void OnSecondButtonClick(object sender, RoutedEventArgs e)
		{
			viewModel.yxt();
		}

		private sealed partial class ToggleCaptureOne
		{
			public ActionButtonView Owner;
			public SelectionEventArgs Args;
			public Action Callback;

			/// <summary>
			/// Callback is built from the captured Owner and Args and then queued, so the control
			/// is touched only on its dispatcher thread and not on the pool thread running Run.
			/// </summary>
			public void Run()
			{
				Callback = delegate
				{
					Owner.InputBox.Text = Args.Value;
				};
				Owner.Dispatcher.InvokeAsync(Callback);
			}
		}

		private sealed partial class ToggleCaptureTwo
		{
			public ActionButtonView Owner;
			public SelectionEventArgs Args;
			public Action Callback;

			public void Run()
			{
				Callback = delegate
				{
					Owner.ModeToggle.IsChecked = Args.Value == StringLookup.elq(1164365845);
				};
				Owner.Dispatcher.InvokeAsync(Callback);
			}
		}

		private sealed partial class ToggleCaptureFour
		{
			public ActionButtonView Owner;
			public SelectionEventArgs Args;
			public Action Callback;

			public void Run()
			{
				Callback = delegate
				{
					Owner.ModeToggle.IsChecked = Args.Value == StringLookup.elq(1164365845);
				};
				Owner.Dispatcher.InvokeAsync(Callback);
			}
		}

		private sealed partial class ToggleCaptureFive
		{
			public ActionButtonView Owner;
			public SelectionEventArgs Args;
			public Action Callback;

			public void Run()
			{
				Callback = delegate
				{
					Owner.ModeToggle.IsChecked = Args.Value == StringLookup.elq(1164365845);
				};
				Owner.Dispatcher.InvokeAsync(Callback);
			}
		}
	}
}
