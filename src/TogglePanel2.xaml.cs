/*
 * Binds one toggle state of the shared PanelViewModel to ToggleControl. Loading subscribes once
 * and replays the current state, clicks call ChangeToggleState, and each step is queued on the
 * Dispatcher.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
    /// <summary>
    /// Interaction logic for TogglePanel2.xaml
    /// </summary>
    public sealed partial class TogglePanel2 : UserControl
    {
        private PanelViewModel _viewModel;
        public TogglePanel2()
        {
            this.InitializeComponent();
        }

        private async void OnUseControlLoad(object sender, RoutedEventArgs e)
        {
            {
                if (ServiceLocator.GetAircraftData() is PanelViewModel viewModel)
                    _viewModel = viewModel;
                else
                    return;
            }

            this.Dispatcher.InvokeAsync(() =>
            {
                // Removing the handler before adding it keeps this panel from subscribing twice
                // when Loaded fires again.
                _viewModel.ToggleStateChanged -= OnToggleStateChanged;
                _viewModel.ToggleStateChanged += OnToggleStateChanged;
                _viewModel.ToggleStateChanged?.Invoke(this, new ValueChangedEventArgs(_viewModel.ToggleState));
            });
        }

        private async void OnToggleStateChanged(object sender, ValueChangedEventArgs e)
        {
            this.Dispatcher.InvokeAsync(() => ShowToggleState(e));
        }

        private async void OnToggleClick(object sender, RoutedEventArgs e)
        {
            this.Dispatcher.InvokeAsync(() =>
            {
                // The click does not set ToggleControl itself. Its checked state is written only
                // in ShowToggleState, from the event arguments.
                _viewModel.ChangeToggleState();
            });
        }

        private void ShowToggleState(ValueChangedEventArgs e)
        {
            this.ToggleControl.IsChecked = e.IsChecked;
        }
    }
}
