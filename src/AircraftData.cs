namespace App.Views
{
	/// <summary>
	/// An aircraft that the program can voice and drive; the base of every aircraft model.
	/// </summary>
	public class AircraftData
	{
	}
}
