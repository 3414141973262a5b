/*
 * Connects a mode selector to the PanelViewModel taken from the service locator. Subscription to
 * jda is queued on the dispatcher at load. Each jda change sets the selected index from the
 * event's State.Key. A user selection of index 0, 1 or 2 calls yyc, yyd or yye, and any other
 * index, including -1 for no selection, does nothing.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class ModeSwitcherView : UserControl
    {
        private PanelViewModel viewModel;

        public ModeSwitcherView()
        {
            InitializeComponent();
        }

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (ServiceLocator.GetAircraftData() is PanelViewModel found)
            {
                viewModel = found;
            }
            else
            {
                return;
            }
            // Not awaited, so OnLoaded returns before the subscription runs.
            Dispatcher.InvokeAsync(SubscribeToViewModel);
        }

        private void OnModeChanged(object sender, ValueChangedEventArgs e)
        {
            var closure = new ViewModelHandlerClosure { View = this, Args = e };
            Dispatcher.InvokeAsync(closure.nuu);
        }

        private void OnModeSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A programmatic change to SelectedIndex in nuu also raises this event when the index
            // changes, so view-model updates pass through ApplySelectedMode too.
            Dispatcher.InvokeAsync(ApplySelectedMode);
        }

        private void SubscribeToViewModel()
        {
            viewModel.jda -= OnModeChanged;
            viewModel.jda += OnModeChanged;
            // The immediate raise moves the selector to match yag.
            viewModel.jda?.Invoke(this, new ValueChangedEventArgs(viewModel.yag));
        }

        private void ApplySelectedMode()
        {
            switch (modeSelector.SelectedIndex)
            {
                case 0:
                    viewModel.yyc();
                    break;
                case 1:
                    viewModel.yyd();
                    break;
                case 2:
                    viewModel.yye();
                    break;
            }
        }

        private sealed partial class ViewModelHandlerClosure
        {
            public ModeSwitcherView View;
            public ValueChangedEventArgs Args;

            public void nuu()
            {
                // State.Key is taken as the list position, the same numbering that
                // ApplySelectedMode maps to yyc, yyd and yye.
                View.modeSelector.SelectedIndex = Args.State.Key;
            }
        }
    }
}
