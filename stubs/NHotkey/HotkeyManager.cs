// Stand-in for the NHotkey.Wpf library: global hotkeys. A named key gesture is registered with
// Windows (RegisterHotKey) on a message-only window, and WM_HOTKEY raises that name's handler.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System.Windows.Interop;

namespace NHotkey
{
	public class HotkeyEventArgs : EventArgs
	{
		public HotkeyEventArgs(string name)
		{
			Name = name;
		}

		public string Name { get; }

		public bool Handled { get; set; }
	}
}

namespace NHotkey.Wpf
{
	public sealed class HotkeyManager
	{
		private const int WM_HOTKEY = 0x0312;
		private readonly Dictionary<string, (int Id, EventHandler<HotkeyEventArgs> Handler)> hotkeys = new Dictionary<string, (int Id, EventHandler<HotkeyEventArgs> Handler)>();
		private readonly HwndSource source;
		private int lastId;

		private HotkeyManager()
		{
			// A parent of HWND_MESSAGE (-3) makes a window that only receives messages.
			source = new HwndSource(new HwndSourceParameters("NHotkey") { ParentWindow = new IntPtr(-3) });
			source.AddHook(WndProc);
		}

		public static HotkeyManager Current { get; } = new HotkeyManager();

		public void AddOrReplace(string name, KeyGesture gesture, EventHandler<HotkeyEventArgs> handler)
		{
			Remove(name);
			int id = ++lastId;
			// ModifierKeys Alt, Control, Shift and Windows have the values of MOD_ALT, MOD_CONTROL, MOD_SHIFT and MOD_WIN.
			if (!RegisterHotKey(source.Handle, id, (uint)gesture.Modifiers, (uint)KeyInterop.VirtualKeyFromKey(gesture.Key)))
			{
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}
			hotkeys[name] = (id, handler);
		}

		public void Remove(string name)
		{
			if (hotkeys.Remove(name, out (int Id, EventHandler<HotkeyEventArgs> Handler) hotkey))
			{
				UnregisterHotKey(source.Handle, hotkey.Id);
			}
		}

		private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
		{
			if (msg == WM_HOTKEY)
			{
				foreach (KeyValuePair<string, (int Id, EventHandler<HotkeyEventArgs> Handler)> hotkey in hotkeys)
				{
					if (hotkey.Value.Id == wParam.ToInt32())
					{
						HotkeyEventArgs args = new HotkeyEventArgs(hotkey.Key);
						hotkey.Value.Handler?.Invoke(this, args);
						handled = args.Handled;
						break;
					}
				}
			}
			return IntPtr.Zero;
		}

		[DllImport("user32.dll", SetLastError = true)]
		private static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

		[DllImport("user32.dll", SetLastError = true)]
		private static extern bool UnregisterHotKey(IntPtr hWnd, int id);
	}
}
