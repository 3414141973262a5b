/*
 * Binds seven toggle controls to fourteen channel values of a shared ChannelViewModel fetched from
 * ServiceLocator when the control loads. On load the view subscribes to every channel-changed
 * event, then raises each one with the model's current value so the toggles start in the model's
 * state. Model events and clicks are both queued on the control's Dispatcher. Events flow into the
 * UpdateChannel methods, which set a toggle's IsChecked by comparing the value with a looked-up
 * string. Clicks flow into the Toggle methods, which flip a channel in the model and read the
 * result back. None of this works until Loaded has stored the view model.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class ChannelToggleView : UserControl
    {
        /// <summary>
        /// Null until Loaded receives a ChannelViewModel from ServiceLocator; the subscribe, toggle
        /// and update paths all dereference it.
        /// </summary>
        private ChannelViewModel _viewModel;

        public ChannelToggleView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// WPF can raise Loaded more than once, for example when the control is removed and
        /// re-added, so everything it starts must be repeatable. A lookup that returns something
        /// other than a ChannelViewModel ends here with no subscriptions.
        /// </summary>
        private async void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (ServiceLocator.GetAircraftData() is ChannelViewModel viewModel)
            {
                _viewModel = viewModel;
            }
            else
            {
                return;
            }
            // Subscribing is queued on the UI dispatcher rather than run inside the Loaded call.
            Dispatcher.InvokeAsync(SubscribeToViewModel);
        }

        /// <summary>
        /// Every model-event handler only captures its args and queues the matching UpdateChannel
        /// call, so the toggle is changed on the control's dispatcher thread whichever thread
        /// raised the event.
        /// </summary>
        private void ViewModel_Channel1Changed(object sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateChannel1(e));
        }

        private void ViewModel_Channel4Changed(object sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateChannel4(e));
        }

        private void ViewModel_Channel3Changed(object sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateChannel3(e));
        }

        private void ViewModel_Channel6Changed(object sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateChannel6(e));
        }

        private void ViewModel_Channel2Changed(object sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateChannel2(e));
        }

        private void ViewModel_Channel5Changed(object sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateChannel5(e));
        }

        private void ViewModel_Channel7Changed(object sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateChannel7(e));
        }

        private void ViewModel_Channel10Changed(object sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateChannel10(e));
        }

        private void ViewModel_Channel9Changed(object sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateChannel9(e));
        }

        private void ViewModel_Channel12Changed(object sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateChannel12(e));
        }

        private void ViewModel_Channel8Changed(object sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateChannel8(e));
        }

        private void ViewModel_Channel11Changed(object sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateChannel11(e));
        }

        private void ViewModel_Channel13Changed(object sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateChannel13(e));
        }

        private void ViewModel_Channel14Changed(object sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateChannel14(e));
        }

        /// <summary>
        /// Clicks are queued too. Toggle numbers and channel numbers differ: toggles one to seven
        /// act on channels 1, 3, 2, 7, 9, 8 and 13, the first channel of each pair.
        /// </summary>
        private void ChannelOneToggle_Click(object sender, RoutedEventArgs e)
        {
            Dispatcher.InvokeAsync(ToggleChannelOne);
        }

        private void ChannelTwoToggle_Click(object sender, RoutedEventArgs e)
        {
            Dispatcher.InvokeAsync(ToggleChannelTwo);
        }

        private void ChannelThreeToggle_Click(object sender, RoutedEventArgs e)
        {
            Dispatcher.InvokeAsync(ToggleChannelThree);
        }

        private void ChannelFourToggle_Click(object sender, RoutedEventArgs e)
        {
            Dispatcher.InvokeAsync(ToggleChannelFour);
        }

        private void ChannelFiveToggle_Click(object sender, RoutedEventArgs e)
        {
            Dispatcher.InvokeAsync(ToggleChannelFive);
        }

        private void ChannelSixToggle_Click(object sender, RoutedEventArgs e)
        {
            Dispatcher.InvokeAsync(ToggleChannelSix);
        }

        private void ChannelSevenToggle_Click(object sender, RoutedEventArgs e)
        {
            Dispatcher.InvokeAsync(ToggleChannelSeven);
        }

        /// <summary>
        /// Each -= before its += keeps exactly one copy of this view's handler on every event when
        /// Loaded runs again, because removing a handler that is not attached does nothing.
        /// </summary>
        private void SubscribeToViewModel()
        {
            _viewModel.Channel1Changed -= ViewModel_Channel1Changed;
            _viewModel.Channel4Changed -= ViewModel_Channel4Changed;
            _viewModel.Channel3Changed -= ViewModel_Channel3Changed;
            _viewModel.Channel6Changed -= ViewModel_Channel6Changed;
            _viewModel.Channel2Changed -= ViewModel_Channel2Changed;
            _viewModel.Channel5Changed -= ViewModel_Channel5Changed;
            _viewModel.Channel7Changed -= ViewModel_Channel7Changed;
            _viewModel.Channel10Changed -= ViewModel_Channel10Changed;
            _viewModel.Channel9Changed -= ViewModel_Channel9Changed;
            _viewModel.Channel12Changed -= ViewModel_Channel12Changed;
            _viewModel.Channel8Changed -= ViewModel_Channel8Changed;
            _viewModel.Channel11Changed -= ViewModel_Channel11Changed;
            _viewModel.Channel13Changed -= ViewModel_Channel13Changed;
            _viewModel.Channel14Changed -= ViewModel_Channel14Changed;
            _viewModel.Channel1Changed += ViewModel_Channel1Changed;
            _viewModel.Channel4Changed += ViewModel_Channel4Changed;
            _viewModel.Channel3Changed += ViewModel_Channel3Changed;
            _viewModel.Channel6Changed += ViewModel_Channel6Changed;
            _viewModel.Channel2Changed += ViewModel_Channel2Changed;
            _viewModel.Channel5Changed += ViewModel_Channel5Changed;
            _viewModel.Channel7Changed += ViewModel_Channel7Changed;
            _viewModel.Channel10Changed += ViewModel_Channel10Changed;
            _viewModel.Channel9Changed += ViewModel_Channel9Changed;
            _viewModel.Channel12Changed += ViewModel_Channel12Changed;
            _viewModel.Channel8Changed += ViewModel_Channel8Changed;
            _viewModel.Channel11Changed += ViewModel_Channel11Changed;
            _viewModel.Channel13Changed += ViewModel_Channel13Changed;
            _viewModel.Channel14Changed += ViewModel_Channel14Changed;

            // Replaying the current values brings the toggles into line with the model at
            // start-up. Invoking a delegate runs all handlers on it, not only this view's. Each
            // pair is raised first-then-second, and the updates are queued in that order, so the
            // second channel sets the start state. For example, if Channel1 matches and Channel4
            // does not, toggle one ends up unchecked.
            _viewModel.Channel1Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Channel1));
            _viewModel.Channel4Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Channel4));
            _viewModel.Channel3Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Channel3));
            _viewModel.Channel6Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Channel6));
            _viewModel.Channel2Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Channel2));
            _viewModel.Channel5Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Channel5));
            _viewModel.Channel7Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Channel7));
            _viewModel.Channel10Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Channel10));
            _viewModel.Channel9Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Channel9));
            _viewModel.Channel12Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Channel12));
            _viewModel.Channel8Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Channel8));
            _viewModel.Channel11Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Channel11));
            _viewModel.Channel13Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Channel13));
            _viewModel.Channel14Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Channel14));
        }

        /// <summary>
        /// Flips channel 1 in the model, then sets the box from the value read back instead of from
        /// the click, so it shows the model's state. It is checked only when Channel1.Value equals
        /// the string StringLookup.elq returns for 1164365845.
        /// </summary>
        private void ToggleChannelOne()
        {
            _viewModel.ToggleChannel1();
            ChannelOneToggle.IsChecked = _viewModel.Channel1.Value == StringLookup.elq(1164365845);
        }

        /// <summary>
        /// Toggle two reads and writes channel 3, the same channel UpdateChannel3 maps onto
        /// ChannelTwoToggle.
        /// </summary>
        private void ToggleChannelTwo()
        {
            _viewModel.ToggleChannel3();
            ChannelTwoToggle.IsChecked = _viewModel.Channel3.Value == StringLookup.elq(1164365845);
        }

        /// <summary>
        /// Toggle three works on channel 2, matching UpdateChannel2 and UpdateChannel5.
        /// </summary>
        private void ToggleChannelThree()
        {
            _viewModel.ToggleChannel2();
            ChannelThreeToggle.IsChecked = _viewModel.Channel2.Value == StringLookup.elq(1164365845);
        }

        /// <summary>
        /// Toggle four works on channel 7; toggles five and six below use channels 9 and 8.
        /// </summary>
        private void ToggleChannelFour()
        {
            _viewModel.ToggleChannel7();
            ChannelFourToggle.IsChecked = _viewModel.Channel7.Value == StringLookup.elq(1164365845);
        }

        private void ToggleChannelFive()
        {
            _viewModel.ToggleChannel9();
            ChannelFiveToggle.IsChecked = _viewModel.Channel9.Value == StringLookup.elq(1164365845);
        }

        private void ToggleChannelSix()
        {
            _viewModel.ToggleChannel8();
            ChannelSixToggle.IsChecked = _viewModel.Channel8.Value == StringLookup.elq(1164365845);
        }

        /// <summary>
        /// Toggle seven uses channel 13 and a different lookup key, 1164364822, from the other six.
        /// UpdateChannel13 and UpdateChannel14 compare with that same key, so the click and event
        /// paths agree.
        /// </summary>
        private void ToggleChannelSeven()
        {
            _viewModel.ToggleChannel13();
            ChannelSevenToggle.IsChecked = _viewModel.Channel13.Value == StringLookup.elq(1164364822);
        }

        /// <summary>
        /// Each toggle follows two channels, in the pairs of the subscription order (1 and 4, 3 and
        /// 6, 2 and 5, 7 and 10, 9 and 12, 8 and 11, 13 and 14), and shows the one that came last.
        /// </summary>
        private void UpdateChannel1(SelectionEventArgs e)
        {
            // The comparison yields a plain true or false, so this never sets the indeterminate
            // null state.
            ChannelOneToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
        }

        private void UpdateChannel2(SelectionEventArgs e)
        {
            ChannelThreeToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
        }

        private void UpdateChannel3(SelectionEventArgs e)
        {
            ChannelTwoToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
        }

        private void UpdateChannel4(SelectionEventArgs e)
        {
            // Only the display changes here. Channel 1 keeps its value in the model, so the next
            // click on toggle one flips channel 1 regardless of what channel 4 showed.
            ChannelOneToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
        }

        private void UpdateChannel5(SelectionEventArgs e)
        {
            ChannelThreeToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
        }

        private void UpdateChannel6(SelectionEventArgs e)
        {
            ChannelTwoToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
        }

        private void UpdateChannel7(SelectionEventArgs e)
        {
            // Channels 7 and 10 both land on toggle four, the control that ToggleChannelFour
            // drives from channel 7.
            ChannelFourToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
        }

        private void UpdateChannel8(SelectionEventArgs e)
        {
            ChannelSixToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
        }

        private void UpdateChannel9(SelectionEventArgs e)
        {
            ChannelFiveToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
        }

        private void UpdateChannel10(SelectionEventArgs e)
        {
            ChannelFourToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
        }

        private void UpdateChannel11(SelectionEventArgs e)
        {
            ChannelSixToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
        }

        private void UpdateChannel12(SelectionEventArgs e)
        {
            ChannelFiveToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
        }

        private void UpdateChannel13(SelectionEventArgs e)
        {
            ChannelSevenToggle.IsChecked = e.Value == StringLookup.elq(1164364822);
        }

        private void UpdateChannel14(SelectionEventArgs e)
        {
            // Channel 14 shares toggle seven with channel 13, but a click only flips channel 13.
            ChannelSevenToggle.IsChecked = e.Value == StringLookup.elq(1164364822);
        }
    }
}
