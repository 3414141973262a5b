using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;

namespace App.Views
{
	/// <summary>
	/// The program's global hotkeys: one for each command of LauncherApp.HandleCommand and of
	/// RunCommand(string), which takes the names that HandleCommand doesn't know. Each is named as
	/// its command, the name the start registers it under with NHotkey. Their keys as shipped are
	/// not in the source, so each starts unassigned; the keys given are kept in a file of the
	/// program's data folder.
	/// </summary>
	public static class ShortcutService
	{
		private static readonly int[] commands =
		{
			1164345528, 1164345583, 1164345478, 1164345427, 1164345505, 1164346358, 1164346250, 1164346270,
			1164346290, 1164346338, 1164345450, 1164345470, 1164345362, 1164346318, 1164345382, 1164345402,
			1164346075, 1164346182, 1164346205, 1164346052, 1164346138, 1164346224, 1164346161, 1164346119,
			1164346037, 1164346012, 1164345930, 1164345955, 1164346094, 1164345976, 1164345991, 1164348081,
			1164345873, 1164345901, 1164346852, 1164346825, 1164346734, 1164346682, 1164346627, 1164346696,
			1164346717, 1164346644, 1164346769, 1164346807, 1164346665, 1164346786, 1164346575, 1164346590,
			1164346609, 1164346554, 1164346444, 1164346462, 1164346480, 1164346370, 1164346388, 1164346406,
			1164346424, 1164347338, 1164346518, 1164346536, 1164347388, 1164347356, 1164347372, 1164347324,
			1164347220, 1164347244, 1164347140, 1164347276, 1164347300, 1164347164, 1164347190, 1164347088,
			1164347117, 1164346948, 1164347014, 1164347047, 1164360138, 1164346924, 1164346755, 1164346496,
			1164346981, 1164346888, 1164360168, 1164348017, 1164348764, 1164348784, 1164348678, 1164348700,
			1164348825, 1164348846, 1164348743, 1164348660, 1164348555, 1164348722, 1164348616, 1164347913,
			1164347937, 1164348597, 1164348497, 1164347961, 1164348881, 1164348905, 1164348801, 1164348525,
			1164348420, 1164348638, 1164348447, 1164348464, 1164348574
		};

		private static readonly string path = Path.Combine(GridSortOptions.DataDirectory, "hotkeys.txt");

		private static List<ShortcutBinding> bindings;

		/// <summary>
		/// The hotkeys, with the keys last given.
		/// </summary>
		public static List<ShortcutBinding> zhd()
		{
			if (bindings == null)
			{
				bindings = commands.Select(id => new ShortcutBinding(StringLookup.elq(id))).ToList();
				if (File.Exists(path))
				{
					foreach (string[] parts in File.ReadAllLines(path).Select(line => line.Split('\t')))
					{
						ShortcutBinding binding = bindings.Find(b => b.Name == parts[0]);
						if (binding != null && parts.Length == 2)
						{
							binding.Load(parts[1]);
						}
					}
				}
			}
			return bindings;
		}

		/// <summary>
		/// Restores the keys as shipped.
		/// </summary>
		public static void mez()
		{
			foreach (ShortcutBinding binding in zhd())
			{
				binding.Load(null);
			}
			Store();
		}

		/// <summary>
		/// Whether the keys make a hotkey.
		/// </summary>
		public static bool mez(string keys)
		{
			return Gesture(keys) != null;
		}

		/// <summary>
		/// The modifier keys that may come before the key, each with its modifier.
		/// </summary>
		private static readonly Dictionary<Key, ModifierKeys> modifierKeys = new Dictionary<Key, ModifierKeys>
		{
			{ Key.LeftCtrl, ModifierKeys.Control }, { Key.RightCtrl, ModifierKeys.Control },
			{ Key.LeftShift, ModifierKeys.Shift }, { Key.RightShift, ModifierKeys.Shift },
			{ Key.LeftAlt, ModifierKeys.Alt }, { Key.RightAlt, ModifierKeys.Alt },
			{ Key.LWin, ModifierKeys.Windows }, { Key.RWin, ModifierKeys.Windows }
		};

		/// <summary>
		/// The keys as the editor gives them, Key names joined by '+' ("LeftCtrl+LeftShift+F1": the
		/// modifier keys, then the key), as the gesture to register, or null unless they are one key
		/// with at least one modifier.
		/// </summary>
		public static KeyGesture Gesture(string keys)
		{
			string[] parts = (keys ?? string.Empty).Split('+');
			ModifierKeys modifiers = ModifierKeys.None;
			Key key;
			foreach (string part in parts.Take(parts.Length - 1))
			{
				if (!Enum.TryParse(part, out key) || !modifierKeys.TryGetValue(key, out ModifierKeys modifier))
				{
					return null;
				}
				modifiers |= modifier;
			}
			if (modifiers == ModifierKeys.None || !Enum.TryParse(parts[parts.Length - 1], out key) || key == Key.None)
			{
				return null;
			}
			try
			{
				return new KeyGesture(key, modifiers);
			}
			catch (Exception)
			{
				// KeyGesture refuses a modifier key as the key, and a key it doesn't know.
				return null;
			}
		}

		/// <summary>
		/// Each hotkey's name with its gesture, null while it has none.
		/// </summary>
		public static IEnumerable<KeyValuePair<string, KeyGesture>> Hotkeys()
		{
			return zhd().Select(b => new KeyValuePair<string, KeyGesture>(b.Name, Gesture(b.Keys)));
		}

		/// <summary>
		/// Keeps the keys in the file and gives them to the running program's hotkeys.
		/// </summary>
		internal static void Store()
		{
			Directory.CreateDirectory(GridSortOptions.DataDirectory);
			File.WriteAllLines(path, zhd().Where(b => b.Keys != null).Select(b => b.Name + "\t" + b.Keys));
			LauncherApp.GetInstance().RegisterHotkeys(Hotkeys());
		}
	}
}
