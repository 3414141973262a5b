using System.Windows.Controls;

namespace App.Views
{
	/// <summary>
	/// The 777 MCP's third tab: an entry box, which no model member reads.
	/// </summary>
	public sealed partial class EntryInputView : UserControl
	{
		public EntryInputView()
		{
			InitializeComponent();
		}
	}
}
