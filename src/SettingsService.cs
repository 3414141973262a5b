using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;

namespace App.Views
{
	/// <summary>
	/// The program's setting records. Pages list them (yqs), pick one by name and show its state;
	/// each change goes through one of the methods below, which stores the new state in the
	/// record and in the user settings, so that the settings' save keeps it.
	/// </summary>
	public static class SettingsService
	{
		private static readonly List<SettingRecord> records = new List<SettingRecord>
		{
			new ActiveProfile(StringLookup.elq(1163925565)),
			new ActiveProfile(StringLookup.elq(1163925504)),
			// AltitudeEntryWindow, PromptWindow, SpeechWindow, MainWindow3, MainWindow5, LauncherApp
			new ActiveProfile(SettingKeys.AltitudePrimary),
			new ActiveProfile(SettingKeys.AltitudeSecondary),
			new ActiveProfile(SettingKeys.AltitudeTertiary),
			new ActiveProfile(SettingKeys.HeadingPrimary),
			new ActiveProfile(SettingKeys.HeadingSecondary),
			new ActiveProfile(StringLookup.elq(1164424073)),
			new ActiveProfile(StringLookup.elq(1164424085)),
			new ActiveProfile(StringLookup.elq(1164424105)),
			new ActiveProfile(StringLookup.elq(1164424119)),
			new ActiveProfile(StringLookup.elq(1164424137)),
			new ActiveProfile(StringLookup.elq(1164344492)),
			new ActiveProfile(StringLookup.elq(1164424110)),
			new ActiveProfile(StringLookup.elq(1164424094)),
			new ActiveProfile(SettingKeys.SpeedPreset, 0, null, "0"),
			new ActiveProfile(SettingKeys.SpeedMode),
			new ActiveProfile(SettingKeys.ReadingMode),
			new ActiveProfile("OSD_NORTHEAST"),
			new ActiveProfile("OSD_SOUTHEAST"),
			new ActiveProfile("OSD_SOUTHWEST"),
			new ActiveProfile("CWYK_MESSAGE_BOX"),
			new ActiveProfile(SettingKeys.OsdValue),
			new ActiveProfile(SettingKeys.PeriodicWeather),
			new ActiveProfile(SettingKeys.PositionConfirmation),
			new ActiveProfile(SettingKeys.ParkingBrakeSafeMode),
			new ActiveProfile(SettingKeys.DepartureFlightPlanSafeMode),
			new ActiveProfile(SettingKeys.LandingRateConfirmation),
			new ActiveProfile(SettingKeys.TransponderSafeMode),
			new ActiveProfile(SettingKeys.CalloutConfirmation),
			new ActiveProfile(SettingKeys.OnGroundSafeMode),
			new ActiveProfile(SettingKeys.SecondAction),
			new ActiveProfile(SettingKeys.PpsSafeMode),
			new ActiveProfile(SettingKeys.RemoteFirstValue),
			new ActiveProfile(SettingKeys.RemoteSecondValue),
			new ActiveProfile(SettingKeys.RemoteThirdValue),
			new ActiveProfile(SettingKeys.RemoteCurrentValue),
		};

		static SettingsService()
		{
			StringCollection stored = obvanex.Properties.Settings.Default.SettingRecords;
			if (stored == null)
			{
				return;
			}
			foreach (string line in stored)
			{
				string[] parts = line.Split('\t');
				ActiveProfile profile = records.OfType<ActiveProfile>().FirstOrDefault(r => r.Name == parts[0]);
				if (parts.Length == 3 && profile != null && int.TryParse(parts[1], out int key))
				{
					profile.yit.Key = key;
					profile.yit.Value = parts[2];
				}
			}
		}

		public static IEnumerable<SettingRecord> yqs()
		{
			return records;
		}

		public static void fqw(string text)
		{
			Enter(StringLookup.elq(1163925504), text);
		}

		public static void yrj()
		{
			Toggle(StringLookup.elq(1163925565));
		}

		// AltitudeEntryWindow: the MCP altitude is written to the simulator, where the window reads it.
		public static void fqu(string text)
		{
			if (ushort.TryParse(text, out ushort altitude))
			{
				SimVariables.DisplayResources.MCP_Altitude.Value = altitude;
			}
		}

		public static void yrc()
		{
			Toggle(SettingKeys.AltitudePrimary);
		}

		public static void yre()
		{
			Toggle(SettingKeys.AltitudeSecondary);
		}

		public static void yra()
		{
			Toggle(SettingKeys.AltitudeTertiary);
		}

		// Push buttons (also fzg, fze, fzf and RunFirstAction): no view shows a state for them.
		public static void yqx()
		{
		}

		// PromptWindow
		public static void fqv(string text)
		{
			if (ushort.TryParse(text, out ushort heading))
			{
				SimVariables.DisplayResources.MCP_Heading.Value = heading;
			}
		}

		public static void yrg()
		{
			Toggle(SettingKeys.HeadingPrimary);
		}

		public static void yrh()
		{
			Toggle(SettingKeys.HeadingSecondary);
		}

