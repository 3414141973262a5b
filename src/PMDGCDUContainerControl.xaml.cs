/*
 * Shows a value from a settings record as fuel text and refreshes it every 300 ms while the panel
 * is loaded. Three settings records are looked up by name once, when the panel is built;
 * boundSetting and toggleSetting use the same key, so both hold the same first match. On each
 * timer tick a thread-pool task goes back through Dispatcher.Invoke to UpdateDisplay, which
 * rewrites the text box and binds the toggle and unit box again. The timer is created on the first
 * load, started again on each later load and stopped on unload.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace App.Views
{
    /// <summary>
    /// Interaction logic for PMDGCDUContainerControl.xaml
    /// </summary>
    public sealed partial class StatusPanel
    {
        /// <summary>
        /// First throws if no record has the name, and the as cast yields null for a record of
        /// another type; the ! uses in UpdateDisplay and the click handler expect neither to
        /// happen.
        /// </summary>
        private readonly ActiveProfile? displaySetting =
            SettingsService.yqs().Where(IsDisplaySetting).First() as ActiveProfile;

        private readonly ActiveProfile? boundSetting =
            SettingsService.yqs().Where(IsBoundSetting).First() as ActiveProfile;

        private readonly ActiveProfile? toggleSetting =
            SettingsService.yqs().Where(IsToggleSetting).First() as ActiveProfile;

        public StatusPanel()
        {
            InitializeComponent();
            Unloaded += OnUnloaded;
        }

        private DispatcherTimer? timer;

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            timer?.Stop();
        }

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Creating the timer only once keeps a repeated load from attaching a second Tick
            // handler.
            if (timer == null)
            {
                timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(300) };
                timer.Tick += OnTimerTick;
            }
            timer.Start();
        }

        private async Task RefreshAsync()
        {
            await Task.Run(RefreshOnDispatcher);
        }

        private async void OnTimerTick(object? sender, EventArgs e)
        {
            await RefreshAsync();
        }

        private void RefreshOnDispatcher()
        {
            Dispatcher.Invoke(UpdateDisplay);
        }

        private void UpdateDisplay()
        {
            FuelTextBox.Text = $@"{displaySetting!.zhg()} pt";

            LauncherApp.GetInstance().BindSetting(FuelToggle, boundSetting, "Value", false);
            LauncherApp.GetInstance().BindSetting(UnitTextBox, boundSetting, "Value");
        }

        private void OnFuelToggleClick(object sender, RoutedEventArgs e)
        {
            // The click branches on the toggle record's current value: exactly "On" runs one
            // SettingsService call and returns, and any other value runs the other.
            if (toggleSetting!.yit.Value == "On")
            {
                SettingsService.fsa();
                return;
            }

            SettingsService.frz();
        }

        /// <summary>
        /// The fuel text, and the toggle's record, which the toggle, the unit box and the click share.
        /// </summary>
        private static bool IsDisplaySetting(SettingRecord record) => record.Name == SettingKeys.FuelValue;

        private static bool IsBoundSetting(SettingRecord record) => record.Name == SettingKeys.FuelToggle;

        private static bool IsToggleSetting(SettingRecord record) => record.Name == SettingKeys.FuelToggle;
    }
}
