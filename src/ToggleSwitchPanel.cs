/*
 * Shows or hides the whole panel and its two toggles according to four settings on the shared
 * ChannelViewModel, and flips two of those settings when a toggle is clicked. AttachViewModel
 * wires each setting's change delegate to one visibility handler and then replays all four current
 * values in order. Each handler queues its change on the dispatcher, so the view model can raise
 * these delegates from any thread while control properties change only on the UI thread. After a
 * toggle click, the toggle's checked state is read back from the setting rather than kept locally.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views;

public sealed partial class ToggleSwitchPanel : UserControl
{
    /// <summary>
    /// Assigned in OnLoaded, and only when ServiceLocator returns a ChannelViewModel.
    /// </summary>
    private ChannelViewModel viewModel;

    public ToggleSwitchPanel()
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

    private void OnPanelVisibilityChanged(object sender, SelectionEventArgs e)
    {
        base.Dispatcher.InvokeAsync(delegate
        {
            // When the primary setting equals this looked-up string the whole panel is hidden; any
            // other value shows it.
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

    private void OnSecondaryVisibilityChanged(object sender, SelectionEventArgs e)
    {
        base.Dispatcher.InvokeAsync(delegate
        {
            // Only SecondaryToggle reacts here. OnTogglesVisibilityChanged also sets it, so
            // whichever handler runs last decides.
            if (e.Value == StringLookup.elq(1164365845))
            {
                SecondaryToggle.Visibility = Visibility.Hidden;
            }
            else
            {
                SecondaryToggle.Visibility = Visibility.Visible;
            }
        });
    }

    private void PrimaryToggle_Click(object sender, RoutedEventArgs e)
    {
        base.Dispatcher.InvokeAsync(TogglePrimary);
    }

    private void OnPrimaryVisibilityChanged(object sender, SelectionEventArgs e)
    {
        base.Dispatcher.InvokeAsync(delegate
        {
            // PrimaryToggle is also set by OnTogglesVisibilityChanged, so two settings compete for
            // this control.
            if (e.Value == StringLookup.elq(1164365845))
            {
                PrimaryToggle.Visibility = Visibility.Hidden;
            }
            else
            {
                PrimaryToggle.Visibility = Visibility.Visible;
            }
        });
    }

    private void SecondaryToggle_Click(object sender, RoutedEventArgs e)
    {
        base.Dispatcher.InvokeAsync(ToggleSecondary);
    }

    private void OnTogglesVisibilityChanged(object sender, SelectionEventArgs e)
    {
        base.Dispatcher.InvokeAsync(delegate
        {
            if (e.Value == StringLookup.elq(1164365845))
            {
                // Both toggles change together, overriding whatever the second and third settings
                // last set for them.
                SecondaryToggle.Visibility = Visibility.Hidden;
                PrimaryToggle.Visibility = Visibility.Hidden;
            }
            else
            {
                SecondaryToggle.Visibility = Visibility.Visible;
                PrimaryToggle.Visibility = Visibility.Visible;
            }
        });
    }

    private void AttachViewModel()
    {
        // Each delegate is removed before being added so a repeated Loaded leaves one subscription
        // per handler.
        viewModel.PrimarySettingChanged -= OnPanelVisibilityChanged;
        viewModel.SecondarySettingChanged -= OnSecondaryVisibilityChanged;
        viewModel.PrimarySettingChanged += OnPanelVisibilityChanged;
        viewModel.SecondarySettingChanged += OnSecondaryVisibilityChanged;
        viewModel.ThirdSettingChanged -= OnPrimaryVisibilityChanged;
        viewModel.FourthSettingChanged -= OnTogglesVisibilityChanged;
        viewModel.ThirdSettingChanged += OnPrimaryVisibilityChanged;
        viewModel.FourthSettingChanged += OnTogglesVisibilityChanged;
        // Replay order matters: the fourth setting is raised last, so its queued update runs after
        // the others. For example, if the third value shows PrimaryToggle but the fourth matches
        // the hide string, both toggles end up hidden.
        viewModel.PrimarySettingChanged?.Invoke(this, new SelectionEventArgs(viewModel.PrimarySetting));
        viewModel.SecondarySettingChanged?.Invoke(this, new SelectionEventArgs(viewModel.SecondarySetting));
        viewModel.ThirdSettingChanged?.Invoke(this, new SelectionEventArgs(viewModel.ThirdSetting));
        viewModel.FourthSettingChanged?.Invoke(this, new SelectionEventArgs(viewModel.FourthSetting));
    }

    private void TogglePrimary()
    {
        viewModel.TogglePrimarySetting();
        // IsChecked follows the setting after the toggle: checked when PrimarySetting now equals
        // the same looked-up string that hides the whole panel through PrimarySettingChanged.
        PrimaryToggle.IsChecked = viewModel.PrimarySetting.Value == StringLookup.elq(1164365845);
    }

    private void ToggleSecondary()
    {
        viewModel.ToggleSecondarySetting();
        // The secondary toggle is checked when its setting equals the string that hides
        // SecondaryToggle through OnSecondaryVisibilityChanged.
        SecondaryToggle.IsChecked = viewModel.SecondarySetting.Value == StringLookup.elq(1164365845);
    }
}
