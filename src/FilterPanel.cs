/*
 * Keeps three toggle buttons in step with three states of a panel view model taken from the
 * service locator. Once loaded, the panel subscribes to the model's three change events and raises
 * each with the current state, so the toggles start out matching. Each change is posted to the
 * dispatcher, where a small context object copies the checked value onto the matching toggle.
 * Clicks are posted too, and they call the model's matching Toggle method.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace App.Views {
	public sealed partial class FilterPanel : UserControl {
		private PanelViewModel viewModel;

		public FilterPanel() {
			InitializeComponent();
		}

		private async void OnLoaded(object sender, RoutedEventArgs e) {
			// If the located object is not a PanelViewModel, loading stops here and nothing is
			// subscribed.
			PanelViewModel model = ServiceLocator.GetAircraftData() as PanelViewModel;
			if (model != null) {
				viewModel = model;
			}
			else {
				return;
			}
			Dispatcher.InvokeAsync(Subscribe);
		}

		private void OnFirstChanged(object sender, ValueChangedEventArgs e) {
			// The args are captured in an object so the dispatcher callback can apply them later
			// on the UI thread. This event updates FirstToggle.
			ValueChangedContext context = new ValueChangedContext();
			context.Owner = this;
			context.Args = e;
			Dispatcher.InvokeAsync(context.Apply);
		}

		private void OnSecondChanged(object sender, ValueChangedEventArgs e) {
			ToggleContext context = new ToggleContext();
			context.Owner = this;
			context.Args = e;
			Dispatcher.InvokeAsync(context.Apply);
		}

		private void OnThirdChanged(object sender, ValueChangedEventArgs e) {
			FilterChangedContext context = new FilterChangedContext();
			context.Owner = this;
			context.Args = e;
			Dispatcher.InvokeAsync(context.Apply);
		}

		private void OnFirstToggleClick(object sender, RoutedEventArgs e) {
			Dispatcher.InvokeAsync(RequestFirstToggle);
		}

		private void OnSecondToggleClick(object sender, RoutedEventArgs e) {
			Dispatcher.InvokeAsync(RequestSecondToggle);
		}

		private void OnThirdToggleClick(object sender, RoutedEventArgs e) {
			Dispatcher.InvokeAsync(RequestThirdToggle);
		}

		private void Subscribe() {
			// Detaching before attaching keeps a second Loaded from leaving two copies of each
			// handler on the model.
			viewModel.FirstChanged -= new EventHandler<ValueChangedEventArgs>(OnFirstChanged);
			viewModel.SecondChanged -= new EventHandler<ValueChangedEventArgs>(OnSecondChanged);
			viewModel.ThirdChanged -= new EventHandler<ValueChangedEventArgs>(OnThirdChanged);
			viewModel.FirstChanged += new EventHandler<ValueChangedEventArgs>(OnFirstChanged);
			viewModel.SecondChanged += new EventHandler<ValueChangedEventArgs>(OnSecondChanged);
			viewModel.ThirdChanged += new EventHandler<ValueChangedEventArgs>(OnThirdChanged);
			// Raising each event with the model's current state pushes the initial values through
			// the same handlers, so the toggles match before any change occurs.
			viewModel.FirstChanged?.Invoke(this, new ValueChangedEventArgs(viewModel.FirstState));
			viewModel.SecondChanged?.Invoke(this, new ValueChangedEventArgs(viewModel.SecondState));
			viewModel.ThirdChanged?.Invoke(this, new ValueChangedEventArgs(viewModel.ThirdState));
		}

		private void RequestFirstToggle() {
			viewModel.ToggleFirst();
		}

		private void RequestSecondToggle() {
			viewModel.ToggleSecond();
		}

		private void RequestThirdToggle() {
			viewModel.ToggleThird();
		}

		private sealed partial class ValueChangedContext {
			public FilterPanel Owner;
			public ValueChangedEventArgs Args;

			public void Apply() {
				Owner.FirstToggle.IsChecked = Args.IsChecked;
			}
		}

		private sealed partial class FilterChangedContext {
			public FilterPanel Owner;
			public ValueChangedEventArgs Args;

			public void Apply() {
				Owner.ThirdToggle.IsChecked = Args.IsChecked;
			}
		}

		private sealed partial class ToggleContext {
			public FilterPanel Owner;
			public ValueChangedEventArgs Args;

			public void Apply() {
				Owner.SecondToggle.IsChecked = Args.IsChecked;
			}
		}
	}
}
