using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using FSUIPC;

namespace App.Views
{
	/// <summary>
	/// The simulator's airport database as the program uses it: loading it, its totals, the names
	/// that group an airport's gates, and distances to runways.
	/// </summary>
	public static class AirportLabels
	{
		/// <summary>
		/// Loads the database from the program's folder, when it has been made.
		/// </summary>
		public static void Load()
		{
			FSUIPCConnection.AirportsDatabase.DatabaseFolder = LauncherApp.GetDatabaseFolder();
			if (FSUIPCConnection.AirportsDatabase.MakeRunwaysFilesExist)
			{
				FSUIPCConnection.AirportsDatabase.Load();
			}
		}

		/// <summary>
		/// Finds out whether the loaded database is up to date.
		/// </summary>
		public static void Initialize()
		{
			FSUIPCConnection.AirportsDatabase.CheckStatus();
		}

		/// <summary>
		/// The MakeRunways program while it is making the database, or null.
		/// </summary>
		public static Process GetProcess()
		{
			return Process.GetProcessesByName("MakeRunways").FirstOrDefault();
		}

		/// <summary>
		/// The number of airports in the database.
		/// </summary>
		public static int GetPrimaryTotal()
		{
			return FSUIPCConnection.AirportsDatabase.Airports.Count();
		}

		/// <summary>
		/// The number of runways of all the airports.
		/// </summary>
		public static int GetSecondaryTotal()
		{
			int total = 0;
			foreach (FsAirport airport in FSUIPCConnection.AirportsDatabase.Airports)
			{
				airport.LoadComponents(AirportComponents.Runways);
				total += airport.Runways.Count;
			}
			return total;
		}

		/// <summary>
		/// Loads the database again, telling whether it is loaded and how long the load took.
		/// </summary>
		public static async Task ReloadAsync(IProgress<string> status, IProgress<TimeSpan> elapsed)
		{
			Stopwatch watch = Stopwatch.StartNew();
			FSUIPCConnection.AirportsDatabase.Clear();
			status.Report(StringLookup.elq(1164201071));
			await Task.Run(Load);
			elapsed.Report(watch.Elapsed);
			status.Report(FSUIPCConnection.AirportsDatabase.IsLoaded ? StringLookup.elq(1164200980) : StringLookup.elq(1164201071));
		}

		/// <summary>
		/// The groups of the airport's gates (their IDs without the number), as GroupOf names them.
		/// </summary>
		public static List<string> evj(FsAirport airport)
		{
			return airport.Gates.Select(GroupOf).Distinct().ToList();
		}

		/// <summary>
		/// The kinds of gate that the airport has.
		/// </summary>
		public static List<string> evk(FsAirport airport)
		{
			return airport.Gates.Select(gate => gate.Type.ToString()).Distinct().ToList();
		}

		public static string GroupOf(FsGate gate)
		{
			int end = gate.ID.LastIndexOf(' ');
			return end > 0 ? gate.ID.Substring(0, end) : gate.ID;
		}

		/// <summary>
		/// Nautical miles from the aircraft to the runway of the airport.
		/// </summary>
		public static double DistanceTo(FsRunway runway, string icao)
		{
			FSUIPCConnection.AirportsDatabase.Airports[icao]?.SetReferenceLocation(AirportComponents.RunwayDetails);
			return Math.Round(runway.DistanceNauticalMiles, 1);
		}
	}
}
