/*
 * User control code-behind whose constructor only loads the markup content.
 */
using System.Windows.Controls;

namespace App.Views
{
	public sealed partial class SummaryView2 : UserControl
	{
		public SummaryView2()
		{
			InitializeComponent();
		}
	}
}
