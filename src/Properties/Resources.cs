namespace OBVANEX.Properties
{
	/// <summary>
	/// Texts of the gate finder: answers, counts and the gate-type words that its filters look for
	/// in a gate's description.
	/// </summary>
	public static class Resources
	{
		public static string No => "No";

		public static string Yes => "Yes";

		public static string GatesFound => "gates found";

		public static string NoDatabaseInfo => "No airport database information for this code";

		public static string Space => " ";

		public static string GateFilterMilitary => "Military";

		public static string GateFilterNonJetway => "No jetway";

		public static string GateFilterJetwayRampGA => "Jetway ramp GA";

		public static string GateFilterCargo => "Cargo";

		public static string GateFilterRampGA => "Ramp GA";

		public static string GateFilterGate => "Gate";

		public static string GateFilterParking => "Parking";

		public static string GateFilterTerminal => "Terminal";

		public static string GateFilterAvailable => "Available";
	}
}
