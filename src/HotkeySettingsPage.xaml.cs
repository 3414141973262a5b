namespace App.Views;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

public sealed partial class HotkeySettingsPage : UserControl
{
  #region Settings
  //------------------------------------------------------------------------------------------
  // settings shown by the controls, looked up once
  //------------------------------------------------------------------------------------------
  private ActiveProfile PrimaryKeySetting = SettingsService.yqs().First(le => le is ActiveProfile {Name: SettingKeys.PrimaryKey}) as ActiveProfile;
  /// <summary>
  /// Field initializers run in declaration order before the constructor body, once per page. First
  /// throws if nothing matches, so a missing entry stops the page from being created. These two
  /// patterns only match an ActiveProfile with the given Name.
  /// </summary>
  private ActiveProfile SecondaryKeySetting = SettingsService.yqs().First(le => le is ActiveProfile {Name: SettingKeys.SecondaryKey}) as ActiveProfile;
  /// <summary>
  /// The other lookups match on the type of Marker. The le?. skips null entries, and as yields
  /// null when the match is not an ActiveProfile. Each field calls yqs() and scans again.
  /// </summary>
  private ActiveProfile ActionASetting = SettingsService.yqs().First(le => le?.Marker is HotkeyMarkers.ActionA) as ActiveProfile;
  private ActiveProfile ActionBSetting = SettingsService.yqs().First(le => le?.Marker is HotkeyMarkers.ActionB) as ActiveProfile;
  private ActiveProfile ActionCSetting = SettingsService.yqs().First(le => le?.Marker is HotkeyMarkers.ActionC) as ActiveProfile;
  private ActiveProfile ActionDSetting = SettingsService.yqs().First(le => le?.Marker is HotkeyMarkers.ActionD) as ActiveProfile;
  private ActiveProfile ActionESetting = SettingsService.yqs().First(le => le?.Marker is HotkeyMarkers.ActionE) as ActiveProfile;
  private ActiveProfile ActionFSetting = SettingsService.yqs().First(le => le?.Marker is HotkeyMarkers.ActionF) as ActiveProfile;
  private ActiveProfile ResetSetting = SettingsService.yqs().First(le => le?.Marker is HotkeyMarkers.Reset) as ActiveProfile;
  private ActiveProfile ActionGSetting = SettingsService.yqs().First(le => le?.Marker is HotkeyMarkers.ActionG) as ActiveProfile;
  private ActiveProfile ActionHSetting = SettingsService.yqs().First(le => le?.Marker is HotkeyMarkers.ActionH) as ActiveProfile;
  private ActiveProfile ActionISetting = SettingsService.yqs().First(le => le?.Marker is HotkeyMarkers.ActionI) as ActiveProfile;
  #endregion // Settings

  #region Constructor
  //------------------------------------------------------------------------------------------
  // main constructor
  //------------------------------------------------------------------------------------------

  public HotkeySettingsPage()
  {
    this.InitializeComponent();
    this.Unloaded += (n, p) => this.refreshTimer?.Stop();
  } // HotkeySettingsPage()
  #endregion // Constructor

  #region Helpers
  //------------------------------------------------------------------------------------------
  // loading the form
  //------------------------------------------------------------------------------------------
  private DispatcherTimer? refreshTimer;

  private async void StartTimer(object? n, RoutedEventArgs p)
  {
    if (this.refreshTimer != null)
    {
      this.refreshTimer.Start();
      return;
    }
    // start our dispatcher timer - on each tick, we'll update the main controls
    DispatcherTimer r = new()
    {
      Interval = TimeSpan.FromMilliseconds(500)
    };
    // Loaded can fire more than once; the first load creates the timer and later loads restart it.
    // One timer ticks every 500 ms on the UI thread, so it refreshes twice a second.
    r.Tick += this.ReloadControls;
    this.refreshTimer = r;
    r.Start();
  } // StartTimer()

  //------------------------------------------------------------------------------------------
  // On each tick of the dispatcher timer, we reset all controls on the form to their states
  //------------------------------------------------------------------------------------------
  private async void ReloadControls(object? n, EventArgs p)
  {
    await this.ApplyInBackground();
  } // ReloadControls()

  //------------------------------------------------------------------------------------------
  // Runs the refresh off the UI thread
  //------------------------------------------------------------------------------------------
  private async Task ApplyInBackground()
  {
    // The pool thread only waits inside Dispatcher.Invoke. The controls are still updated on the
    // UI thread, the only thread allowed to touch them.
    await Task.Run(this.RefreshOnUiThread);
  } // ApplyInBackground()

