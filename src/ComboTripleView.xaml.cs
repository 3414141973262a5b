/*
 * Keeps three combo boxes in step with the triple values of the shared ChannelViewModel. After
 * Loaded finds the model, SubscribeToViewModel attaches three change handlers and replays the
 * current values; each update sets a box's SelectedIndex from the event's Key. User selections go
 * the other way, with each Apply method turning index 0, 1 or 2 into the matching Select call.
 * Both directions are queued on the Dispatcher.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class ComboTripleView : UserControl
    {
        /// <summary>
        /// Null until Loaded receives a ChannelViewModel; the subscribe, apply and update methods
        /// all use it.
        /// </summary>
        private ChannelViewModel _viewModel;

        public ComboTripleView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loaded may run more than once. A lookup that is not a ChannelViewModel returns before
        /// anything is subscribed.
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
            Dispatcher.InvokeAsync(SubscribeToViewModel);
        }

        private void ViewModel_TripleFirstValueChanged(object sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateFirstComboBox(e));
        }

        private void ViewModel_TripleSecondValueChanged(object sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateSecondComboBox(e));
        }

        private void ViewModel_TripleThirdValueChanged(object sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateThirdComboBox(e));
        }

        private void FirstComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Dispatcher.InvokeAsync(ApplyFirstSelection);
        }

        private void SecondComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Dispatcher.InvokeAsync(ApplySecondSelection);
        }

        private void ThirdComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Dispatcher.InvokeAsync(ApplyThirdSelection);
        }

        /// <summary>
        /// Each -= before its += leaves one copy of the handler per event, since removing an
        /// unattached handler does nothing. Raising the events afterwards reaches every attached
        /// handler, not only this view's.
        /// </summary>
        private void SubscribeToViewModel()
        {
            _viewModel.TripleFirstValueChanged -= ViewModel_TripleFirstValueChanged;
            _viewModel.TripleSecondValueChanged -= ViewModel_TripleSecondValueChanged;
            _viewModel.TripleThirdValueChanged -= ViewModel_TripleThirdValueChanged;
            _viewModel.TripleFirstValueChanged += ViewModel_TripleFirstValueChanged;
            _viewModel.TripleSecondValueChanged += ViewModel_TripleSecondValueChanged;
            _viewModel.TripleThirdValueChanged += ViewModel_TripleThirdValueChanged;
            _viewModel.TripleFirstValueChanged?.Invoke(this, new SelectionEventArgs(_viewModel.TripleFirstValue));
            _viewModel.TripleSecondValueChanged?.Invoke(this, new SelectionEventArgs(_viewModel.TripleSecondValue));
            _viewModel.TripleThirdValueChanged?.Invoke(this, new SelectionEventArgs(_viewModel.TripleThirdValue));
        }

        /// <summary>
        /// Only indexes 0 to 2 reach the model, as Option1 to Option3. An index of -1 from a
        /// cleared box, or any higher index, is ignored.
        /// </summary>
        private void ApplyFirstSelection()
        {
            switch (FirstComboBox.SelectedIndex)
            {
                case 0:
                    _viewModel.SelectTripleFirstOption1();
                    break;
                case 1:
                    _viewModel.SelectTripleFirstOption2();
                    break;
                case 2:
                    _viewModel.SelectTripleFirstOption3();
                    break;
            }
        }

        private void ApplySecondSelection()
        {
            switch (SecondComboBox.SelectedIndex)
            {
                case 0:
                    _viewModel.SelectTripleSecondOption1();
                    break;
                case 1:
                    _viewModel.SelectTripleSecondOption2();
                    break;
                case 2:
                    _viewModel.SelectTripleSecondOption3();
                    break;
            }
        }

        /// <summary>
        /// The third box uses the same mapping: index 2 calls SelectTripleThirdOption3.
        /// </summary>
        private void ApplyThirdSelection()
        {
            switch (ThirdComboBox.SelectedIndex)
            {
                case 0:
                    _viewModel.SelectTripleThirdOption1();
                    break;
                case 1:
                    _viewModel.SelectTripleThirdOption2();
                    break;
                case 2:
                    _viewModel.SelectTripleThirdOption3();
                    break;
            }
        }

        /// <summary>
        /// Assigning a changed SelectedIndex raises SelectionChanged, so each model update
        /// round-trips through the matching Apply method and its Select call.
        /// </summary>
        private void UpdateFirstComboBox(SelectionEventArgs e)
        {
            FirstComboBox.SelectedIndex = e.Key;
        }

        private void UpdateSecondComboBox(SelectionEventArgs e)
        {
            SecondComboBox.SelectedIndex = e.Key;
        }

        private void UpdateThirdComboBox(SelectionEventArgs e)
        {
            // e.Key is used directly as a list index, so the model's key numbering must match the
            // item order in the third box.
            ThirdComboBox.SelectedIndex = e.Key;
        }
    }
}
