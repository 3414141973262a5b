/*
 * Code-behind for a user control whose constructor only loads its markup.
 */
using System.Windows.Controls;

namespace App.Views
{
	public sealed partial class AboutView2 : UserControl
	{
		public AboutView2()
		{
			InitializeComponent();
		}
	}
}
