using System.Linq;

namespace App.Views
{
	/// <summary>
	/// The values that LauncherApp's commands speak when the program commands no other machine:
	/// five values, each with a flag that puts a fixed prefix before it, and the aircraft's
	/// vertical speed and altitude read from the simulator.
	/// </summary>
	public sealed class Options
	{
		public double xsc;

		public bool xsd;

		public double xse;

		public bool xsf;

		public double xsg;

		public bool xsh;

		public double xsi;

		public bool xsj;

		public double xsk;

		public bool xsl;

		public double xsm;

		public double xso;

		public double xst;

		private double nextValue;

		private double limitValue;

		/// <summary>
		/// The value that MainWindow3 shows and enters (SettingsService.fqy).
		/// </summary>
		public string xsp => (SettingsService.yqs().First(record => record.Name == SettingKeys.OsdValue) as ActiveProfile).yit.Value;

		public double ynv()
		{
			return nextValue;
		}

		public double ynw()
		{
			return limitValue;
		}

		/// <summary>
		/// Feet per minute; zero or more while climbing or level.
		/// </summary>
		public double VerticalSpeed()
		{
			return SimVariables.Offset02C8.Value / 256d * 60d / 0.3048;
		}

		/// <summary>
		/// Feet above sea level.
		/// </summary>
		public double AircraftAltitudeMSL()
		{
			return SimVariables.Offset0570.Value / 65536d / 65536d / 0.3048;
		}
	}
}
