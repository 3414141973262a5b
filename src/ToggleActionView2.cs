/*
 * Keeps one toggle button in step with a ChannelViewModel taken from
 * ServiceLocator.GetAircraftData. Loading stores the model and queues AttachViewModel. Model
 * change events and both button clicks also post their work through Dispatcher.InvokeAsync. The
 * button is checked exactly when the relevant value equals the string StringLookup.elq returns for
 * 1164365845.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
	public sealed partial class ToggleActionView2 : UserControl
	{
		private ChannelViewModel viewModel;

		public ToggleActionView2()
		{
			InitializeComponent();
		}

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
			Dispatcher.InvokeAsync(new Action(AttachViewModel));
		}

		private void OnValueChanged(object sender, SelectionEventArgs e)
		{
			ViewModelClosure closure = new ViewModelClosure();
			closure.Owner = this;
			closure.Args = e;
			Dispatcher.InvokeAsync(new Action(closure.txr));
		}

		private void ToggleButton_Click(object sender, RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(new Action(SwitchToggle));
		}

		private void ActionButton_Click(object sender, RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(new Action(RunAction));
		}

		private void AttachViewModel()
		{
			// Removing the handler first keeps a single subscription if the control loads again.
			viewModel.jkj -= OnValueChanged;
			viewModel.jkj += OnValueChanged;
			// Raising jkj once pushes the current ygv through OnValueChanged, which sets the
			// button's starting state.
			viewModel.jkj?.Invoke(this, new SelectionEventArgs(viewModel.ygv));
		}

		private void SwitchToggle()
		{
			viewModel.zer();
			ToggleButton.IsChecked = (viewModel.ygv.Value == StringLookup.elq(1164365845));
		}

		private void RunAction()
		{
			viewModel.zes();
		}

		private sealed partial class ViewModelClosure
		{
			public ToggleActionView2 Owner;

			public SelectionEventArgs Args;

			public void txr()
			{
				Owner.ToggleButton.IsChecked = Args.Value == StringLookup.elq(1164365845);
			}
		}
	}
}
