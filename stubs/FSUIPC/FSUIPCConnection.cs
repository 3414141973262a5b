// Stand-in for the FSUIPC client library: the connection to the simulator. The simulator is a
// host and is not rebuilt; this connection keeps what it is given (offsets, L:vars, controls) and
// answers from it. Its aircraft starts on the ground (0x0366 holds 1). The FSUIPC_VERSION
// environment variable gives the major version, 7 when unset.
using System;
using System.Collections.Generic;

namespace FSUIPC
{
	public static class FSUIPCConnection
	{
		private static readonly Dictionary<int, object> memory = new Dictionary<int, object> { { 0x0366, (short)1 } };
		private static readonly Dictionary<string, double> lvars = new Dictionary<string, double>();
		internal static readonly List<IOffset> Offsets = new List<IOffset>();

		public static bool IsOpen { get; private set; }

		public static FSUIPCVersion FSUIPCVersion { get; } = new FSUIPCVersion { Major = int.TryParse(Environment.GetEnvironmentVariable("FSUIPC_VERSION"), out int major) ? major : 7 };

		public static AirportsDatabase AirportsDatabase { get; } = new AirportsDatabase();

		public static WeatherServices WeatherServices { get; } = new WeatherServices();

		public static AITrafficServices AITrafficServices { get; } = new AITrafficServices();

		public static PayloadServices PayloadServices { get; } = new PayloadServices();

		/// <summary>Each control sent, with its parameter, in the order sent.</summary>
		public static List<(int Control, int Parameter)> ControlsSent { get; } = new List<(int Control, int Parameter)>();

		public static void Open()
		{
			IsOpen = true;
		}

		public static void Close()
		{
			IsOpen = false;
		}

		/// <summary>
		/// Writes the offsets given a value since the last call, then reads every offset back from
		/// the stored memory, so that two offsets at one address share the value.
		/// </summary>
		public static void Process()
		{
			lock (Offsets)
			{
				foreach (IOffset offset in Offsets)
				{
					offset.Write(memory);
				}
				foreach (IOffset offset in Offsets)
				{
					offset.Read(memory);
				}
			}
		}

		/// <summary>The value kept at an address, or null where nothing is kept.</summary>
		internal static object Read(int address)
		{
			lock (Offsets)
			{
				return memory.TryGetValue(address, out object value) ? value : null;
			}
		}

		/// <summary>Keeps a value at an address, as the simulator sets its own.</summary>
		internal static void Write(int address, object value)
		{
			lock (Offsets)
			{
				memory[address] = value;
			}
		}

		public static double ReadLVar(string name)
		{
			lock (lvars)
			{
				return lvars.TryGetValue(name, out double value) ? value : 0;
			}
		}

		public static void WriteLVar(string name, double value)
		{
			lock (lvars)
			{
				lvars[name] = value;
			}
		}

		public static void SendControlToFS(int control, int parameterValue)
		{
			lock (ControlsSent)
			{
				ControlsSent.Add((control, parameterValue));
			}
		}

		public static void SendControlToFS(PMDG_737_NGX_Control control, int parameterValue)
		{
			SendControlToFS((int)control, parameterValue);
		}
	}

	public sealed class FSUIPCVersion
	{
		public int Major { get; set; }
	}

	/// <summary>Control numbers of the PMDG 737 NGX, sent through SendControlToFS.</summary>
	public enum PMDG_737_NGX_Control
	{
	}

	public enum PMDG_FLAPS
	{
		TRAILING_EDGE
	}
}
