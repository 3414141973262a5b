using System.Windows.Controls;

namespace App.Views
{
	/// <summary>
	/// The first tab of MainPage3, an empty toolbar. ToolbarView, beside it, is the 737 MCP's
	/// toolbar and needs that aircraft's model, which MainPage3's aircraft is not.
	/// </summary>
	public sealed partial class ToolbarControl : UserControl
	{
		public ToolbarControl()
		{
			InitializeComponent();
		}
	}
}
