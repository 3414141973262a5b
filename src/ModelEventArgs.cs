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
		public int Key => State.Key;
	}

	public sealed class ValueChangedEventArgs : StateEventArgs
	{
		public ValueChangedEventArgs(StateValue state)
			: base(state)
		{
		}

		public bool? IsChecked => State.IsOn;

		/// <summary>
		/// A state holding the text Collapsed hides its control; any other shows it.
		/// </summary>
		public Visibility Visibility => State.Value == nameof(Visibility.Collapsed) ? Visibility.Collapsed : Visibility.Visible;

		/// <summary>
		/// The notice that tells of the change, and how it is spoken (Dialogs.ShowNotice).
		/// </summary>
		public string Text => State.Value;

		public bool Interrupt;

		public bool Queue;

		public bool Silent;
	}

	public sealed class FlagChangedEventArgs : StateEventArgs
	{
		public FlagChangedEventArgs(StateValue state)
			: base(state)
		{
		}
	}

	public sealed class SearchResultArgs : EventArgs
	{
		public readonly string Value;

		public SearchResultArgs(string value)
		{
			Value = value;
		}
	}

	/// <summary>
	/// Tells whether the aircraft now sees the simulator connection open.
	/// </summary>
	public sealed class ConnectionStateArgs : EventArgs
	{
		private readonly bool connected;

		public ConnectionStateArgs(bool connected)
		{
			this.connected = connected;
		}

		public bool IsConnected()
		{
			return connected;
		}
	}

	/// <summary>
	/// A fault met while the aircraft read the simulator.
	/// </summary>
	public sealed class ErrorArgs : EventArgs
	{
		public readonly Exception Error;

		public ErrorArgs(Exception error)
		{
			Error = error;
		}
	}
}
