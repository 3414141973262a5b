using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
	public sealed partial class ToggleView3 : UserControl
	{
		private PanelViewModel viewModel;

		public ToggleView3()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Subscribes synchronously, then raises both events so the buttons start from the current
		/// values. Throws if the locator returns no PanelViewModel.
		/// </summary>
		private void OnLoaded(object n, RoutedEventArgs p)
		{
			if (ServiceLocator.GetAircraftData() is PanelViewModel model)
			{
				viewModel = model;
			}
			else
			{
				return;
			}
			viewModel.jji -= OnFirstToggleStateChanged;
			viewModel.jjj -= OnSecondToggleStateChanged;
			viewModel.jji += OnFirstToggleStateChanged;
			viewModel.jjj += OnSecondToggleStateChanged;
			viewModel.jji?.Invoke(this, new ValueChangedEventArgs(viewModel.yfu));
			viewModel.jjj?.Invoke(this, new ValueChangedEventArgs(viewModel.yfv));
		}

		private async void OnFirstToggleStateChanged(object n, ValueChangedEventArgs p)
		{
			ToggleOneRequest request = new ToggleOneRequest();
			request.owner = this;
			request.args = p;
			base.Dispatcher.InvokeAsync(request.voa);
		}

		private async void OnSecondToggleStateChanged(object n, ValueChangedEventArgs p)
		{
			ToggleTwoRequest request = new ToggleTwoRequest();
			request.owner = this;
			request.args = p;
			base.Dispatcher.InvokeAsync(request.vol);
		}

		private void OnFirstToggleClick(object n, RoutedEventArgs p)
		{
			base.Dispatcher.InvokeAsync(ToggleFirst);
		}

		private void OnSecondToggleClick(object n, RoutedEventArgs p)
		{
			base.Dispatcher.InvokeAsync(ToggleSecond);
		}

		/// <summary>
		/// A ToggleButton flips IsChecked itself on click. This overwrites that with the state left
		/// by zdw, so any value other than the StringLookup entry shows unchecked.
		/// </summary>
		private void ToggleFirst()
		{
			viewModel.zdw();
			firstToggle.IsChecked = viewModel.yfu.Value == StringLookup.elq(1164365845);
		}

		private void ToggleSecond()
		{
			viewModel.zdx();
			secondToggle.IsChecked = viewModel.yfv.Value == StringLookup.elq(1164365845);
		}

		private sealed partial class ToggleOneRequest
		{
			public ToggleView3 owner;

			public ValueChangedEventArgs args;

			public void voa()
			{
				owner.firstToggle.IsChecked = args.IsChecked;
			}
		}

		private sealed partial class ToggleTwoRequest
		{
			public ToggleView3 owner;

			public ValueChangedEventArgs args;

			public void vol()
			{
				owner.secondToggle.IsChecked = args.IsChecked;
			}
		}
	}
}
