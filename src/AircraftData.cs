using System;
using System.Windows.Threading;
using FSUIPC;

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

		// MainWindow4
		public EventHandler<ConnectionStateArgs> ConnectionStateChanged;

		public EventHandler<ErrorArgs> ErrorOccurred;

		private readonly DispatcherTimer readTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };

		private bool connected;

		public AircraftData()
		{
			readTimer.Tick += ReadSimulator;
			readTimer.Start();
		}

		/// <summary>
		/// Tells when the simulator connection opens or closes, and reads the flight data while it
		/// is open. An aircraft that is no longer the current one stops reading.
		/// </summary>
		private void ReadSimulator(object sender, EventArgs e)
		{
			if (connected != FSUIPCConnection.IsOpen)
			{
				connected = FSUIPCConnection.IsOpen;
				ConnectionStateChanged?.Invoke(this, new ConnectionStateArgs(connected));
			}
			if (ServiceLocator.GetAircraftData() != this)
			{
				readTimer.Stop();
			}
			else if (connected)
			{
				try
				{
					flightData.Read();
				}
				catch (Exception ex)
				{
					ErrorOccurred?.Invoke(this, new ErrorArgs(ex));
				}
			}
		}

		// FlightDataPanel, SettingsTabsPage, WeightDisplayPanel
		private readonly FlightData flightData = new FlightData();

		public FlightData GetFlightData()
		{
			return flightData;
		}

		// ValuesPanel
		private readonly ServerSettings serverSettings = new ServerSettings();

		public ServerSettings GetServerSettings()
		{
			return serverSettings;
		}

		// SortableGridView, RunwayView, GateListControl
		private readonly AircraftState state = new AircraftState();

		private readonly TrafficSources sources = new TrafficSources();

		public AircraftState GetState()
		{
			return state;
		}

		public TrafficSources GetSources()
		{
			FSUIPCConnection.AITrafficServices.RefreshAITrafficInformation();
			return sources;
		}

		protected const string EntryRefused = "Entry refused";

		/// <summary>
		/// Reads an entry that must be a whole number; any other entry is refused, with the
		/// exception that the caller's view catches (an ActivationException unless given).
		/// </summary>
		protected static int ReadWholeNumber(string text, Func<string, Exception> refusal = null)
		{
			if (!int.TryParse(text, out int number))
			{
				string reason = "\"" + text + "\" is not a whole number";
				throw refusal?.Invoke(reason) ?? new ActivationException(EntryRefused, reason);
			}
			return number;
		}
	}
}
