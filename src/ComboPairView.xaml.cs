/*
 * Keeps two combo boxes in step with the pair values of the shared ChannelViewModel. Model events
 * set each box's SelectedIndex from the event's Key. User selections go back through Apply methods
 * that call the model's Select method for index 0, 1 or 2. Both directions are queued on the
 * control's Dispatcher.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class ComboPairView : UserControl
    {
        /// <summary>
        /// Null until Loaded receives a ChannelViewModel; all handlers below use it.
        /// </summary>
        private ChannelViewModel _viewModel;

        public ComboPairView()
        {
            InitializeComponent();
        }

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

        private void ViewModel_PairFirstValueChanged(object sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateFirstComboBox(e));
        }

        private void ViewModel_PairSecondValueChanged(object sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateSecondComboBox(e));
        }

        private void FirstComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Dispatcher.InvokeAsync(ApplyFirstSelection);
        }

        private void SecondComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Dispatcher.InvokeAsync(ApplySecondSelection);
        }

        /// <summary>
        /// Detach-then-attach keeps one handler per event across repeated Loaded calls. The Invoke
        /// calls then push the current values to every attached handler, so the boxes start on the
        /// model's selection.
        /// </summary>
        private void SubscribeToViewModel()
        {
            _viewModel.PairFirstValueChanged -= ViewModel_PairFirstValueChanged;
            _viewModel.PairSecondValueChanged -= ViewModel_PairSecondValueChanged;
            _viewModel.PairFirstValueChanged += ViewModel_PairFirstValueChanged;
            _viewModel.PairSecondValueChanged += ViewModel_PairSecondValueChanged;
            _viewModel.PairFirstValueChanged?.Invoke(this, new SelectionEventArgs(_viewModel.PairFirstValue));
            _viewModel.PairSecondValueChanged?.Invoke(this, new SelectionEventArgs(_viewModel.PairSecondValue));
        }

        /// <summary>
        /// Index 0 maps to Option1, 1 to Option2 and 2 to Option3. Any other index, such as -1 for
        /// an empty selection, leaves the model unchanged.
        /// </summary>
        private void ApplyFirstSelection()
        {
            switch (FirstComboBox.SelectedIndex)
            {
                case 0:
                    _viewModel.SelectPairFirstOption1();
                    break;
                case 1:
                    _viewModel.SelectPairFirstOption2();
                    break;
                case 2:
                    _viewModel.SelectPairFirstOption3();
                    break;
            }
        }

        private void ApplySecondSelection()
        {
            switch (SecondComboBox.SelectedIndex)
            {
                case 0:
                    _viewModel.SelectPairSecondOption1();
                    break;
                case 1:
                    _viewModel.SelectPairSecondOption2();
                    break;
                case 2:
                    _viewModel.SelectPairSecondOption3();
                    break;
            }
        }

        /// <summary>
        /// Setting a different SelectedIndex raises SelectionChanged, so a model update also queues
        /// ApplyFirstSelection, which calls the Select method for the index just shown.
        /// </summary>
        private void UpdateFirstComboBox(SelectionEventArgs e)
        {
            FirstComboBox.SelectedIndex = e.Key;
        }

        private void UpdateSecondComboBox(SelectionEventArgs e)
        {
            SecondComboBox.SelectedIndex = e.Key;
        }
    }
}
