using System.Collections.Generic;
using System.Collections.Specialized;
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