  //------------------------------------------------------------------------------------------
  // Hands the refresh back to the UI thread
  //------------------------------------------------------------------------------------------
  private void RefreshOnUiThread()
  {
    // Invoke is synchronous, so the task completes only after UpdateControls finishes. Any
    // exception it throws surfaces at the await in ReloadControls.
    this.Dispatcher.Invoke(this.UpdateControls);
  } // RefreshOnUiThread()

  //------------------------------------------------------------------------------------------
  // To be run on the UI thread, to reset the form's controls
  //------------------------------------------------------------------------------------------
  private void UpdateControls()
  {
    // combo boxes first
    this.PrimaryKeyCombo.SelectedIndex = (int) this.PrimaryKeySetting.yit.Key;
    // Each stored Key is used directly as the item index, 0 to 2 for the three items. Changing
    // SelectedIndex raises SelectionChanged, which writes the index back through fsw or fsx.
    this.SecondaryKeyCombo.SelectedIndex = (int) this.SecondaryKeySetting.yit.Key;

    // then the toggle buttons and the reset button
    LauncherApp.GetInstance().BindSetting(this.ToggleActionA, this.ActionASetting, null, false);
    LauncherApp.GetInstance().BindSetting(this.ToggleActionB, this.ActionBSetting, null, false);

    LauncherApp.GetInstance().BindSetting(this.ToggleActionC, this.ActionCSetting, null, false);
    LauncherApp.GetInstance().BindSetting(this.ToggleActionD, this.ActionDSetting, null, false);

    LauncherApp.GetInstance().BindSetting(this.ToggleActionE, this.ActionESetting, null, false);
    LauncherApp.GetInstance().BindSetting(this.ToggleActionF, this.ActionFSetting, null, false);

    // Unlike the toggle calls, this one passes no trailing false.
    LauncherApp.GetInstance().BindSetting(this.ResetButton, this.ResetSetting, null);

    LauncherApp.GetInstance().BindSetting(this.ToggleActionG, this.ActionGSetting, null, false);
    LauncherApp.GetInstance().BindSetting(this.ToggleActionH, this.ActionHSetting, null, false);
    LauncherApp.GetInstance().BindSetting(this.ToggleActionI, this.ActionISetting, null, false);
  } // UpdateControls()

  //------------------------------------------------------------------------------------------
  // Stores the primary key selection
  //------------------------------------------------------------------------------------------
  private void PrimaryKeyChanged(object n, SelectionChangedEventArgs p)
  {
    // Runs for user choices and for refreshes from UpdateControls. SelectedIndex is -1 when
    // nothing is selected, and that value is passed on unchanged.
    SettingsService.fsw(this.PrimaryKeyCombo.SelectedIndex);
  } // PrimaryKeyChanged()

  //------------------------------------------------------------------------------------------
  // Stores the secondary key selection
  //------------------------------------------------------------------------------------------
  private void SecondaryKeyChanged(object n, SelectionChangedEventArgs p)
  {
    SettingsService.fsx(this.SecondaryKeyCombo.SelectedIndex);
  } // SecondaryKeyChanged()

  //------------------------------------------------------------------------------------------
  // Toggle button handlers, each switching its setting
  //------------------------------------------------------------------------------------------
  private void ToggleActionAClick(object n, RoutedEventArgs p)
  {
    // The ToggleButton has already flipped IsChecked when Click runs. The handler ignores that
    // value and only calls ful.
    SettingsService.ful();
  } // ToggleActionAClick()

  private void ToggleActionBClick(object n, RoutedEventArgs p)
  {
    SettingsService.fum();
  } // ToggleActionBClick()

  private void ToggleActionCClick(object n, RoutedEventArgs p)
  {
    SettingsService.fun();
  } // ToggleActionCClick()

  private void ToggleActionDClick(object n, RoutedEventArgs p)
  {
    SettingsService.fuo();
  } // ToggleActionDClick()

  private void ToggleActionEClick(object n, RoutedEventArgs p)
  {
    SettingsService.fup();
  } // ToggleActionEClick()

  private void ToggleActionFClick(object n, RoutedEventArgs p)
  {
    SettingsService.fuu();
  } // ToggleActionFClick()

  private void ToggleActionGClick(object n, RoutedEventArgs p)
  {
    SettingsService.fuv();
  } // ToggleActionGClick()

  private void ToggleActionHClick(object n, RoutedEventArgs p)
  {
    SettingsService.fuw();
  } // ToggleActionHClick()

  private void ToggleActionIClick(object n, RoutedEventArgs p)
  {
    SettingsService.fux();
  } // ToggleActionIClick()

  //------------------------------------------------------------------------------------------
  // Reset button handler
  //------------------------------------------------------------------------------------------
  private void ResetButtonClick(object n, RoutedEventArgs p)
  {
    SettingsService.fuq();
  } // ResetButtonClick()
  #endregion // Helpers
} // HotkeySettingsPage class
