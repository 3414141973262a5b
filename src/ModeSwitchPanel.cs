/*
 * Keeps a mode toggle and the panel's visibility in step with two settings on the shared
 * ChannelViewModel and forwards user actions back to it. OnLoaded finds the view model, then
 * AttachViewModel subscribes to its change events and replays the current values so the UI starts
 * in sync. Incoming changes and button clicks are both marshalled through the dispatcher before
 * they touch controls or the view model.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views;

public sealed partial class ModeSwitchPanel : UserControl
{
    /// <summary>
    /// Assigned in OnLoaded only when ServiceLocator returns a ChannelViewModel; otherwise nothing
    /// is attached.
    /// </summary>
    private ChannelViewModel viewModel;

    public ModeSwitchPanel()
    {
        InitializeComponent();
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        if (ServiceLocator.GetAircraftData() is ChannelViewModel channelViewModel)
        {
            viewModel = channelViewModel;
        }
        else
        {
            return;
        }
        base.Dispatcher.InvokeAsync(AttachViewModel);
    }

    private void OnPanelSettingChanged(object sender, SelectionEventArgs e)
    {
        base.Dispatcher.InvokeAsync(delegate
        {
            // A value equal to this looked-up string hides the panel. Hidden keeps its layout
            // space, unlike Collapsed.
            if (e.Value == StringLookup.elq(1164365845))
            {
                Visibility = Visibility.Hidden;
            }
            else
            {
                Visibility = Visibility.Visible;
            }
        });
    }

    private void OnModeSettingChanged(object sender, SelectionEventArgs e)
    {
        base.Dispatcher.InvokeAsync(delegate
        {
            // The toggle is checked exactly when the mode value equals the same string SwitchMode
            // tests, so the two stay consistent.
            FirstToggle.IsChecked = e.Value == StringLookup.elq(1164372248);
        });
    }

    private void FirstToggle_Click(object sender, RoutedEventArgs e)
    {
        base.Dispatcher.InvokeAsync(SwitchMode);
    }

    private void SecondToggle_Click(object sender, RoutedEventArgs e)
    {
        base.Dispatcher.InvokeAsync(ToggleSecondary);
    }

    private void FirstActionButton_Click(object sender, RoutedEventArgs e)
    {
        base.Dispatcher.InvokeAsync(RunFirstAction);
    }

    private void SecondActionButton_Click(object sender, RoutedEventArgs e)
    {
        base.Dispatcher.InvokeAsync(RunSecondAction);
    }

    private void AttachViewModel()
    {
        // Removing before adding keeps a single subscription if Loaded fires again, and removing a
        // handler that is not attached does nothing.
        viewModel.ModeSettingChanged -= OnModeSettingChanged;
        viewModel.PanelSettingChanged -= OnPanelSettingChanged;
        viewModel.ModeSettingChanged += OnModeSettingChanged;
        viewModel.PanelSettingChanged += OnPanelSettingChanged;
        // These delegates are invoked from outside the view model, so every subscriber, not only
        // this panel, receives the replayed current values.
        viewModel.ModeSettingChanged?.Invoke(this, new SelectionEventArgs(viewModel.ModeSetting));
        viewModel.PanelSettingChanged?.Invoke(this, new SelectionEventArgs(viewModel.PanelSetting));
    }

    private void SwitchMode()
    {
        // If the current value matches the checked-state string, the mode is left; any other value
        // enters it.
        if (viewModel.ModeSetting.Value == StringLookup.elq(1164372248))
        {
            viewModel.LeaveMode();
        }
        else
        {
            viewModel.EnterMode();
        }
    }

    private void ToggleSecondary()
    {
        viewModel.ToggleSecondaryMode();
    }

    private void RunFirstAction()
    {
        viewModel.RunFirstAction();
    }

    private void RunSecondAction()
    {
        viewModel.RunSecondAction();
    }
}
