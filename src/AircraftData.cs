using System;

namespace App.Views
{
	/// <summary>
	/// An aircraft that the program can voice and drive; the base of every aircraft model.
	/// </summary>
	public class AircraftData
	{
		/// <summary>
		/// Switches a toggle state over and tells the views through its field.
		/// </summary>
		protected void Flip<T>(StateValue state, EventHandler<T> field) where T : StateEventArgs
		{
			state.Switch(!state.IsOn);
			Raise(state, field);
		}

		/// <summary>
		/// Makes an item the chosen one of a state and tells the views through its field.
		/// </summary>
		protected void Choose<T>(StateValue state, int key, EventHandler<T> field) where T : StateEventArgs
		{
			state.Key = key;
			Raise(state, field);
		}

		protected void Raise<T>(StateValue state, EventHandler<T> field) where T : StateEventArgs
		{
			field?.Invoke(this, (T)Activator.CreateInstance(typeof(T), state));
		}

		protected const string EntryRefused = "Entry refused";

		protected static string NotWholeNumber(string text)
		{
			return "\"" + text + "\" is not a whole number";
		}

		/// <summary>
		/// Reads an entry that must be a whole number; any other entry is refused.
		/// </summary>
		protected static int ReadWholeNumber(string text)
		{
			if (!int.TryParse(text, out int number))
			{
				throw new ActivationException(EntryRefused, NotWholeNumber(text));
			}
			return number;
		}
	}
}
