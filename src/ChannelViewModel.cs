using System;

namespace App.Views
{
	/// <summary>
	/// The aircraft whose switches, selectors and values the cockpit panels show and drive. Each
	/// state is a value that a view reads; its public delegate field tells the views of a change.
	/// </summary>
	public class ChannelViewModel : AircraftData
	{
	}
}
