/*
 * Polls the current alarm every three seconds while the page is visible and shows its name and
 * details from the model's alarm table. Each timer fires once and starts one background read. The
 * next poll is scheduled on the main thread only after that read ends or fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using OBVANEX.Bluetooth;
using OBVANEX.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace OBVANEX
{
	public partial class StatusPage : ContentPage
	{
		public StatusPage()
		{
			this.InitializeView();
			this.InitializeComponent();
		}

		IEnumerable<Alarm> alarmList;
		AlarmViewModel viewModel;
		bool visible = false;
		bool monitoring = false;

		TimeSpan seconds = TimeSpan.FromSeconds(3);
		IInverterConnectionManager manager = new InverterConnectionManager();

		private async void InitializeView()
		{
			this.alarmList = await InverterModelFactory.Instance.GetAlarms();
			// Empty strings give the labels a value before the first poll result arrives.
			this.viewModel = new AlarmViewModel() { Name = string.Empty, Details = string.Empty };
			this.BindingContext = viewModel;
		}

		private void OnClear(object sender, EventArgs e)
		{
			manager.ClearAlarm();
		}

		private async void OnClick(object sender, EventArgs e)
		{
			await Navigation.PushAsync(new MonitorList());
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			this.visible = true;
			if (!this.monitoring)
			{
				this.StartMonitor();
				this.monitoring = true;
			}
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			this.visible = false;
			this.monitoring = false;
		}

		private void StartMonitor()
		{
			Device.StartTimer(seconds, () =>
			{
				Task.Factory.StartNew(async () =>
				{
					try
					{
					var eventCode = await manager.ReadAlarm();
					Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
					{
						// Code 0 blanks both fields. An unknown code also ends up empty, through
						// the null checks below.
						if (eventCode == 0)
						{
							this.viewModel.Name = string.Empty;
							this.viewModel.Details = string.Empty;
						}
						else
						{
							var alarm = this.alarmList.FirstOrDefault(x => x.EventCode == eventCode);
							this.viewModel.Name = alarm?.Name ?? string.Empty;
							this.viewModel.Details = alarm?.Details ?? string.Empty;
						}
						// Rescheduling from inside the callback chains the polls. Once the page is
						// hidden the chain ends, and OnAppearing starts a new one.
						if (this.visible)
						{
							this.StartMonitor();
						}
					});
					}
					catch (Exception)
					{
						// A failed read still reschedules, so polling goes on after errors while
						// the page is visible.
						Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
						{
							if (this.visible)
							{
								this.StartMonitor();
							}
						});
					}
				});
				// Returning false stops this timer after one tick, so polling repeats only through
				// the reschedules above.
				return false;
			});
		}
	}
}
