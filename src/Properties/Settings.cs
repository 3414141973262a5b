using System.Collections.Specialized;
using System.Configuration;

namespace obvanex.Properties
{
	/// <summary>
	/// The program's user-scoped application settings.
	/// </summary>
	public sealed partial class Settings : ApplicationSettingsBase
	{
		public static Settings Default { get; } = (Settings)Synchronized(new Settings());

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool SettingsRequiresUpgrade
		{
			get { return (bool)this[nameof(SettingsRequiresUpgrade)]; }
			set { this[nameof(SettingsRequiresUpgrade)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string HomeScreen
		{
			get { return (string)this[nameof(HomeScreen)]; }
			set { this[nameof(HomeScreen)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("False")]
		public bool AutoConnect
		{
			get { return (bool)this[nameof(AutoConnect)]; }
			set { this[nameof(AutoConnect)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("False")]
		public bool VatsimMode
		{
			get { return (bool)this[nameof(VatsimMode)]; }
			set { this[nameof(VatsimMode)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool AutomaticAnnouncements
		{
			get { return (bool)this[nameof(AutomaticAnnouncements)]; }
			set { this[nameof(AutomaticAnnouncements)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("False")]
		public bool OutputBraille
		{
			get { return (bool)this[nameof(OutputBraille)]; }
			set { this[nameof(OutputBraille)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("False")]
		public bool UseMetric
		{
			get { return (bool)this[nameof(UseMetric)]; }
			set { this[nameof(UseMetric)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("False")]
		public bool DisplayAltitudesInMeters
		{
			get { return (bool)this[nameof(DisplayAltitudesInMeters)]; }
			set { this[nameof(DisplayAltitudesInMeters)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string PMDGCDUKeyLayout
		{
			get { return (string)this[nameof(PMDGCDUKeyLayout)]; }
			set { this[nameof(PMDGCDUKeyLayout)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool AnnounceCDU1Ready
		{
			get { return (bool)this[nameof(AnnounceCDU1Ready)]; }
			set { this[nameof(AnnounceCDU1Ready)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool AnnounceCDU2Ready
		{
			get { return (bool)this[nameof(AnnounceCDU2Ready)]; }
			set { this[nameof(AnnounceCDU2Ready)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool AnnounceCDU3Ready
		{
			get { return (bool)this[nameof(AnnounceCDU3Ready)]; }
			set { this[nameof(AnnounceCDU3Ready)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string SapiVoice
		{
			get { return (string)this[nameof(SapiVoice)]; }
			set { this[nameof(SapiVoice)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string P3DAirportsDatabasePath
		{
			get { return (string)this[nameof(P3DAirportsDatabasePath)]; }
			set { this[nameof(P3DAirportsDatabasePath)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string MSFSAirportsDatabasePath
		{
			get { return (string)this[nameof(MSFSAirportsDatabasePath)]; }
			set { this[nameof(MSFSAirportsDatabasePath)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("False")]
		public bool SaveDestination
		{
			get { return (bool)this[nameof(SaveDestination)]; }
			set { this[nameof(SaveDestination)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string DestinationAirport
		{
			get { return (string)this[nameof(DestinationAirport)]; }
			set { this[nameof(DestinationAirport)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string DestinationRunway
		{
			get { return (string)this[nameof(DestinationRunway)]; }
			set { this[nameof(DestinationRunway)] = value; }
		}

		/// <summary>
		/// The navdata SQLite file of ProcedureView and ProcedureSearchControl; a relative path is
		/// taken from the program's folder.
		/// </summary>
		[UserScopedSetting]
		[DefaultSettingValue("navdata.s3db")]
		public string NavdataDatabasePath
		{
			get { return (string)this[nameof(NavdataDatabasePath)]; }
			set { this[nameof(NavdataDatabasePath)] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("False")]
		public bool IsSimBriefUserIDValid
		{
			get { return (bool)this[nameof(IsSimBriefUserIDValid)]; }
			set { this[nameof(IsSimBriefUserIDValid)] = value; }
		}

		/// <summary>
		/// The address the SimBrief page asks for a user ID (the ID is appended); empty for the
		/// program's own address. Lets a run point it at this machine.
		/// </summary>
		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string SimBriefAddress
		{
			get { return (string)this[nameof(SimBriefAddress)]; }
			set { this[nameof(SimBriefAddress)] = value; }
		}

		/// <summary>
		/// The states of the settings service's records, one "name, key, text" line each.
		/// </summary>
		[UserScopedSetting]
		public StringCollection SettingRecords
		{
			get { return (StringCollection)this[nameof(SettingRecords)]; }
			set { this[nameof(SettingRecords)] = value; }
		}
	}
}
