/*
 * Mirrors four on/off states of a shared PanelViewModel onto four checkable controls and passes
 * two button clicks on to it. When the control loads, it gets the view model from ServiceLocator,
 * subscribes to its four state-changed delegates and replays each current state, so the controls
 * start in step with the model. Every incoming change and every click is queued on the Dispatcher,
 * so control updates and view-model calls run on the UI thread.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
    /// <summary>
    /// Interaction logic for ButtonPanel.xaml
    /// </summary>
    public sealed partial class ButtonPanel : UserControl
    {
        /// <summary>
        /// Set only by the load handler. It stays null if ServiceLocator returns anything other
        /// than a PanelViewModel, and the click handlers use it as it is.
        /// </summary>
        private PanelViewModel _viewModel;

        public ButtonPanel()
        {
            this.InitializeComponent();
        }

        private async void OnUseControlLoad(object sender, RoutedEventArgs e)
        {
            if (ServiceLocator.GetAircraftData() is PanelViewModel viewModel)
                _viewModel = viewModel;
            else
                return;

            // Each handler is removed before it is added, so this panel holds at most one
            // subscription per delegate even if Loaded fires more than once, for example when the
            // control is unloaded and shown again.
            this.Dispatcher.InvokeAsync(() =>
            {
                _viewModel.FirstStateChanged -= OnFirstStateChanged;
                _viewModel.SecondStateChanged -= OnSecondStateChanged;
                _viewModel.ThirdStateChanged -= OnThirdStateChanged;
                _viewModel.FourthStateChanged -= OnFourthStateChanged;
                _viewModel.FirstStateChanged += OnFirstStateChanged;
                _viewModel.SecondStateChanged += OnSecondStateChanged;
                _viewModel.ThirdStateChanged += OnThirdStateChanged;
                _viewModel.FourthStateChanged += OnFourthStateChanged;
                // Raising the delegates directly with the current values pushes the initial state
                // into the controls. Each call reaches every handler attached to that delegate,
                // not only this panel's.
                _viewModel.FirstStateChanged?.Invoke(this, new ValueChangedEventArgs(_viewModel.FirstState));
                _viewModel.SecondStateChanged?.Invoke(this, new ValueChangedEventArgs(_viewModel.SecondState));
                _viewModel.ThirdStateChanged?.Invoke(this, new ValueChangedEventArgs(_viewModel.ThirdState));
                _viewModel.FourthStateChanged?.Invoke(this, new ValueChangedEventArgs(_viewModel.FourthState));
            });
        }

        private void OnFirstStateChanged(object sender, ValueChangedEventArgs e)
        {
            // Queued on the Dispatcher, so the control changes on the UI thread whatever thread
            // raised the event.
            this.Dispatcher.InvokeAsync(() => ShowFirstState(e));
        }

        private void OnThirdStateChanged(object sender, ValueChangedEventArgs e)
        {
            this.Dispatcher.InvokeAsync(() => ShowThirdState(e));
        }

        private void OnSecondStateChanged(object sender, ValueChangedEventArgs e)
        {
            this.Dispatcher.InvokeAsync(() => ShowSecondState(e));
        }

        private void OnFourthStateChanged(object sender, ValueChangedEventArgs e)
        {
            this.Dispatcher.InvokeAsync(() => ShowFourthState(e));
        }

        private void FirstButton_Click(object sender, RoutedEventArgs e)
        {
            this.Dispatcher.InvokeAsync(() =>
            {
                _viewModel.PressFirstButton();
            });
        }

        private void SecondButton_Click(object sender, RoutedEventArgs e)
        {
            this.Dispatcher.InvokeAsync(() =>
            {
                _viewModel.PressSecondButton();
            });
        }

        private void ShowFirstState(ValueChangedEventArgs e)
        {
            FirstButton.IsChecked = e.IsChecked;
        }

        private void ShowSecondState(ValueChangedEventArgs e)
        {
            SecondButton.IsChecked = e.IsChecked;
        }

        private void ShowThirdState(ValueChangedEventArgs e)
        {
            ThirdStateToggle.IsChecked = e.IsChecked;
        }

        private void ShowFourthState(ValueChangedEventArgs e)
        {
            FourthStateToggle.IsChecked = e.IsChecked;
        }
    }
}