		// SpeechWindow, and LauncherApp's hotkeys for the steps (fve, fvf) and presets (fvg to fvk)
		public static void fqx(string text)
		{
			if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float speed))
			{
				SimVariables.DisplayResources.MCP_IASMach.Value = speed;
			}
		}

		public static void fre()
		{
			Toggle(StringLookup.elq(1164424073));
		}

		public static void fuz()
		{
			Toggle(StringLookup.elq(1164424085));
		}

		public static void N1()
		{
			Toggle(StringLookup.elq(1164424105));
		}

		public static void fvb()
		{
			Toggle(StringLookup.elq(1164424119));
		}

		public static void fvc()
		{
			Toggle(StringLookup.elq(1164424137));
		}

		public static void fvd()
		{
			Toggle(StringLookup.elq(1164344492));
		}

		public static void fva()
		{
			Toggle(StringLookup.elq(1164424094));
		}

		public static void fzg()
		{
		}

		public static void fsy(int mode)
		{
			Select(SettingKeys.SpeedMode, mode);
		}

		public static ReaderMode yqu()
		{
			return (ReaderMode)Find(SettingKeys.ReadingMode).yit.Key;
		}

		public static void fuy()
		{
			Select(SettingKeys.ReadingMode, (int)(yqu() == ReaderMode.Throttle1 ? ReaderMode.Speech : ReaderMode.Throttle1));
		}

		public static double frc()
		{
			return double.Parse(Find(SettingKeys.SpeedPreset).yit.Value, CultureInfo.InvariantCulture);
		}

		public static void fve()
		{
			Enter(SettingKeys.SpeedPreset, (frc() + 1).ToString(CultureInfo.InvariantCulture));
		}

		public static void fvf()
		{
			Enter(SettingKeys.SpeedPreset, (frc() - 1).ToString(CultureInfo.InvariantCulture));
		}

		public static void fvg()
		{
			Enter(SettingKeys.SpeedPreset, "100");
		}

		public static void fvh()
		{
			Enter(SettingKeys.SpeedPreset, "272");
		}

		public static void fvi()
		{
			Enter(SettingKeys.SpeedPreset, "400");
		}

		public static void fvj()
		{
			Enter(SettingKeys.SpeedPreset, "250");
		}

		public static void fvk()
		{
			Enter(SettingKeys.SpeedPreset, "0");
		}

		// MainWindow3
		public static void fqy(string text)
		{
			Enter(SettingKeys.OsdValue, text);
		}

		public static void fzb()
		{
			Toggle("OSD_NORTHEAST");
		}

		public static void fzc()
		{
			Toggle("OSD_SOUTHEAST");
		}

		public static void fzd()
		{
			Toggle("OSD_SOUTHWEST");
		}

		public static void fze()
		{
		}

		public static void fzf()
		{
		}

		// MainWindow5
		public static void TogglePeriodicWeather()
		{
			Toggle(SettingKeys.PeriodicWeather);
		}

		public static void TogglePositionConfirmation()
		{
			Toggle(SettingKeys.PositionConfirmation);
		}

		public static void ToggleParkingBrakeSafeMode()
		{
			Toggle(SettingKeys.ParkingBrakeSafeMode);
		}

		public static void ToggleDepartureFlightPlanSafeMode()
		{
			Toggle(SettingKeys.DepartureFlightPlanSafeMode);
		}

		public static void ToggleLandingRateConfirmation()
		{
			Toggle(SettingKeys.LandingRateConfirmation);
		}

		public static void ToggleTransponderSafeMode()
		{
			Toggle(SettingKeys.TransponderSafeMode);
		}

		public static void ToggleCalloutConfirmation()
		{
			Toggle(SettingKeys.CalloutConfirmation);
		}

		public static void ToggleOnGroundSafeMode()
		{
			Toggle(SettingKeys.OnGroundSafeMode);
		}

		public static void TogglePpsSafeMode()
		{
			Toggle(SettingKeys.PpsSafeMode);
		}

		public static void RunSecondAction()
		{
			Toggle(SettingKeys.SecondAction);
		}

		public static void RunFirstAction()
		{
		}

		// LauncherApp, in server mode: the values of the machine that the program commands
		public static string yrb()
		{
			return Find(SettingKeys.RemoteFirstValue).yit.Value;
		}

		public static string yqy()
		{
			return Find(SettingKeys.RemoteSecondValue).yit.Value;
		}

		public static string yrd()
		{
			return Find(SettingKeys.RemoteThirdValue).yit.Value;
		}

		public static string frd()
		{
			return Find(SettingKeys.RemoteCurrentValue).yit.Value;
		}

		private static ActiveProfile Find(string name)
		{
			return records.OfType<ActiveProfile>().First(r => r.Name == name);
		}

		private static void Toggle(string name)
		{
			Switch(name, !Find(name).yit.IsOn);
		}

		private static void Switch(string name, bool on)
		{
			ActiveProfile profile = Find(name);
			Store(profile, profile.yit.Key, on ? profile.yit.OnValue : profile.yit.OffValue);
		}

		private static void Select(string name, int key)
		{
			ActiveProfile profile = Find(name);
			Store(profile, key, profile.yit.Value);
		}

		private static void Enter(string name, string text)
		{
			ActiveProfile profile = Find(name);
			Store(profile, profile.yit.Key, text);
		}

		/// <summary>
		/// Sets the record's state and writes every record's state into the user settings.
		/// </summary>
		private static void Store(ActiveProfile profile, int key, string value)
		{
			lock (records)
			{
				profile.yit.Key = key;
				profile.yit.Value = value;
				StringCollection stored = new StringCollection();
				foreach (ActiveProfile record in records.OfType<ActiveProfile>())
				{
					stored.Add($"{record.Name}\t{record.yit.Key}\t{record.yit.Value}");
				}
				obvanex.Properties.Settings.Default.SettingRecords = stored;
			}
		}

		/// <summary>
		/// The aircraft of the 737 MCP, whose V/S panel takes from it the status of its mode on.
		/// </summary>
		public static ActivationModel Activation()
		{
			return ServiceLocator.GetAircraftData() as ActivationModel;
		}
	}
}
