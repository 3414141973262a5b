/*
 * Command page whose five buttons each forward one action to this page's own connection manager
 * instance.
 */
using System;
using OBVANEX.Bluetooth;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace OBVANEX
{
	public partial class FunctionsPage : ContentPage
	{
		public FunctionsPage() : base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Like the other pages, this one creates its own manager. The handlers below call it
		/// without waiting for any result.
		/// </summary>
		IInverterConnectionManager manager = new InverterConnectionManager();

		private void OnStartClicked(object sender, EventArgs e)
		{
			manager.Run();
		}

		private void OnStopClicked(object sender, EventArgs e)
		{
			manager.Stop();
		}

		private void OnInitializeClicked(object sender, EventArgs e)
		{
			manager.Initialize();
		}

		private void OnCopyClicked(object sender, EventArgs e)
		{
			manager.Copy();
		}

		private void OnApplyClicked(object sender, EventArgs e)
		{
			manager.Apply();
		}
	}
}
