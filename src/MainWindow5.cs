/*
 * Settings window that shows a fixed set of setting records on toggles and buttons and keeps them
 * in step with SettingsService. On load it finds each record by its SettingKeys name, binds it to
 * its control through LauncherApp, and starts a half-second DispatcherTimer. Each tick reruns the
 * same lookups on a worker thread and rebinds on the UI thread. Clicks call the matching
 * SettingsService method, and each command binding raises the matching Click event, so shortcuts
 * take the same path as the mouse. Closing only hides the window, and nothing stops the timer.
 */
namespace App.Views;

using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;

public sealed partial class MainWindow5 : System.Windows.Window
{
    public MainWindow5()
    {
        InitializeComponent();
        // Needs the controls created by InitializeComponent, so it has to follow that call; it
        // sets initial focus on the first toggle.
        PrimaryToggle.Focus();
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Each lookup rereads yqs and takes the first ActiveProfile with that key. First throws
        // InvalidOperationException when there is none, so every key listed here must exist.
        ActiveProfile periodicWeather = SettingsService.yqs().Where((SettingRecord record) => record is ActiveProfile profile && profile.Name == SettingKeys.PeriodicWeather).First() as ActiveProfile;
        ActiveProfile positionConfirmation = SettingsService.yqs().Where((SettingRecord record) => record is ActiveProfile profile && profile.Name == SettingKeys.PositionConfirmation).First() as ActiveProfile;
        ActiveProfile parkingBrakeSafeMode = SettingsService.yqs().Where((SettingRecord record) => record is ActiveProfile profile && profile.Name == SettingKeys.ParkingBrakeSafeMode).First() as ActiveProfile;
        ActiveProfile departureFlightPlanSafeMode = SettingsService.yqs().Where((SettingRecord record) => record is ActiveProfile profile && profile.Name == SettingKeys.DepartureFlightPlanSafeMode).First() as ActiveProfile;
        ActiveProfile landingRateConfirmation = SettingsService.yqs().Where((SettingRecord record) => record is ActiveProfile profile && profile.Name == SettingKeys.LandingRateConfirmation).First() as ActiveProfile;
        ActiveProfile transponderSafeMode = SettingsService.yqs().Where((SettingRecord record) => record is ActiveProfile profile && profile.Name == SettingKeys.TransponderSafeMode).First() as ActiveProfile;
        ActiveProfile calloutConfirmation = SettingsService.yqs().Where((SettingRecord record) => record is ActiveProfile profile && profile.Name == SettingKeys.CalloutConfirmation).First() as ActiveProfile;
        ActiveProfile onGroundSafeMode = SettingsService.yqs().Where((SettingRecord record) => record is ActiveProfile profile && profile.Name == SettingKeys.OnGroundSafeMode).First() as ActiveProfile;
        // secondAction goes to a button rather than a toggle, but it is looked up the same way and
        // must exist too.
        ActiveProfile secondAction = SettingsService.yqs().Where((SettingRecord record) => record is ActiveProfile profile && profile.Name == SettingKeys.SecondAction).First() as ActiveProfile;
        ActiveProfile ppsSafeMode = SettingsService.yqs().Where((SettingRecord record) => record is ActiveProfile profile && profile.Name == SettingKeys.PpsSafeMode).First() as ActiveProfile;
        // Each control gets its record and a description text; the trailing false is passed here
        // and not in RefreshSettings, which calls BindSetting without it.
        LauncherApp.GetInstance().BindSetting(PrimaryToggle, periodicWeather, "Announce weather at periodic intervals", false);
        LauncherApp.GetInstance().BindSetting(SecondaryToggle, positionConfirmation, "Confirm disable of position announcement", false);
        LauncherApp.GetInstance().BindSetting(FifthToggle, parkingBrakeSafeMode, "Toggle safe mode for locked parking brake", false);
        LauncherApp.GetInstance().BindSetting(SixthToggle, departureFlightPlanSafeMode, "Toggle safe mode for departure flight plan", false);
        LauncherApp.GetInstance().BindSetting(ThirdToggle, landingRateConfirmation, "Confirm disable of landing rate announcement", false);
        LauncherApp.GetInstance().BindSetting(SeventhToggle, transponderSafeMode, "Toggle safe mode for on ground transponder settings", false);
        LauncherApp.GetInstance().BindSetting(FourthToggle, calloutConfirmation, "Confirm disable of callout announcement", false);
        LauncherApp.GetInstance().BindSetting(EighthToggle, onGroundSafeMode, "Toggle safe mode for on ground", false);
        LauncherApp.GetInstance().BindSetting(NinthToggle, ppsSafeMode, "Toggle safe mode for enable PPS when stopped", false);
        // SecondButton gets null in place of a description, both here and on every refresh.
        LauncherApp.GetInstance().BindSetting(SecondButton, secondAction, null);
        // The timer is created on the UI thread, so Tick runs there; with 500 ms it fires about
        // twice a second for as long as the process lives.
        DispatcherTimer dispatcherTimer = new DispatcherTimer
        {
            Interval = TimeSpan.FromMilliseconds(500.0)
        };
        // Tick does not wait for the previous refresh to finish, so a refresh slower than 500 ms
        // can still be running when the next one starts.
        dispatcherTimer.Tick += OnRefreshTimerTick;
        dispatcherTimer.Start();
    }

