using System.Collections;
using FSUIPC;

namespace App.Views
{
	/// <summary>
	/// The simulator values that the program reads as FSUIPC offsets. They are read whenever the
	/// connection is processed.
	/// </summary>
	public static class SimVariables
	{
		// NAV1: flags (bit 6 tells that the radial, distance and course are read), identity,
		// radial, DME distance, and the localiser's inverse runway heading; magnetic variation.
		public static readonly Offset<BitArray> muj = new Offset<BitArray>(0x0C4D) { Value = new BitArray(8) };
		public static readonly Offset<string> mua = new Offset<string>(0x3000) { Value = string.Empty };
		public static readonly Offset<int> muc = new Offset<int>(0x0C50);
		public static readonly Offset<string> mub = new Offset<string>(0x0C29);
		public static readonly Offset<short> mtx = new Offset<short>(0x0870);
		public static readonly Offset<short> mss = new Offset<short>(0x02A0);

		// The aircraft's title, in which some commands look for a name.
		public static readonly Offset<string> mwu = new Offset<string>(0x3D00) { Value = string.Empty };

		public static readonly Offset<uint> mrp = new Offset<uint>(0x66C0);
		public static readonly Offset<uint> mrj = new Offset<uint>(0x0354);
		public static readonly Offset<int> mrg = new Offset<int>(0x66C4);

		// The number of tanks, the levels of tanks 1 to 4 and their capacities.
		public static readonly Offset<int> mwm = new Offset<int>(0x66C8);
		public static readonly Offset<int> mve = new Offset<int>(0x0B7C);
		public static readonly Offset<int> mvf = new Offset<int>(0x0B94);
		public static readonly Offset<int> mvg = new Offset<int>(0x0B74);
		public static readonly Offset<int> mvh = new Offset<int>(0x0B84);
		public static readonly Offset<int> mvi = new Offset<int>(0x0B80);
		public static readonly Offset<int> mvj = new Offset<int>(0x0B98);
		public static readonly Offset<int> mvk = new Offset<int>(0x0B78);
		public static readonly Offset<int> mvl = new Offset<int>(0x0B88);

		// Wind speed, direction and temperature at the aircraft.
		public static readonly Offset<short> Offset15C0 = new Offset<short>(0x15C0);
		public static readonly Offset<ushort> Offset15C2 = new Offset<ushort>(0x15C2);
		public static readonly Offset<short> Offset15C4 = new Offset<short>(0x15C4);

		// The number of payload stations and the weights (lbs) of the first four.
		public static readonly Offset<ushort> Offset0AD0 = new Offset<ushort>(0x0AD0);
		public static readonly Offset<double> Offset0AF4 = new Offset<double>(0x0AF4);
		public static readonly Offset<double> Offset0B6C = new Offset<double>(0x0B6C);
		public static readonly Offset<double> Offset0BE4 = new Offset<double>(0x0BE4);
		public static readonly Offset<double> Offset0C5C = new Offset<double>(0x0C5C);

		// Vertical speed (m/s * 256) and altitude above sea level (m * 65536 * 65536).
		public static readonly Offset<int> Offset02C8 = new Offset<int>(0x02C8);
		public static readonly Offset<long> Offset0570 = new Offset<long>(0x0570);

		/// <summary>
		/// The 737's displays: the MCP's speed, heading and altitude, and the IRS display.
		/// </summary>
		public static class DisplayResources
		{
			public static readonly Offset<float> MCP_IASMach = new Offset<float>(0x6524);
			public static readonly Offset<ushort> MCP_Heading = new Offset<ushort>(0x652C);
			public static readonly Offset<ushort> MCP_Altitude = new Offset<ushort>(0x652E);
			public static readonly Offset<string> IRS_DisplayLeft = new Offset<string>(0x6500);
			public static readonly Offset<string> IRS_DisplayRight = new Offset<string>(0x6507);
		}
	}
}
