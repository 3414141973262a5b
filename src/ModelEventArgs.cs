using System;
using System.Windows;

namespace App.Views
{
	/// <summary>
	/// Carries a model state to the views that show it.
	/// </summary>
	public class StateEventArgs : EventArgs
	{
		public readonly StateValue State;

		public StateEventArgs(StateValue state)
		{
			State = state;
		}

		public string Value => State.Value;
	}

	public sealed class SelectionEventArgs : StateEventArgs
	{
		public SelectionEventArgs(StateValue state)
			: base(state)
		{
		}

		/// <summary>
		/// The chosen item.
		/// </summary>
		public int llIllIi1III => State.Key;
	}

	public sealed class ValueChangedEventArgs : StateEventArgs
	{
		public ValueChangedEventArgs(StateValue state)
			: base(state)
		{
		}

		public bool? IsChecked => State.IsOn;

		public Visibility Visibility => State.IsOn ? Visibility.Visible : Visibility.Collapsed;
	}

	public sealed class FlagChangedEventArgs : StateEventArgs
	{
		public FlagChangedEventArgs(StateValue state)
			: base(state)
		{
		}
	}
}
