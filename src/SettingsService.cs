using System.Collections.Generic;
using System.Collections.Specialized;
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
			new ActiveProfile(SettingKeys.HotkeyActionA) { l1ll1I1l11 = new il.iillliI1il.l11Iill11iiI() },
			new ActiveProfile(SettingKeys.HotkeyActionB) { l1ll1I1l11 = new il.llIIl11iIlI.iiIlI1Il() },
			new ActiveProfile(SettingKeys.HotkeyActionC) { l1ll1I1l11 = new il.llli1i1Il1I.iIi1l1IiiI() },
			new ActiveProfile(SettingKeys.HotkeyActionD) { l1ll1I1l11 = new il.llli1i1Il1i.Il1iIiIii1() },
			new ActiveProfile(SettingKeys.HotkeyActionE) { l1ll1I1l11 = new il.ilIIIIlIIiI.iI1iiIIli() },
			new ActiveProfile(SettingKeys.HotkeyActionF) { l1ll1I1l11 = new il.ilIIIIlIIii.iI1iiIliii() },
			new ActiveProfile(SettingKeys.HotkeyReset) { l1ll1I1l11 = new il.ilIIIIlIIil.Il1liiI1ili() },
			new ActiveProfile(SettingKeys.HotkeyActionG) { l1ll1I1l11 = new il.IiiIi1ii1l.i1Iilii1ll() },
			new ActiveProfile(SettingKeys.HotkeyActionH) { l1ll1I1l11 = new il.IiiIi1ii1l.I1i1i1llll() },
			new ActiveProfile(SettingKeys.HotkeyActionI) { l1ll1I1l11 = new il.IiiIi1ii1l.iIIIlllili() },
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
			new ActiveProfile(SettingKeys.AutopilotMode) { l1ll1I1l11 = PMDG_FLAPS.TRAILING_EDGE },
			new ActiveProfile(SettingKeys.FuelValue),
			new ActiveProfile(SettingKeys.FuelToggle, 0, "On"),
			new ActiveProfile(SettingKeys.PayloadStationOne),
			new ActiveProfile(SettingKeys.PayloadStationTwo),
			new ActiveProfile(SettingKeys.PayloadStationThree),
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
