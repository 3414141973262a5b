/*
 * Mirrors four view-model events onto three toggle buttons and sends toggle clicks back as
 * view-model commands. On load it takes the view model from ServiceLocator.GetAircraftData, then
 * subscribes on the dispatcher and replays the current values so the toggles start in sync. Every
 * handler posts its work through Dispatcher.InvokeAsync, so events raised off the UI thread still
 * update the buttons on it. The first toggle is driven by both jky and jlb.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Threading;

namespace App.Views;

/// <summary>
/// Interaction logic for ModeTogglePanel.xaml
/// </summary>
public sealed partial class ModeTogglePanel : UserControl
{
    private ChannelViewModel viewModel;

    public ModeTogglePanel()
    {
        InitializeComponent();
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        ChannelViewModel model = ServiceLocator.GetAircraftData() as ChannelViewModel;
        // If GetAircraftData() returns something other than a ChannelViewModel, nothing is
        // subscribed.
        if (model != null)
        {
            viewModel = model;
        }
        else
        {
            return;
        }
        // Subscription is queued, not awaited, so it runs after the current Loaded handling
        // finishes.
        base.Dispatcher.InvokeAsync(SubscribeViewModel);
    }

    private void OnViewModelStatusChanged(object sender, SelectionEventArgs e)
    {
        // The event may come from any thread. Posting the update keeps every change to IsChecked
        // on the dispatcher thread.
        base.Dispatcher.InvokeAsync(() => ApplyStatusChange(e));
    }

    private void OnViewModelFlagChanged(object sender, SelectionEventArgs e)
    {
        base.Dispatcher.InvokeAsync(() => ApplyFlagChange(e));
    }

    public void OnViewModelToggleChanged(object sender, SelectionEventArgs e)
    {
        base.Dispatcher.InvokeAsync(() => ApplyToggleChange(e));
    }

    private void OnViewModelAltitudeChanged(object sender, SelectionEventArgs e)
    {
        base.Dispatcher.InvokeAsync(() => ApplyAltitudeChange(e));
    }

    private void OnFirstToggleClick(object sender, RoutedEventArgs e)
    {
        // The click only queues the command. The toggle's state is overwritten only when the view
        // model next raises one of the subscribed events.
        base.Dispatcher.InvokeAsync(InvokeFirstCommand);
    }

    private void OnSecondToggleClick(object sender, RoutedEventArgs e)
    {
        base.Dispatcher.InvokeAsync(InvokeSecondCommand);
    }

    private void OnThirdToggleClick(object sender, RoutedEventArgs e)
    {
        base.Dispatcher.InvokeAsync(InvokeThirdCommand);
    }

    private void SubscribeViewModel()
    {
        // Removing each handler before adding it leaves exactly one subscription per handler, even
        // when Loaded fires again after the control is re-added.
        viewModel.jky -= OnViewModelStatusChanged;
        viewModel.jkz -= OnViewModelToggleChanged;
        viewModel.jla -= OnViewModelAltitudeChanged;
        viewModel.jlb -= OnViewModelFlagChanged;
        viewModel.jky += OnViewModelStatusChanged;

        viewModel.jkz += OnViewModelToggleChanged;

        viewModel.jla += OnViewModelAltitudeChanged;

        viewModel.jlb += OnViewModelFlagChanged;
        // Pushing the current yhk–yhn values through the just-attached handlers shows them on the
        // toggles at once. Any other subscribers are notified as well.
        viewModel.jky?.Invoke(this, new SelectionEventArgs(viewModel.yhk));
        viewModel.jkz?.Invoke(this, new SelectionEventArgs(viewModel.yhl));
        viewModel.jla?.Invoke(this, new SelectionEventArgs(viewModel.yhm));
        viewModel.jlb?.Invoke(this, new SelectionEventArgs(viewModel.yhn));
    }

    private void InvokeFirstCommand()
    {
        viewModel.zfr();
    }

    private void InvokeSecondCommand()
    {
        viewModel.zfs();
    }

    private void InvokeThirdCommand()
    {
        viewModel.zft();
    }

    /// <summary>
    /// The first toggle follows both the status (yhk) and the flag (yhn), whichever came last.
    /// </summary>
    private void ApplyStatusChange(SelectionEventArgs e)
    {
        // String == compares by value and handles null. A value equal to the lookup string checks
        // the toggle, and any other value, including null, unchecks it.
        firstToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
    }

    private void ApplyFlagChange(SelectionEventArgs e)
    {
        firstToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
    }

    private void ApplyToggleChange(SelectionEventArgs e)
    {
        secondToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
    }

    private void ApplyAltitudeChange(SelectionEventArgs e)
    {
        thirdToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
    }
}
