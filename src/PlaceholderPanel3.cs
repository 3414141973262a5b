/*
 * User control whose constructor only loads its markup through InitializeComponent.
 */
namespace App.Views
{
	public sealed partial class PlaceholderPanel3 : System.Windows.Controls.UserControl
	{
		public PlaceholderPanel3()
		{
			InitializeComponent();
		}
	}
}
