/*
 * Shows and drives the channel view model from ServiceLocator.GetAircraftData. On load it keeps
 * that model, subscribes to its jkk event and copies each event's Value into InputTextBox, while
 * the two buttons call zet and zex. Each of these steps is queued on the control's Dispatcher.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class ActionPanel : UserControl
    {
        /// <summary>
        /// Set only in Loaded, and the other methods dereference it without a check.
        /// </summary>
        private ChannelViewModel viewModel;

        public ActionPanel()
        {
            InitializeComponent();
        }

        private async void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // SubscribeToViewModel needs viewModel, so without a ChannelViewModel from
            // GetAircraftData nothing is subscribed.
            if (ServiceLocator.GetAircraftData() is ChannelViewModel model)
            {
                viewModel = model;
            }
            else
            {
                return;
            }
            base.Dispatcher.InvokeAsync(new Action(SubscribeToViewModel));
        }

        private async void ViewModel_DataChanged(object sender, SelectionEventArgs e)
        {
            base.Dispatcher.InvokeAsync(() => ApplyDataChange(e));
        }

        private void ActionButton_Click(object sender, RoutedEventArgs e)
        {
            base.Dispatcher.InvokeAsync(new Action(RunFirstAction));
        }

        private void SecondActionButton_Click(object sender, RoutedEventArgs e)
        {
            base.Dispatcher.InvokeAsync(new Action(RunSecondAction));
        }

        private void SubscribeToViewModel()
        {
            // Removing first keeps a single handler if Loaded fires again.
            viewModel.jkk -= new EventHandler<SelectionEventArgs>(ViewModel_DataChanged);
            viewModel.jkk += new EventHandler<SelectionEventArgs>(ViewModel_DataChanged);
            // Raises jkk at once with the current ygw, so the box is filled before any change, and
            // every subscriber gets this call.
            viewModel.jkk?.Invoke(this, new SelectionEventArgs(viewModel.ygw));
        }

        private void RunFirstAction()
        {
            viewModel.zet();
        }

        private void RunSecondAction()
        {
            viewModel.zex();
        }

        private void ApplyDataChange(SelectionEventArgs e)
        {
            InputTextBox.Text = e.Value;
        }
    }
}
