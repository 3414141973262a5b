/*
 * Mirrors two values of a ChannelViewModel as two toggle buttons, each checked only when its value
 * is "down". On load it takes the view model from ServiceLocator, subscribes to the jjq and jjr
 * events, then raises them with the current ygc and ygd values so the toggles start in sync. A
 * click calls the view model's zee or zef and then sets the toggle from the re-read value.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
    /// <summary>
    /// Interaction logic for aviatortools.xaml
    /// </summary>
    public sealed partial class ToggleView2 : UserControl
    {
        /// <summary>
        /// Stays null when no ChannelViewModel is found on load.
        /// </summary>
        private ChannelViewModel _view_model_;
        public ToggleView2()
        {
            InitializeComponent();
        }

        private async void winLoaded(object sender, RoutedEventArgs e)
        {
            // The is pattern is false for null as well as for other types, and both cases leave
            // the control unattached.
            if (ServiceLocator.GetAircraftData() is ChannelViewModel viewModel)
            {
                _view_model_ = viewModel;
            }
            else
            {
                return;
            }
            Dispatcher.InvokeAsync(AttachViewModel);
        }

        private void OnFirstValueChanged(object sender, SelectionEventArgs value)
        {
            // InvokeAsync moves the update onto the UI thread, whichever thread raised the event.
            Dispatcher.InvokeAsync(() =>
            {
                this.firstToggle.IsChecked = value.Value == "down";
            });
        }

        private void OnSecondValueChanged(object sender, SelectionEventArgs value)
        {
            Dispatcher.InvokeAsync(() =>
            {
                this.secondToggle.IsChecked = value.Value == "down";
            });
        }

        private void firstToggle_Click(object sender, RoutedEventArgs e)
        {
            Dispatcher.InvokeAsync(ToggleFirst);
        }

        private void secondToggle_Click(object sender, RoutedEventArgs e)
        {
            Dispatcher.InvokeAsync(ToggleSecond);
        }

        private void AttachViewModel()
        {
            // Removing before adding keeps a single subscription if Loaded fires again. Removing a
            // handler that is not attached does nothing.
            _view_model_.jjq -= OnFirstValueChanged;
            _view_model_.jjr -= OnSecondValueChanged;
            _view_model_.jjq += OnFirstValueChanged;
            _view_model_.jjr += OnSecondValueChanged;
            _view_model_.jjq?.Invoke(this, new SelectionEventArgs(_view_model_.ygc));
            _view_model_.jjr?.Invoke(this, new SelectionEventArgs(_view_model_.ygd));
        }

        private void ToggleFirst()
        {
            _view_model_.zee();
            // Overwrites the state that the click itself set with the view model's value after zee
            // has run.
            this.firstToggle.IsChecked = _view_model_.ygc.Value == "down";
        }

        private void ToggleSecond()
        {
            _view_model_.zef();
            this.secondToggle.IsChecked = _view_model_.ygd.Value == "down";
        }
    }
}
