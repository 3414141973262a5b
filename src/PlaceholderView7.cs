using System.Windows.Controls;

namespace App.Views
{
	public sealed partial class PlaceholderView7 : UserControl
	{
		/// <summary>
		/// The control has no content or handlers, and the XAML declares only an empty control.
		/// </summary>
		public PlaceholderView7()
		{
			InitializeComponent();
		}
	}
}
