/*
 * Shows two check states driven by four events of an object fetched from ServiceLocator when the
 * view loads, and forwards the two toggle clicks to that object. If the fetched object is not a
 * ChannelViewModel, loading stops there and no handler is attached. AttachViewModel removes each
 * handler before adding it, so repeated loads leave one handler per event, and then raises each
 * event once with the object's current values so the toggles start in step. Every event handler
 * and click defers its work through Dispatcher.InvokeAsync, so the updates run on the dispatcher
 * thread in queue order.
 */
using System.Windows;

namespace App.Views
{
    /// <summary>
    /// Interaction logic for SRSSettingsControl.xaml
    /// </summary>
    public sealed partial class TogglePanel
    {
        private ChannelViewModel? viewModel;

        public TogglePanel()
        {
            InitializeComponent();
        }

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            // When the cast fails, model is null and the method returns, so any viewModel set by
            // an earlier load stays in place.
            ChannelViewModel? model = ServiceLocator.GetAircraftData() as ChannelViewModel;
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

        private void OnUpdated(object sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => ApplyUpdate(e));
        }

        private void OnReset(object sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => ApplyReset(e));
        }

        private void OnToggled(object sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => ApplyToggle(e));
        }

        private void OnRefreshed(object sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => ApplyRefresh(e));
        }

        private void OnFirstToggleClick(object sender, RoutedEventArgs e)
        {
            Dispatcher.InvokeAsync(ToggleFirst);
        }

        private void OnSecondToggleClick(object sender, RoutedEventArgs e)
        {
            Dispatcher.InvokeAsync(ToggleSecond);
        }

        private void AttachViewModel()
        {
            // Removing first keeps a second load from doubling each handler; removing a handler
            // that was never added does nothing.
            viewModel!.jcm -= OnUpdated;
            viewModel.jco -= OnReset;
            viewModel.jcn -= OnToggled;
            viewModel.jcp -= OnRefreshed;
            viewModel!.jcm += OnUpdated;
            viewModel.jco += OnReset;
            viewModel.jcn += OnToggled;
            viewModel.jcp += OnRefreshed;
            // Raising the events after subscribing sends the starting values through the same
            // handlers as later changes.
            viewModel.jcm?.Invoke(this, new SelectionEventArgs(viewModel.xzo));
            viewModel.jco?.Invoke(this, new SelectionEventArgs(viewModel.xzq));
            viewModel.jcn?.Invoke(this, new SelectionEventArgs(viewModel.xzp));
            viewModel.jcp?.Invoke(this, new SelectionEventArgs(viewModel.xzr));
        }

        private void ToggleFirst()
        {
            viewModel!.yxu();
        }

        private void ToggleSecond()
        {
            viewModel!.yxv();
        }

        /// <summary>
        /// The four events take the two toggles in turn, in the order they are raised above.
        /// </summary>
        private void ApplyUpdate(SelectionEventArgs e)
        {
            // The toggle is checked only when the value equals the looked-up string, and any other
            // value unchecks it.
            FirstToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
        }

        private void ApplyReset(SelectionEventArgs e)
        {
            SecondToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
        }

        private void ApplyToggle(SelectionEventArgs e)
        {
            FirstToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
        }

        private void ApplyRefresh(SelectionEventArgs e)
        {
            SecondToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
        }
    }
}
