/*
 * Starts the app on the connect page, passing itself in as the connect manager, and replaces the
 * root with the tabbed main page once connected.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace OBVANEX
{
	public partial class App : Application, IConnectManager
	{
		public App()
		{
			this.InitializeComponent();
			this.MainPage = new ConnectPage(this as IConnectManager);
		}

		protected override void OnStart()
		{
		}

		protected override void OnSleep()
		{
		}

		protected override void OnResume()
		{
		}

		public void ShowMainPage()
		{
			MainPage = new NavigationPage(new MainPage());
		}
	}
}
