/*
 * Code-behind for a user control that only loads its markup content.
 */
using System.Windows.Controls;

namespace App.Views
{
	public sealed partial class HelpView3 : UserControl
	{
		public HelpView3()
		{
			InitializeComponent();
		}
	}
}
