/*
 * Shows the model's monitor parameters and polls their values every three seconds while the page
 * is visible. InitializeView loads and binds the list and then starts the timer. OnAppearing
 * restarts polling after the page has been hidden.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using OBVANEX.Bluetooth;
using OBVANEX.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace OBVANEX
{
	public partial class MonitorList : ContentPage
	{
		public MonitorList()
		{
			this.InitializeView();
			this.InitializeComponent();
		}

		/// <summary>
		/// As an async void method, this returns to the constructor at its first await, so
		/// InitializeComponent runs before the list and binding context exist.
		/// </summary>
		private async void InitializeView()
		{
			var parameterList = await InverterModelFactory.Instance.GetMonitorParameters();
			this.parameterList = parameterList.ToList();
			var collection = new ObservableCollection<MonitorParameterViewModel>();
			foreach (var param in this.parameterList) {
				var viewModel = new MonitorParameterViewModel(param);
				collection.Add(viewModel);
			}
			var model = new MonitorParameterListViewModel() { ParameterViewModels = collection };
			this.BindingContext = model;
			StartMonitor();
			monitoring = true;
		}

		IList<MonitorParameter> parameterList;
		bool visible = false;
		bool monitoring = false;
		TimeSpan seconds = TimeSpan.FromSeconds(3);
		IInverterConnectionManager manager = new InverterConnectionManager();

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

		/// <summary>
		/// Device.StartTimer repeats while the callback returns true. Returning visible stops the
		/// timer at the first tick after OnDisappearing.
		/// </summary>
		private void StartMonitor()
		{
			Device.StartTimer(seconds, () =>
			{				
				foreach (var parameter in parameterList)
				{
					// Each tick issues one read per parameter, in list order, without awaiting any
					// of them.
					manager.ReadMonitorParameterValue(parameter);
				}
				return visible;
			});
		}
	}
}
