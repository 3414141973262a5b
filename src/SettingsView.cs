/*
 * Keeps two toggle buttons in step with settings items by polling every 300 ms, and turns clicks
 * on those buttons into SettingsService calls chosen by each item's current value. On Loaded a
 * DispatcherTimer is created once and started. Each tick runs LoadSettings on a thread-pool
 * thread, which looks items up by name in SettingsService.yqs and then passes back to the UI
 * thread to set IsChecked. Unloaded stops the timer, and a later Loaded restarts the same timer.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace App.Views
{
    /// <summary>
    /// Interaction logic for SettingsView.xaml
    /// </summary>
    public sealed partial class SettingsView : UserControl
    {
        private DispatcherTimer dispatcherTimer;

        public SettingsView()
        {
            InitializeComponent();
        }

        private async void Control_Loaded(object sender, RoutedEventArgs e)
        {
            // The null check wires up the timer and its handlers only once, so loading, unloading
            // and loading again does not stack duplicate Tick or Unloaded handlers.
            if (dispatcherTimer == null)
            {
                dispatcherTimer = new DispatcherTimer();
                dispatcherTimer.Tick += new EventHandler(Timer_Tick);
                dispatcherTimer.Interval = TimeSpan.FromMilliseconds(300);
                // Stopping on Unloaded halts polling while the control is off screen; the next
                // Loaded calls Start again on this same timer.
                Unloaded += (s, args) => dispatcherTimer.Stop();
            }
            dispatcherTimer.Start();
        }

        private async void Timer_Tick(object sender, EventArgs e)
        {
            await RefreshAsync();
        }

        private async Task RefreshAsync()
        {
            // LoadSettings runs on a thread-pool thread so the item lookups happen off the UI
            // thread.
            await Task.Run(LoadSettings);
        }

        private void EnableButton_Click(object sender, RoutedEventArgs e)
        {
            // The SettingsService call that runs depends on whether the named item's value equals
            // the comparison string, and the early return means only one call runs per click;
            // First throws if no item has that name.
            if ((SettingsService.yqs().First(i => i.Name == StringLookup.elq(1164366059)) as ActiveProfile).yit.Value == StringLookup.elq(1164365845))
            {
                SettingsService.frw();
                return;
            }

            SettingsService.frv();
        }

        private void DisableButton_Click(object sender, RoutedEventArgs e)
        {
            if ((SettingsService.yqs().First(i => i.Name == StringLookup.elq(1164366061)) as ActiveProfile).yit.Value == StringLookup.elq(1164365835))
            {
                SettingsService.fry();
                return;
            }

            SettingsService.frx();
        }

        private void LoadSettings()
        {
            var ItemOne = SettingsService.yqs().First(i => i.Name == StringLookup.elq(1164366059)) as ActiveProfile;


            var ItemTwo = SettingsService.yqs().First(i => i.Name == StringLookup.elq(1164366061)) as ActiveProfile;


            var ItemThree = SettingsService.yqs().First(i => i.Name == StringLookup.elq(1164366063)) as ActiveProfile;

            var ItemFour = SettingsService.yqs().First(i => i.Name == StringLookup.elq(1164366065)) as ActiveProfile;

            var ItemFive = SettingsService.yqs().First(i => i.Name == StringLookup.elq(1164366067)) as ActiveProfile;

            var ItemSix = SettingsService.yqs().First(i => i.Name == StringLookup.elq(1164366069)) as ActiveProfile;

            var ItemSeven = SettingsService.yqs().First(i => i.Name == StringLookup.elq(1164366071)) as ActiveProfile;

            var ItemEight = SettingsService.yqs().First(i => i.Name == StringLookup.elq(1164366073)) as ActiveProfile;

            void UpdateToggles()
            {
                // Each toggle is checked exactly when its item's value equals the same string that
                // its click handler tests.
                EnableButton.IsChecked = ItemOne.yit.Value == StringLookup.elq(1164365845);

                DisableButton.IsChecked = ItemTwo.yit.Value == StringLookup.elq(1164365835);
            }

            // WPF controls may only be changed on their owning thread, so the updates go through
            // the dispatcher; Invoke blocks the worker until they finish.
            Dispatcher.Invoke(UpdateToggles);
        }
    }
}
