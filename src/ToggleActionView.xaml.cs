/*
 * Connects two toggles and two buttons to a ChannelViewModel taken from
 * ServiceLocator.GetAircraftData() on load. The jam and jap callbacks set the toggles' checked
 * state, and each click is queued on the dispatcher and passed to a view-model method. Every
 * handler relies on the viewModel field that OnLoaded sets.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace App.Views;

public sealed partial class ToggleActionView : UserControl
{
    private ChannelViewModel viewModel;

    public ToggleActionView()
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
        viewModel.jam -= OnFirstStateChanged;
        viewModel.jap -= OnSecondStateChanged;
        viewModel.jam += OnFirstStateChanged;
        viewModel.jap += OnSecondStateChanged;
        // Replaying xxt and xxw sets both toggles straight away instead of on the next change.
        viewModel.jam?.Invoke(this, new SelectionEventArgs(viewModel.xxt));
        viewModel.jap?.Invoke(this, new SelectionEventArgs(viewModel.xxw));
    }

    private void HandleFirstToggle()
    {
        // Whether ywe or ywf is called depends on xxt in the view model, not on the toggle's own
        // IsChecked.
        if (viewModel.xxt.Value == StringLookup.elq(1164372248))
        {
            viewModel.ywe();
        }
        else
        {
            viewModel.ywf();
        }
    }

    private void HandleSecondToggle()
    {
        viewModel.ywb();
    }

    private void HandleFirstButton()
    {
        viewModel.ywg();
    }

    private void HandleSecondButton()
    {
        viewModel.ywh();
    }
}
