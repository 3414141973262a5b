namespace App.Views
{
  using System;
  using System.Linq;
  using System.Threading.Tasks;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Threading;
  
  /// <summary>
  ///   Interaction logic for PayloadPanel.xaml
  /// </summary>
  public sealed partial class PayloadPanel : UserControl
  {
    /// <summary>
    /// Field initializers run before the constructor. Each filter is built once, cached in a static
    /// field and reused by every later panel. First() throws if no record matches, and the cast
    /// leaves the profile null when the match is not an ActiveProfile.
    /// </summary>
    private ActiveProfile firstProfile = SettingsService.yqs().Where(StationFilters.FirstStationFilter ?? (StationFilters.FirstStationFilter = StationFilters.Instance.qcw)).First() as ActiveProfile;
    private ActiveProfile secondProfile = SettingsService.yqs().Where(StationFilters.SecondStationFilter ?? (StationFilters.SecondStationFilter = StationFilters.Instance.qcx)).First() as ActiveProfile;
    private ActiveProfile thirdProfile = SettingsService.yqs().Where(StationFilters.ThirdStationFilter ?? (StationFilters.ThirdStationFilter = StationFilters.Instance.qcy)).First() as ActiveProfile;
    
    private DispatcherTimer dispatcherTimer;

    public PayloadPanel()
    {
      this.InitializeComponent();
      this.Unloaded += (sender, e) => this.dispatcherTimer?.Stop();
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
      // Ticks arrive on the UI thread every 300 ms while the panel is loaded.
      if (this.dispatcherTimer == null)
      {
        this.dispatcherTimer = new DispatcherTimer()
        {
          Interval = TimeSpan.FromMilliseconds((double) 300)
        };
        this.dispatcherTimer.Tick += new EventHandler(this.OnTick);
      }
      this.dispatcherTimer.Start();
    }

    private async Task RefreshAsync()
    {
      await Task.Run(new Action(this.RefreshOnDispatcher));
    }

    private async void OnTick(object sender, EventArgs e)
    {
      await this.RefreshAsync();
    }

    private void RefreshOnDispatcher()
    {
      // Invoke blocks the pool thread until the boxes are written on the UI thread, the only
      // thread allowed to touch WPF controls.
      this.Dispatcher.Invoke((Action) (() => this.UpdateBoxes()));
    }

    private void UpdateBoxes()
    {
      LauncherApp.GetInstance().BindSetting(this.FirstBox, this.firstProfile, StringLookup.elq(1164415827));
      LauncherApp.GetInstance().BindSetting(this.SecondBox, this.secondProfile, StringLookup.elq(1164415853));
      LauncherApp.GetInstance().BindSetting(this.ThirdBox, this.thirdProfile, StringLookup.elq(1164415751));
    }

    [Serializable]
    private sealed partial class StationFilters
    {
      public static Func<SettingRecord, bool> FirstStationFilter;
      public static Func<SettingRecord, bool> SecondStationFilter;
      public static Func<SettingRecord, bool> ThirdStationFilter;
      public static readonly PayloadPanel.StationFilters Instance = new PayloadPanel.StationFilters();

      internal bool qcw(SettingRecord record) => record.Name == SettingKeys.PayloadStationOne;

      internal bool qcx(SettingRecord record) => record.Name == SettingKeys.PayloadStationTwo;

      internal bool qcy(SettingRecord record) => record.Name == SettingKeys.PayloadStationThree;
    }
  }
}
