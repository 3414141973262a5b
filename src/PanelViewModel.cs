using System;

namespace App.Views
{
	/// <summary>
	/// The aircraft of the panel, MCP and CDU views; it has every state of the channel model too.
	/// </summary>
	public class PanelViewModel : ChannelViewModel
	{
	}
}
