// Stand-ins for the server, client and raw modes, in which the program commands other machines,
// is commanded by one, or takes a raw connection. That side is not rebuilt: the program starts in
// none of these modes (LauncherApp's IsServerMode, IsClientMode and raw stay false), so no command
// reaches these. They hold no remote machine: its values are empty and its panels are hidden forms.
using System.Collections.Generic;
using System.Windows.Forms;

namespace App.Views
{
	/// <summary>
	/// The server's session with the machines it commands; each call would show a panel there.
	/// </summary>
	public static class Session
	{
		public static void yjv()
		{
		}

		public static void bky()
		{
		}

		public static void bkx()
		{
		}

		public static void bkz()
		{
		}

		public static void bla()
		{
		}
	}

	/// <summary>
	/// The client's panels, found by name, and the values the server sent.
	/// </summary>
	public static class ControlRegistry
	{
		private static readonly RemotePanels panels = new RemotePanels();

		public static RemotePanels hlu()
		{
			return panels;
		}

		public static void hmq()
		{
		}

		public static void hmw()
		{
		}

		public static void hmp()
		{
		}

		public static void hmv()
		{
		}

		public static void yta()
		{
		}

		public static int ysz()
		{
			return 0;
		}

		public static int ytc()
		{
			return 0;
		}
	}

	/// <summary>
	/// The raw connection's panels, found by name, and the values it sent.
	/// </summary>
	public static class ClientState
	{
		private static readonly RemotePanels panels = new RemotePanels();

		public static RemotePanels ykb()
		{
			return panels;
		}

		public static string ykl()
		{
			return string.Empty;
		}

		public static string ykj()
		{
			return string.Empty;
		}

		public static string ykn()
		{
			return string.Empty;
		}

		public static int ykf()
		{
			return 0;
		}

		public static IEnumerable<ActiveProfile> ykc()
		{
			return new ActiveProfile[0];
		}

		public static void ykk()
		{
		}

		public static void ykh()
		{
		}

		public static void ykd()
		{
		}
	}

	/// <summary>
	/// Panels by name; a panel not yet asked for is made, hidden.
	/// </summary>
	public sealed class RemotePanels
	{
		private readonly Dictionary<string, Control> panels = new Dictionary<string, Control>();

		public Control this[string name]
		{
			get
			{
				if (!panels.TryGetValue(name, out Control panel))
				{
					panel = new Form { Text = name };
					panels[name] = panel;
				}
				return panel;
			}
		}
	}

	/// <summary>
	/// The host that takes the commands of another machine in client mode.
	/// </summary>
	public sealed class CommandHost
	{
	}
}
