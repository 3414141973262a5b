/*
 * Keeps a toggle bound to one ActiveProfile taken from SettingsService.yqs(), and on click calls
 * one of two service methods depending on that profile's current value. A single DispatcherTimer
 * is created on the first Loaded, restarted on each later Loaded and stopped on Unloaded. Each
 * tick runs a Task that hops back to the UI thread through Dispatcher.Invoke to rebind the toggle.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace App.Views
{
	public sealed partial class ApplyPanel : UserControl
	{
		/// <summary>
		/// First() throws InvalidOperationException if no item has this Name, and the as cast
		/// yields null if the match is not an ActiveProfile.
		/// </summary>
		private ActiveProfile profile = SettingsService.yqs().Where(pk => pk.Name == "#biIii1i1ii1").First() as ActiveProfile;


		private DispatcherTimer timer;

		public ApplyPanel()
		{
			InitializeComponent();
			Unloaded += UserControl_Unloaded;
		}

		private void UserControl_Unloaded(object sender, RoutedEventArgs e)
		{
			if (timer != null)
			{
				timer.Stop();
			}
		}

		private async void UserControl_Loaded(object sender, RoutedEventArgs e)
		{

			// Loaded starts the single timer, which polls every 300 ms.
			if (timer == null)
			{
				timer = new DispatcherTimer();
				timer.Tick += Timer_Tick;
				timer.Interval = TimeSpan.FromMilliseconds(300);
			}
			timer.Start();
		}




		private async void Timer_Tick(Object sender, EventArgs e)
		{
			await RefreshAsync();
		}

		private void DispatchUpdate()
		{
			// Invoke blocks the pool thread until the UI thread has run UpdateToggle, so the
			// control is only touched on its own thread.
			Dispatcher.Invoke(UpdateToggle);
		}

		private void UpdateToggle()
		{
			LauncherApp.GetInstance().BindSetting(ApplyToggle, profile, null, false);
		}

		private async Task RefreshAsync()
		{
			await Task.Run(DispatchUpdate);
		}

		private void ApplyToggle_Click(object sender, RoutedEventArgs e)
		{
			// Equal value calls fru; any other value, including a different string, calls frt.
			if (profile.yit.Value == "#biIii1lii1")
			{
				SettingsService.fru();
			}
			else
			{
				SettingsService.frt();
			}
		}
	}
}
