/*
 * Keeps InputBox refreshed from the active profile: once the control loads, a 300 ms
 * DispatcherTimer calls BindSetting on every tick, and unloading stops the timer until the next
 * load restarts it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using Microsoft.EntityFrameworkCore;

namespace App.Views
{
    /// <summary>
    /// Interaction logic for CopyView.xaml
    /// </summary>
    public sealed partial class CopyView : UserControl
    {
        /// <summary>
        /// Resolved once, at construction; First throws InvalidOperationException if the settings
        /// hold no ActiveProfile.
        /// </summary>
        private ActiveProfile activeProfile = SettingsService.yqs().Where(i => i is ActiveProfile).First() as ActiveProfile;

        private DispatcherTimer timer;

        public CopyView()
        {
            InitializeComponent();
            Unloaded += (s, args) => timer?.Stop();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (timer == null)
            {
                // Created only on the first load, so repeated Loaded events restart one timer
                // instead of adding handlers.
                timer = new DispatcherTimer() { Interval = TimeSpan.FromMilliseconds(300) };
                timer.Tick += Timer_Tick;
            }
            timer.Start();
        }
        private async Task RefreshAsync()
        {
            await Task.Run(() => this.InvokeFill());
        }

        private async void Timer_Tick(object sender, EventArgs e)
        {
            await RefreshAsync();
        }

        private void InvokeFill()
        {
            // Invoke marshals back to the UI thread, which FillInputBox needs because it touches
            // InputBox.
            this.Dispatcher.Invoke(new Action(FillInputBox));
        }

        private void FillInputBox()
        {
            LauncherApp.GetInstance().BindSetting(InputBox, this.activeProfile, StringLookup.elq(1164416711));
        }
    }
}
