/*
 * Tabbed root page shown after connecting, with its navigation bar hidden.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace OBVANEX
{
	public partial class MainPage : TabbedPage
	{

		public MainPage()
		{
			this.InitializeComponent();
			NavigationPage.SetHasNavigationBar(this, false);
		}
	}
}
