/*
 * Connects a panel's text box to a ChannelViewModel taken from ServiceLocator. On load, the panel
 * subscribes to the model's jkl event and raises it with ygx at once, so the box shows the current
 * value. Each later event writes its Value into inputBox on the dispatcher, and the two buttons
 * queue the model's zeu and zey on the dispatcher.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class PanelView : UserControl
    {
        private ChannelViewModel viewModel;

        public PanelView()
        {
            InitializeComponent();
        }

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            // viewModel is assigned only when GetAircraftData returns a ChannelViewModel; otherwise the window
            // subscribes to nothing.
            if (ServiceLocator.GetAircraftData() is ChannelViewModel f)
            {
                viewModel = f;
            }
            else
            {
                return;
            }
            await base.Dispatcher.InvokeAsync(delegate
            {
                // Removing before adding keeps a repeated Loaded event from attaching the handler
                // twice, which would write the text twice per event.
                viewModel.jkl -= OnSelectionChanged;
                viewModel.jkl += OnSelectionChanged;
                // Raising the event right after subscribing fills the text box from ygx without
                // waiting for the model to change.
                viewModel.jkl?.Invoke(this, new SelectionEventArgs(viewModel.ygx));
            });
        }

        private async void OnSelectionChanged(object sender, SelectionEventArgs e)
        {
            DispatchContext context = new DispatchContext { Owner = this, Args = e };
            // Going through Dispatcher lets events raised off the UI thread still update inputBox
            // on its own thread.
            await base.Dispatcher.InvokeAsync(context.ptt);
        }

        private void OnActionButtonClick(object sender, RoutedEventArgs e)
        {
            base.Dispatcher.InvokeAsync(delegate
            {
                viewModel.zeu();
            });
        }

        private void OnSecondaryButtonClick(object sender, RoutedEventArgs e)
        {
            base.Dispatcher.InvokeAsync(delegate
            {
                viewModel.zey();
            });
        }

        private sealed partial class DispatchContext
        {
            public PanelView Owner;

            public SelectionEventArgs Args;

            public void ptt()
            {
                Owner.inputBox.Text = Args.Value;
            }
        }
    }
}
