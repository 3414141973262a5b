/*
 * Shows a single on/off check state from the shared PanelViewModel in ToggleControl and flips it
 * on click. Loading subscribes once and replays the current state, and each update is queued on
 * the Dispatcher.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
    /// <summary>
    /// Interaction logic for CheckPanel.xaml
    /// </summary>
    public sealed partial class CheckPanel : UserControl
    {
        private PanelViewModel _viewModel;
        public CheckPanel()
        {
            this.InitializeComponent();
        }

        private async void OnUseControlLoad(object sender, RoutedEventArgs e)
        {
            if (ServiceLocator.GetAircraftData() is PanelViewModel viewModel)
                _viewModel = viewModel;
            else
                return;

            this.Dispatcher.InvokeAsync(() =>
            {
                _viewModel.CheckStateChanged -= OnCheckStateChanged;
                _viewModel.CheckStateChanged += OnCheckStateChanged;
                _viewModel.CheckStateChanged?.Invoke(this, new ValueChangedEventArgs(_viewModel.CheckState));
            });
        }

        private void OnCheckStateChanged(object sender, ValueChangedEventArgs e)
        {
            this.Dispatcher.InvokeAsync(() => ShowCheckState(e));
        }

        private void OnToggleClick(object sender, RoutedEventArgs e)
        {
            this.Dispatcher.InvokeAsync(() =>
            {
                _viewModel.ChangeCheckState();
                // The view model's state is read back right after ChangeCheckState, so the control
                // shows the result without waiting for an event. Only the exact, case-sensitive
                // string "On" checks it, so "on" or "ON" leaves it unchecked.
                this.ToggleControl.IsChecked = _viewModel.CheckState.Value == "On";
            });
        }

        private void ShowCheckState(ValueChangedEventArgs e)
        {
            this.ToggleControl.IsChecked = e.Value == "On";
        }
    }
}