    private async Task RefreshAsync()
    {
        // Task.Run keeps the ten yqs lookups off the UI thread; RefreshSettings marshals back to
        // the dispatcher itself before touching any control.
        await Task.Run(RefreshSettings);
    }

    private void PrimaryToggle_Click(object sender, RoutedEventArgs e)
    {
        // Only the setting is flipped here; the toggle is rebound from the reread record on the
        // next refresh tick, within about 500 ms.
        SettingsService.TogglePeriodicWeather();
    }

    private void SecondaryToggle_Click(object sender, RoutedEventArgs e)
    {
        SettingsService.TogglePositionConfirmation();
    }

    private void ThirdToggle_Click(object sender, RoutedEventArgs e)
    {
        SettingsService.ToggleLandingRateConfirmation();
    }

    private void FourthToggle_Click(object sender, RoutedEventArgs e)
    {
        SettingsService.ToggleCalloutConfirmation();
    }

    private void FifthToggle_Click(object sender, RoutedEventArgs e)
    {
        SettingsService.ToggleParkingBrakeSafeMode();
    }

    private void SecondButton_Click(object sender, RoutedEventArgs e)
    {
        // SecondButton starts an action rather than flipping a flag, but its record is still
        // rebound on every tick.
        SettingsService.RunSecondAction();
    }

    private void SixthToggle_Click(object sender, RoutedEventArgs e)
    {
        SettingsService.ToggleDepartureFlightPlanSafeMode();
    }

    private void FirstButton_Click(object sender, RoutedEventArgs e)
    {
        // FirstButton is not bound to any record in OnLoaded or RefreshSettings, so this call is
        // its only tie to SettingsService.
        SettingsService.RunFirstAction();
    }

    private void SeventhToggle_Click(object sender, RoutedEventArgs e)
    {
        SettingsService.ToggleTransponderSafeMode();
    }

    private void EighthToggle_Click(object sender, RoutedEventArgs e)
    {
        SettingsService.ToggleOnGroundSafeMode();
    }

    private void NinthToggle_Click(object sender, RoutedEventArgs e)
    {
        SettingsService.TogglePpsSafeMode();
    }

    private void OnKeyDown(object sender, KeyEventArgs e)
    {
        // && binds tighter than ||, so this matches Alt+F4, which WPF reports as Key.System with
        // SystemKey F4, or a plain Escape with any modifiers.
        if (e.Key == Key.System && e.SystemKey == Key.F4 || e.Key == Key.Escape)
        {
            Hide();
        }
    }

