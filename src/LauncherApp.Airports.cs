using System.Windows;
using FSUIPC;
using Strings = OBVANEX.Properties.Resources;

namespace App.Views
{
	public sealed partial class LauncherApp : Application
	{
		/// <summary>
		/// FSUIPC up to version 6 runs in Prepar3D (or FSX).
		/// </summary>
		public static bool IsP3D()
		{
			return FSUIPCConnection.IsOpen && FSUIPCConnection.FSUIPCVersion.Major <= 6;
		}

		/// <summary>
		/// FSUIPC 7 runs beside Microsoft Flight Simulator.
		/// </summary>
		public static bool IsMsfs()
		{
			return FSUIPCConnection.IsOpen && FSUIPCConnection.FSUIPCVersion.Major >= 7;
		}

		/// <summary>
		/// The folder that the airport database is written to: the program's data folder.
		/// </summary>
		public static string GetDatabaseFolder()
		{
			return GridSortOptions.epu();
		}

		public static void ReloadAirportsDatabase()
		{
			AirportLabels.Load();
		}

		/// <summary>
		/// A gate's description: its kind in the gate finder's words, and whether it is free.
		/// </summary>
		public static string rbg(FsGate gate)
		{
			string kind = gate.Type switch
			{
				FsGateType.Gate => Strings.GateFilterGate + Strings.Space + Strings.GateFilterTerminal,
				FsGateType.JetwayRampGA => Strings.GateFilterJetwayRampGA,
				FsGateType.RampGA => Strings.GateFilterRampGA + Strings.Space + Strings.GateFilterNonJetway,
				FsGateType.Cargo => Strings.GateFilterCargo,
				FsGateType.Military => Strings.GateFilterMilitary,
				_ => Strings.GateFilterParking + Strings.Space + Strings.GateFilterNonJetway
			};
			return gate.IsAIPlaneAtGate || gate.IsPlayerAtGate ? kind : kind + Strings.Space + Strings.GateFilterAvailable;
		}
	}
}
