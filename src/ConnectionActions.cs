using System;
using System.Windows.Threading;
using FSUIPC;
using obvanex.Properties;

namespace App.Views
{
	/// <summary>
	/// Opens the connection to the simulator, and keeps it open while auto-connect is on.
	/// </summary>
	public static class ConnectionActions
	{
		private static readonly DispatcherTimer watchTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(5) };

		static ConnectionActions()
		{
			watchTimer.Tick += OnWatchTick;
		}

		/// <summary>
		/// Connects now, and again whenever the connection is lost while auto-connect is on.
		/// </summary>
		public static void ConnectOnStartup()
		{
			StartSimulator();
			watchTimer.Start();
		}

		/// <summary>
		/// Connects to the running simulator unless the connection is open.
		/// </summary>
		public static void StartSimulator()
		{
			if (!FSUIPCConnection.IsOpen)
			{
				FSUIPCConnection.Open();
			}
		}

		/// <summary>
		/// Turns auto-connect on for this and later starts, and connects.
		/// </summary>
		public static void AutoConnect()
		{
			Settings.Default.AutoConnect = true;
			Settings.Default.Save();
			ConnectOnStartup();
		}

		private static void OnWatchTick(object sender, EventArgs e)
		{
			if (Settings.Default.AutoConnect)
			{
				StartSimulator();
			}
			else
			{
				watchTimer.Stop();
			}
		}
	}
}