    private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // Cancelling keeps the window object alive, so a later Show reuses it, along with its
        // bindings and its running timer.
        e.Cancel = true;
        Hide();
    }

    private void PrimaryToggleCommand_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        // Raising ClickEvent runs the same Click handler as a mouse click, so a keyboard shortcut
        // and a click share one path.
        PrimaryToggle.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
    }

    private void SecondaryToggleCommand_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        SecondaryToggle.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
    }

    private void ThirdToggleCommand_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        ThirdToggle.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
    }

    private void FourthToggleCommand_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        FourthToggle.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
    }

    private void FifthToggleCommand_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        FifthToggle.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
    }

    private void SecondButtonCommand_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        SecondButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
    }

    private void SixthToggleCommand_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        SixthToggle.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
    }

    private void SeventhToggleCommand_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        SeventhToggle.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
    }

    private void EighthToggleCommand_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        EighthToggle.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
    }

    private void NinthToggleCommand_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        NinthToggle.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
    }

    private void FirstButtonCommand_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        FirstButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
    }

    private void ShortcutsCommand_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        // A new ShortcutsWindow is made on every call and given this window's live
        // CommandBindings, so it lists whatever bindings are registered at that moment.
        ShortcutsWindow shortcutsWindow = new ShortcutsWindow(base.CommandBindings);
        shortcutsWindow.Show();
    }

    private async void OnRefreshTimerTick(object sender, EventArgs e)
    {
        // If RefreshSettings throws, for example when First finds no record for a key, the
        // exception surfaces through this async void handler on the dispatcher.
        await RefreshAsync();
    }

    private void RefreshSettings()
    {
        // These are the same ten lookups as in OnLoaded, run again on a worker thread each tick,
        // so every key must still exist on every refresh or First throws.
        ActiveProfile periodicWeather = SettingsService.yqs().Where((SettingRecord record) => record is ActiveProfile profile && profile.Name == SettingKeys.PeriodicWeather).First() as ActiveProfile;
        ActiveProfile positionConfirmation = SettingsService.yqs().Where((SettingRecord record) => record is ActiveProfile profile && profile.Name == SettingKeys.PositionConfirmation).First() as ActiveProfile;
        ActiveProfile parkingBrakeSafeMode = SettingsService.yqs().Where((SettingRecord record) => record is ActiveProfile profile && profile.Name == SettingKeys.ParkingBrakeSafeMode).First() as ActiveProfile;
        ActiveProfile departureFlightPlanSafeMode = SettingsService.yqs().Where((SettingRecord record) => record is ActiveProfile profile && profile.Name == SettingKeys.DepartureFlightPlanSafeMode).First() as ActiveProfile;
        ActiveProfile landingRateConfirmation = SettingsService.yqs().Where((SettingRecord record) => record is ActiveProfile profile && profile.Name == SettingKeys.LandingRateConfirmation).First() as ActiveProfile;
        ActiveProfile transponderSafeMode = SettingsService.yqs().Where((SettingRecord record) => record is ActiveProfile profile && profile.Name == SettingKeys.TransponderSafeMode).First() as ActiveProfile;
        ActiveProfile calloutConfirmation = SettingsService.yqs().Where((SettingRecord record) => record is ActiveProfile profile && profile.Name == SettingKeys.CalloutConfirmation).First() as ActiveProfile;
        ActiveProfile onGroundSafeMode = SettingsService.yqs().Where((SettingRecord record) => record is ActiveProfile profile && profile.Name == SettingKeys.OnGroundSafeMode).First() as ActiveProfile;
        ActiveProfile secondAction = SettingsService.yqs().Where((SettingRecord record) => record is ActiveProfile profile && profile.Name == SettingKeys.SecondAction).First() as ActiveProfile;
        ActiveProfile ppsSafeMode = SettingsService.yqs().Where((SettingRecord record) => record is ActiveProfile profile && profile.Name == SettingKeys.PpsSafeMode).First() as ActiveProfile;
        // Invoke is synchronous: the worker thread waits until all ten bindings are applied,
        // because the controls may only be touched on their own UI thread.
        base.Dispatcher.Invoke(delegate
        {
            LauncherApp.GetInstance().BindSetting(PrimaryToggle, periodicWeather, "Announce weather at periodic intervals");
            LauncherApp.GetInstance().BindSetting(SecondaryToggle, positionConfirmation, "Confirm disable of position announcement");
            LauncherApp.GetInstance().BindSetting(FifthToggle, parkingBrakeSafeMode, "Toggle safe mode for locked parking brake");
            LauncherApp.GetInstance().BindSetting(SixthToggle, departureFlightPlanSafeMode, "Toggle safe mode for departure flight plan");
            LauncherApp.GetInstance().BindSetting(ThirdToggle, landingRateConfirmation, "Confirm disable of landing rate announcement");
            LauncherApp.GetInstance().BindSetting(SeventhToggle, transponderSafeMode, "Toggle safe mode for on ground transponder settings");
            LauncherApp.GetInstance().BindSetting(FourthToggle, calloutConfirmation, "Confirm disable of callout announcement");
            LauncherApp.GetInstance().BindSetting(EighthToggle, onGroundSafeMode, "Toggle safe mode for on ground");
            LauncherApp.GetInstance().BindSetting(NinthToggle, ppsSafeMode, "Toggle safe mode for enable PPS when stopped");
            LauncherApp.GetInstance().BindSetting(SecondButton, secondAction, null);
        });
    }
}
