/*
 * User control code-behind; construction just loads the markup-defined content.
 */
using System.Windows.Controls;

namespace App.Views
{
	public sealed partial class InfoView5 : UserControl
	{
		public InfoView5()
		{
			InitializeComponent();
		}
	}
}
