/*
 * Code-behind for a user control that only initializes its markup.
 */
using System.Windows.Controls;

namespace App.Views
{
	public sealed partial class StatusView : UserControl
	{
		public StatusView()
		{
			InitializeComponent();
		}
	}
}
