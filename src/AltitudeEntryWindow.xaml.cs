/*
 * Lets the user type an altitude and send it with Enter, and keeps three toggles bound to three
 * named setting records. On load it finds each record by name in SettingsService.yqs(), fills the
 * text box from MCP_Altitude, binds each toggle through LauncherApp.BindSetting, then starts a 300
 * ms DispatcherTimer. Each tick repeats the lookup on a thread-pool thread and marshals the
 * rebinding back to the UI thread. Closing only hides the window, so the same instance is shown
 * again. Command bindings raise the buttons' Click events, so shortcuts and clicks run the same
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Threading;

namespace App.Views;

/// <summary>
/// AltitudeEntryWindow.xaml 的交互逻辑
/// </summary>
public sealed partial class AltitudeEntryWindow : Window
{
    private ByteToBoolConverter byteToBoolConverter = new ByteToBoolConverter();

    public AltitudeEntryWindow()
    {
        InitializeComponent();
        // Focusing here lets typing start at once, and OnAltitudeGotKeyboardFocus selects the
        // existing value whenever the box gains focus.
        altitudeTextBox.Focus();
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Each lookup takes the first record whose Name matches. ToArray()[0] throws
        // IndexOutOfRangeException when none matches, and the as cast yields null if the record is
        // not an ActiveProfile.
        ActiveProfile primary = SettingsService.yqs().Where(MatchesPrimaryAltitude).ToArray()[0] as ActiveProfile;
        ActiveProfile secondary = SettingsService.yqs().Where(MatchesSecondaryAltitude).ToArray()[0] as ActiveProfile;
        ActiveProfile tertiary = SettingsService.yqs().Where(MatchesTertiaryAltitude).ToArray()[0] as ActiveProfile;
        // The box starts with the current MCP_Altitude value, not a stored entry.
        altitudeTextBox.Text = SimVariables.DisplayResources.MCP_Altitude.Value.ToString();
        LauncherApp.GetInstance().BindSetting(firstToggle, primary, StringLookup.elq(1164342217), false);
        LauncherApp.GetInstance().BindSetting(secondToggle, secondary, StringLookup.elq(1164329761), false);
        LauncherApp.GetInstance().BindSetting(thirdToggle, tertiary, StringLookup.elq(1164329704), false);
        // The timer starts only after the first binding, so each tick (about three a second) just
        // rebinds. Nothing shown stops it, so it keeps ticking while the window is hidden.
        DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(300) };
        timer.Tick += OnRefreshTick;
        timer.Start();
    }

    private async Task LoadLookupAsync()
    {
        // Task.Run moves the yqs() scans off the UI thread. LookupToggleRecords returns to the
        // dispatcher only for the binding step.
        await Task.Run(LookupToggleRecords);
    }

    private void OnApplyClick(object sender, RoutedEventArgs e)
    {
        SettingsService.yqx();
    }

    private void OnFirstToggleClick(object sender, RoutedEventArgs e)
    {
        SettingsService.yrc();
    }

    private void OnSecondToggleClick(object sender, RoutedEventArgs e)
    {
        SettingsService.yre();
    }

    private void OnThirdToggleClick(object sender, RoutedEventArgs e)
    {
        SettingsService.yra();
    }

    /// <summary>
    /// 输入框按键按下
    /// </summary>
    private void OnAltitudeKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Enter)
        {
            // Only Enter sends. The raw text goes to fqu unparsed, so any checking happens there.
            SettingsService.fqu(altitudeTextBox.Text);
        }
    }

    private void OnWindowKeyDown(object sender, KeyEventArgs e)
    {
        // Alt+F4 arrives as Key.System with SystemKey F4. Because && binds tighter than ||, either
        // Alt+F4 or Escape hides the window.
        if (e.Key == Key.System && e.SystemKey == Key.F4 || e.Key == Key.Escape)
        {
            Hide();
        }
    }

    /// <summary>
    /// 窗口关闭前
    /// </summary>
    private void OnClosing(object sender, CancelEventArgs e)
    {
        // Cancelling keeps the window object alive, so its timer and bindings survive, and Hide
        // makes it invisible instead.
        e.Cancel = true;
        Hide();
    }

    /// <summary>
    /// 输入框激活
    /// </summary>
    private void OnAltitudeGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
        // Selecting everything means typed digits replace the old altitude instead of appending to
        // it.
        altitudeTextBox.SelectAll();
    }

    private void OnFocusAltitudeExecuted(object sender, ExecutedRoutedEventArgs e)
    {
        Keyboard.Focus(altitudeTextBox);
    }

    private void OnApplyExecuted(object sender, ExecutedRoutedEventArgs e)
    {
        // Raising ClickEvent runs whatever Click handler the XAML wires to the button, exactly as
        // a mouse click would.
        applyButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
    }

    private void OnFirstToggleExecuted(object sender, ExecutedRoutedEventArgs e)
    {
        firstToggle.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
    }

    private void OnSecondToggleExecuted(object sender, ExecutedRoutedEventArgs e)
    {
        secondToggle.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
    }

    private void OnThirdToggleExecuted(object sender, ExecutedRoutedEventArgs e)
    {
        thirdToggle.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
    }

    /// <summary>
    /// 显示帮助指令
    /// </summary>
    private void OnShowShortcutsExecuted(object sender, ExecutedRoutedEventArgs e)
    {
        // The window's own CommandBindings are passed in, so the shortcut list reflects what this
        // window handles. Each execution opens a new instance.
        ShortcutsWindow shortcutsWindow = new ShortcutsWindow(CommandBindings);
        shortcutsWindow.Show();
    }

    private async void OnRefreshTick(object sender, EventArgs e)
    {
        await LoadLookupAsync();
    }

    private void LookupToggleRecords()
    {
        ActiveProfile primary = SettingsService.yqs().Where(MatchesPrimary).ToArray()[0] as ActiveProfile;
        ActiveProfile secondary = SettingsService.yqs().Where(MatchesSecondary).ToArray()[0] as ActiveProfile;
        ActiveProfile tertiary = SettingsService.yqs().Where(MatchesTertiary).ToArray()[0] as ActiveProfile;
        // The toggles belong to the UI thread, so the binding must run there. Invoke blocks this
        // worker until it is done.
        base.Dispatcher.Invoke(() => ApplyToggleRecords(primary, secondary, tertiary));
    }

    private static bool MatchesPrimaryAltitude(SettingRecord record)
    {
        return record.Name == SettingKeys.AltitudePrimary;
    }

    private static bool MatchesSecondaryAltitude(SettingRecord record)
    {
        return record.Name == SettingKeys.AltitudeSecondary;
    }

    private static bool MatchesTertiaryAltitude(SettingRecord record)
    {
        return record.Name == SettingKeys.AltitudeTertiary;
    }

    /// <summary>
    /// These only delegate to the *Altitude predicates, so the periodic refresh matches exactly the
    /// same record names as OnLoaded.
    /// </summary>
    private static bool MatchesPrimary(SettingRecord record)
    {
        return MatchesPrimaryAltitude(record);
    }

    private static bool MatchesSecondary(SettingRecord record)
    {
        return MatchesSecondaryAltitude(record);
    }

    private static bool MatchesTertiary(SettingRecord record)
    {
        return MatchesTertiaryAltitude(record);
    }

    /// <summary>
    /// Shows the three records on their toggles, as OnLoaded does.
    /// </summary>
    private void ApplyToggleRecords(ActiveProfile primary, ActiveProfile secondary, ActiveProfile tertiary)
    {
        LauncherApp.GetInstance().BindSetting(firstToggle, primary, StringLookup.elq(1164342217), false);
        LauncherApp.GetInstance().BindSetting(secondToggle, secondary, StringLookup.elq(1164329761), false);
        LauncherApp.GetInstance().BindSetting(thirdToggle, tertiary, StringLookup.elq(1164329704), false);
    }
}
