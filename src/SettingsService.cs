using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using FSUIPC;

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
			new ActiveProfile(SettingKeys.PrimaryKey),
			new ActiveProfile(SettingKeys.SecondaryKey),
			new ActiveProfile(SettingKeys.HotkeyActionA) { Marker = new HotkeyMarkers.ActionA() },
			new ActiveProfile(SettingKeys.HotkeyActionB) { Marker = new HotkeyMarkers.ActionB() },
			new ActiveProfile(SettingKeys.HotkeyActionC) { Marker = new HotkeyMarkers.ActionC() },
			new ActiveProfile(SettingKeys.HotkeyActionD) { Marker = new HotkeyMarkers.ActionD() },
			new ActiveProfile(SettingKeys.HotkeyActionE) { Marker = new HotkeyMarkers.ActionE() },
			new ActiveProfile(SettingKeys.HotkeyActionF) { Marker = new HotkeyMarkers.ActionF() },
			new ActiveProfile(SettingKeys.HotkeyReset) { Marker = new HotkeyMarkers.Reset() },
			new ActiveProfile(SettingKeys.HotkeyActionG) { Marker = new HotkeyMarkers.ActionG() },
			new ActiveProfile(SettingKeys.HotkeyActionH) { Marker = new HotkeyMarkers.ActionH() },
			new ActiveProfile(SettingKeys.HotkeyActionI) { Marker = new HotkeyMarkers.ActionI() },
			new ActiveProfile(SettingKeys.NavigationFirstChoice),
			new ActiveProfile(SettingKeys.NavigationSecondChoice),
			new ActiveProfile(SettingKeys.NavigationThirdChoice),
			new ActiveProfile(SettingKeys.NavigationFifthChoice),
			new ActiveProfile(SettingKeys.IrsGeneralMode),
			new ActiveProfile(SettingKeys.IrsDisplayMode),
			new ActiveProfile(SettingKeys.IrsDisplayRate),
			new ActiveProfile(SettingKeys.IrsValueOne),
			new ActiveProfile(SettingKeys.IrsValueTwo),
			new ActiveProfile(SettingKeys.IrsValueThree),
			new ActiveProfile(SettingKeys.IrsValueFour),
			new ActiveProfile(SettingKeys.IrsValueFive),
			new ActiveProfile(SettingKeys.IrsValueSix),
			new ActiveProfile(SettingKeys.IrsValueSeven),
			new ActiveProfile(SettingKeys.IrsValueEight),
			new ActiveProfile(SettingKeys.IrsValueNine),
			new ActiveProfile(StringLookup.elq(1164366059)),
			new ActiveProfile(StringLookup.elq(1164366061)),
			new ActiveProfile(StringLookup.elq(1164366063)),
			new ActiveProfile(StringLookup.elq(1164366065)),
			new ActiveProfile(StringLookup.elq(1164366067)),
			new ActiveProfile(StringLookup.elq(1164366069)),
			new ActiveProfile(StringLookup.elq(1164366071)),
			new ActiveProfile(StringLookup.elq(1164366073)),
			new ActiveProfile(SettingKeys.CatalogFirstValue, 0, null, "0"),
			new ActiveProfile(SettingKeys.CatalogSecondValue, 0, null, "0"),
			new ActiveProfile(SettingKeys.CatalogMode),
			new ActiveProfile(SettingKeys.CatalogFirstToggle),
			new ActiveProfile(SettingKeys.CatalogSecondToggle),
			new ActiveProfile(SettingKeys.CatalogThirdToggle),
			new ActiveProfile(SettingKeys.CatalogLevel),
			new ActiveProfile(SettingKeys.CatalogFirstText),
			new ActiveProfile(SettingKeys.CatalogSecondText),
			new ActiveProfile(SettingKeys.CatalogThirdText),
			new ActiveProfile(SettingKeys.CatalogFourthText),
			new ActiveProfile(SettingKeys.CatalogFifthText),
			new ActiveProfile(SettingKeys.GenericAnalogLeftIn, 910124194),
			new ActiveProfile(SettingKeys.GenericAnalogLeftOut, 1713366151),
			new ActiveProfile(SettingKeys.GenericAnalogRightIn, 1435296730),
			new ActiveProfile(SettingKeys.GenericAnalogRightOut, 870802480),
			new ActiveProfile(SettingKeys.TfiValueOne, 919287190),
			new ActiveProfile(SettingKeys.TfiValueTwo, 2211070562),
			new ActiveProfile(SettingKeys.TfiValueThree, 1292580158),
			new ActiveProfile(SettingKeys.TfiValueFour, 1264124986),
			new ActiveProfile(SettingKeys.TfiValueFive, 1630021201),
			new ActiveProfile(SettingKeys.TfiValueSix, 1663262972),
			new ActiveProfile("#biIii1i1ii1", 0, "#biIii1lii1"),
			new ActiveProfile(SettingKeys.AutopilotMode) { Marker = PMDG_FLAPS.TRAILING_EDGE },
			new ActiveProfile(SettingKeys.FuelValue),
			new ActiveProfile(SettingKeys.FuelToggle, 0, "On"),
			new ActiveProfile(SettingKeys.PayloadStationOne),
			new ActiveProfile(SettingKeys.PayloadStationTwo),
			new ActiveProfile(SettingKeys.PayloadStationThree),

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

		/// <summary>
		/// The hotkey page: its two keys, its toggles and its reset button.
		/// </summary>
		public static void fsw(int key)
		{
			Select(SettingKeys.PrimaryKey, key);
		}

		public static void fsx(int key)
		{
			Select(SettingKeys.SecondaryKey, key);
		}

		public static void ful()
		{
			Toggle(SettingKeys.HotkeyActionA);
		}

		public static void fum()
		{
			Toggle(SettingKeys.HotkeyActionB);
		}

		public static void fun()
		{
			Toggle(SettingKeys.HotkeyActionC);
		}

		public static void fuo()
		{
			Toggle(SettingKeys.HotkeyActionD);
		}

		public static void fup()
		{
			Toggle(SettingKeys.HotkeyActionE);
		}

		public static void fuu()
		{
			Toggle(SettingKeys.HotkeyActionF);
		}

		public static void fuv()
		{
			Toggle(SettingKeys.HotkeyActionG);
		}

		public static void fuw()
		{
			Toggle(SettingKeys.HotkeyActionH);
		}

		public static void fux()
		{
			Toggle(SettingKeys.HotkeyActionI);
		}

		public static void fuq()
		{
			Toggle(SettingKeys.HotkeyReset);
		}

		/// <summary>
		/// SettingsPanel3: four choices, and two L:vars of the simulator.
		/// </summary>
		public static void fsq(int key)
		{
			Select(SettingKeys.NavigationFirstChoice, key);
		}

		public static void fsv(int key)
		{
			Select(SettingKeys.NavigationSecondChoice, key);
		}

		public static void fsr(int key)
		{
			Select(SettingKeys.NavigationThirdChoice, key);
		}

		public static void fst(int key)
		{
			Select(SettingKeys.NavigationFifthChoice, key);
		}

		public static void fss(int key)
		{
			FSUIPCConnection.WriteLVar(StringLookup.elq(1164319629), key);
		}

		public static void fsu(int key)
		{
			FSUIPCConnection.WriteLVar(StringLookup.elq(1164319648), key);
		}

		/// <summary>
		/// SettingsPanel4: the general mode (keys 1 to 4), the display mode and the display rate.
		/// </summary>
		public static void frp()
		{
			Select(SettingKeys.IrsGeneralMode, 1);
		}

		public static void frq()
		{
			Select(SettingKeys.IrsGeneralMode, 2);
		}

		public static void frr()
		{
			Select(SettingKeys.IrsGeneralMode, 3);
		}

		public static void frs()
		{
			Select(SettingKeys.IrsGeneralMode, 4);
		}

		public static void frh()
		{
			Select(SettingKeys.IrsDisplayMode, 0);
		}

		public static void fri()
		{
			Select(SettingKeys.IrsDisplayMode, 1);
		}

		public static void frj()
		{
			Select(SettingKeys.IrsDisplayMode, 2);
		}

		public static void frk()
		{
			Select(SettingKeys.IrsDisplayMode, 3);
		}

		public static void frl()
		{
			Select(SettingKeys.IrsDisplayRate, 0);
		}

		public static void frm()
		{
			Select(SettingKeys.IrsDisplayRate, 1);
		}

		public static void frn()
		{
			Select(SettingKeys.IrsDisplayRate, 2);
		}

		public static void fro()
		{
			Select(SettingKeys.IrsDisplayRate, 3);
		}

		/// <summary>
		/// SettingsView: the enable and disable toggles.
		/// </summary>
		public static void frv()
		{
			Switch(StringLookup.elq(1164366059), true);
		}

		public static void frw()
		{
			Switch(StringLookup.elq(1164366059), false);
		}

		public static void frx()
		{
			Switch(StringLookup.elq(1164366061), false);
		}

		public static void fry()
		{
			Switch(StringLookup.elq(1164366061), true);
		}

		/// <summary>
		/// SettingsPage: two values stepped by plus and minus, two choices and three toggles.
		/// </summary>
		public static void fss()
		{
			Step(SettingKeys.CatalogFirstValue, 1);
		}

		public static void fst()
		{
			Step(SettingKeys.CatalogFirstValue, -1);
		}

		public static void fsu()
		{
			Step(SettingKeys.CatalogSecondValue, 1);
		}

		public static void fsv()
		{
			Step(SettingKeys.CatalogSecondValue, -1);
		}

		public static void fsd(int key)
		{
			Select(SettingKeys.CatalogMode, key);
		}

		public static void fse(int on)
		{
			Switch(SettingKeys.CatalogFirstToggle, on == 1);
		}

		public static void fsf(int on)
		{
			Switch(SettingKeys.CatalogSecondToggle, on == 1);
		}

		public static void fsg(int on)
		{
			Switch(SettingKeys.CatalogThirdToggle, on == 1);
		}

		public static void fsh(int key)
		{
			Select(SettingKeys.CatalogLevel, key);
		}

		/// <summary>
		/// SectionPage15: the two pairs of analog in and out toggles.
		/// </summary>
		public static void ToggleInput1()
		{
			Toggle(SettingKeys.GenericAnalogLeftIn);
		}

		public static void ToggleOutput1()
		{
			Toggle(SettingKeys.GenericAnalogLeftOut);
		}

		public static void ToggleInput2()
		{
			Toggle(SettingKeys.GenericAnalogRightIn);
		}

		public static void ToggleOutput2()
		{
			Toggle(SettingKeys.GenericAnalogRightOut);
		}

		/// <summary>
		/// ApplyPanel: its toggle.
		/// </summary>
		public static void frt()
		{
			Switch("#biIii1i1ii1", true);
		}

		public static void fru()
		{
			Switch("#biIii1i1ii1", false);
		}

		/// <summary>
		/// AutopilotModePanel: moves the 737 switch from its stored position to the chosen one.
		/// </summary>
		public static void fqu(PMDG_737_NGX_Control control, int from, int to, bool send)
		{
			FSUIPCConnection.SendControlToFS(control, to);
			Select(SettingKeys.AutopilotMode, to);
		}

		/// <summary>
		/// StatusPanel: the fuel toggle.
		/// </summary>
		public static void frz()
		{
			Switch(SettingKeys.FuelToggle, true);
		}

		public static void fsa()
		{
			Switch(SettingKeys.FuelToggle, false);
		}

		/// <summary>
		/// Adds the step to the number that the record stores.
		/// </summary>
		private static void Step(string name, int step)
		{
			int.TryParse(Find(name).yit.Value, out int value);
			Enter(name, (value + step).ToString());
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

		public static ReaderMode GetReaderMode()
		{
			return (ReaderMode)Find(SettingKeys.ReadingMode).yit.Key;
		}

		public static void fuy()
		{
			Select(SettingKeys.ReadingMode, (int)(GetReaderMode() == ReaderMode.Throttle1 ? ReaderMode.Speech : ReaderMode.Throttle1));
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
