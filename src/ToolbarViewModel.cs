using System;

namespace App.Views
{
	/// <summary>
	/// The aircraft of the MCP toolbar.
	/// </summary>
	public class ToolbarViewModel : AircraftData
	{
	}
}
