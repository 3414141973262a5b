/*
 * Keeps a combo box and a label in step with the settings entry that SettingsService.yqs() holds
 * as an ActiveProfile with Marker TRAILING_EDGE. OnLoaded selects the combo item from that entry's
 * yit.Key and starts a timer. On each tick, the entry is looked up again on a worker thread, and
 * yit.Value is sent back to the UI thread for the label. Changing the combo selection passes the
 * entry's key and the new index to SettingsService.fqu. All three paths run the same lookup on
 * every call and never cache the entry.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace App.Views
{
    public sealed partial class AutopilotModePanel : UserControl
    {
        /// <summary>
        /// Cast to FSUIPC.PMDG_737_NGX_Control when passed as the first argument of
        /// SettingsService.fqu.
        /// </summary>
        private const int ModeControlEvent = 69890;

        /// <summary>
        /// Created once in OnLoaded, so repeated Loaded events reuse this timer and never attach a
        /// second Tick handler.
        /// </summary>
        private DispatcherTimer refreshTimer;

        public AutopilotModePanel()
        {
            InitializeComponent();
            // Stopping rather than discarding the timer lets a later OnLoaded restart the same
            // instance.
            Unloaded += (sender, e) => this.refreshTimer?.Stop();
        }

        /// <summary>
        /// An exception from the refresh, such as First finding no entry, is raised on the UI
        /// thread's dispatcher because this handler is async void.
        /// </summary>
        private async void OnRefreshTimerTick(object sender, EventArgs e)
        {
            await this.RefreshModeAsync();
        }

        private async Task RefreshModeAsync()
        {
            // Runs the settings scan on a thread-pool thread, so a slow lookup does not hold up
            // the UI every 300 ms.
            await Task.Run(this.RefreshModeLabel);
        }

        private void RefreshModeLabel()
        {
            // First throws InvalidOperationException if no ActiveProfile stands for this value.
            ActiveProfile profile = SettingsService.yqs().Where((setting) => setting is ActiveProfile entry && entry.Marker is FSUIPC.PMDG_FLAPS.TRAILING_EDGE).First() as ActiveProfile;
            // The label belongs to the UI thread and can't be set from the pool thread. Invoke
            // blocks the worker until the UI thread has written the value.
            Dispatcher.Invoke(() => { ModeLabel.Content = profile.yit.Value; });
        }

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            var profile = SettingsService.yqs().Where((setting) => setting is ActiveProfile entry && entry.Marker is FSUIPC.PMDG_FLAPS.TRAILING_EDGE).First() as ActiveProfile;
            // The key is cast to int and used directly as the item position in the combo box.
            ModeComboBox.SelectedIndex = (int)profile.yit.Key;
            // Ticks on the UI thread every 300 ms. One timer runs while loaded and stops on Unloaded.
            if (this.refreshTimer == null)
            {
                this.refreshTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(300) };
                this.refreshTimer.Tick += this.OnRefreshTimerTick;
            }
            this.refreshTimer.Start();
        }

        private void OnModeSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var profile = SettingsService.yqs().Where((setting) => setting is ActiveProfile entry && entry.Marker is FSUIPC.PMDG_FLAPS.TRAILING_EDGE).First() as ActiveProfile;
            // Sends the profile's current key and the newly chosen index together with true. The
            // stored entry itself is not changed here.
            SettingsService.fqu((FSUIPC.PMDG_737_NGX_Control)ModeControlEvent, (int)profile.yit.Key, ModeComboBox.SelectedIndex, true);
        }
    }
}
