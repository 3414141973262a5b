/*
 * Connect screen: a tap shows a busy indicator and connects over the platform Bluetooth service.
 * If that works, it loads the model's parameter, monitor and alarm lists into the shared factory
 * and asks the connect manager to show the main page. If it fails, only the indicator is hidden,
 * so the user can tap again.
 */
using System;
using System.Threading.Tasks;
using OBVANEX.Bluetooth;
using OBVANEX.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace OBVANEX
{
	public partial class ConnectPage : ContentPage
	{
		private readonly IConnectManager connectManager;
		private readonly ConnectViewModel connectViewModel;
		public ConnectPage(IConnectManager connectManager)
		{
			this.connectManager = connectManager;
			this.connectViewModel = new ConnectViewModel();
			this.BindingContext = connectViewModel;
			InitializeComponent();
			IconImage.Source = ImageSource.FromFile("invertericon.png");
		}

		public ConnectPage() : this(null)
		{
		}

		private async void OnConnect(object sender, EventArgs e)
		{
			connectViewModel.IsVisible = true;
			IInverterConnectionManager manager = new InverterConnectionManager();
			var connected = false;
			// The connect runs on a pool thread, and the handler continues on the UI thread after
			// the await.
			await Task.Run(async () => { connected = await DependencyService.Get<IBluetoothManager>().Connect(); });
			if (connected)
			{
				var modelId = await manager.GetModel();
				// The factory must be initialized with the model id before the list calls below.
				// Later pages read these lists from the same singleton.
				InverterModelFactory.Instance.Initialize(modelId);
				var parameters = await InverterModelFactory.Instance.GetParameters();
				var monitorParameters = await InverterModelFactory.Instance.GetMonitorParameters();
				var alarms = await InverterModelFactory.Instance.GetAlarms();
				this.connectManager.ShowMainPage();
			}
			else
			{
				connectViewModel.IsVisible = false;
			}
		}
	}
}
