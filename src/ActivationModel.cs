using System;

namespace App.Views
{
	/// <summary>
	/// The aircraft of the 737 MCP and its CDUs; it has every state of the toolbar model too.
	/// </summary>
	public class ActivationModel : ToolbarViewModel
	{
	}
}
