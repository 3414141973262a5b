/*
 * Detail page for one parameter. It reads or writes the value through the connection manager and
 * shows an indicator while a call runs.
 */
using System;
using OBVANEX.Bluetooth;
using OBVANEX.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace OBVANEX
{
	public partial class ParameterPage : ContentPage
	{
		public ParameterPage(ParameterViewModel parameterViewModel)
		{
			this.parameterViewModel = parameterViewModel;
			this.BindingContext = parameterViewModel;
			InitializeComponent();
			// Added after InitializeComponent, which creates ValueEntry. The validator takes max
			// first, then min, and limits the typed text to the model's range.
			this.ValueEntry.Behaviors.Add(new ParameterEntryRangeValidator(parameterViewModel.ParameterMax, parameterViewModel.ParameterMin));
		}

		private ParameterViewModel parameterViewModel;

		IInverterConnectionManager manager = new InverterConnectionManager();

		private async void OnRead(object sender, EventArgs e)
		{
			parameterViewModel.IsIndicatorVisible = true;
			await manager.ReadParameterValue(parameterViewModel.Model);
			parameterViewModel.IsIndicatorVisible = false;
		}

		private async void OnWrite(object sender, EventArgs e)
		{
			// Sends the model's current value, which the entry updates through the ParameterValue
			// setter.
			parameterViewModel.IsIndicatorVisible = true;
			await manager.WriteParameterValue(parameterViewModel.Model);
			parameterViewModel.IsIndicatorVisible = false;
		}
	}
}
