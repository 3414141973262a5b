/*
 * Connects two toggles and two buttons to a ChannelViewModel taken from
 * ServiceLocator.GetAircraftData() when the control loads. Two view-model callbacks set the
 * toggles' checked state, and each click is queued on the dispatcher and passed to a view-model
 * method. Every handler relies on the viewModel field that OnLoaded sets.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace App.Views;

public sealed partial class ActionPanelView : UserControl
{
    private ChannelViewModel viewModel;

    public ActionPanelView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Stops when the result is not a ChannelViewModel; otherwise attachment is queued and runs
    /// after this handler returns.
    /// </summary>
    private async void OnLoaded(object n, RoutedEventArgs p)
    {
        ChannelViewModel value = ServiceLocator.GetAircraftData() as ChannelViewModel;
        if (value != null)
        {
            viewModel = value;
        }
        else
        {
            return;
        }
        Dispatcher.InvokeAsync(AttachViewModel);
    }

    private void OnSecondStateChanged(object n, SelectionEventArgs p)
    {
        Dispatcher.InvokeAsync(delegate
        {
            SecondToggle.IsChecked = p.Value == StringLookup.elq(1164372248);
        });
    }

    private void OnFirstStateChanged(object n, SelectionEventArgs p)
    {
        Dispatcher.InvokeAsync(delegate
        {
            FirstToggle.IsChecked = p.Value == StringLookup.elq(1164372248);
        });
    }

    private void OnFirstToggleClick(object n, RoutedEventArgs p)
    {
        Dispatcher.InvokeAsync(HandleFirstToggle);
    }

    private void OnSecondToggleClick(object n, RoutedEventArgs p)
    {
        Dispatcher.InvokeAsync(HandleSecondToggle);
    }

    private void OnFirstButtonClick(object n, RoutedEventArgs p)
    {
        Dispatcher.InvokeAsync(HandleFirstButton);
    }

    private void OnSecondButtonClick(object n, RoutedEventArgs p)
    {
        Dispatcher.InvokeAsync(HandleSecondButton);
    }

    private void AttachViewModel()
    {
        // Removing the handlers before adding them keeps a repeated load against the same view
        // model from subscribing this view twice.
        viewModel.jkq -= OnFirstStateChanged;
        viewModel.jkw -= OnSecondStateChanged;
        viewModel.jkq += OnFirstStateChanged;
        viewModel.jkw += OnSecondStateChanged;
        // Replaying yhc and yhi sets both toggles straight away instead of on the next change.
        viewModel.jkq?.Invoke(this, new SelectionEventArgs(viewModel.yhc));
        viewModel.jkw?.Invoke(this, new SelectionEventArgs(viewModel.yhi));
    }

    private void HandleFirstToggle()
    {
        // Whether zfj or zfl is called depends on yhc in the view model, not on the toggle's own
        // IsChecked.
        if (viewModel.yhc.Value == StringLookup.elq(1164372248))
        {
            viewModel.zfj();
        }
        else
        {
            viewModel.zfl();
        }
    }

    private void HandleSecondToggle()
    {
        viewModel.zfh();
    }

    private void HandleFirstButton()
    {
        viewModel.zfn();
    }

    private void HandleSecondButton()
    {
        viewModel.zfo();
    }
}
