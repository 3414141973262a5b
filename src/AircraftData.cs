using System;

namespace App.Views
{
	/// <summary>
	/// An aircraft that the program can voice and drive; the base of every aircraft model.
	/// </summary>
	public class AircraftData
	{
		/// <summary>
		/// Shows a toggle state flipped and tells the views through its field.
		/// </summary>
		protected void Flip<T>(StateValue state, EventHandler<T> field, Func<StateValue, T> args)
		{
			state.Switch(!state.IsOn);
			field?.Invoke(this, args(state));
		}
	}
}
