using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows;
using System.Windows.Threading;
using DavyKager;
using FSUIPC;
using obvanex.Properties;

namespace App.Views
{
	public sealed partial class LauncherApp : Application
	{
		// The program commands no other machine, is commanded by none and takes no raw
		// connection: those modes are not rebuilt (see RemoteModes.cs).
		private readonly bool IsServerMode;

		private readonly bool IsClientMode;

		private readonly bool raw;

		private readonly bool muted;

		/// <summary>
		/// Reads the simulator every second while it runs.
		/// </summary>
		private readonly DispatcherTimer pollTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };

		private bool timerActive;

		private bool dialogOpen;

		/// <summary>
		/// True while describing: a hotkey speaks its description instead of running.
		/// </summary>
		private bool describing;

		/// <summary>
		/// The last text that rbg gave out.
		/// </summary>
		private string lastMessage;

		private readonly ResourceManager resources = Localization.Strings.ResourceManager;

		private readonly FlightData flightData = new FlightData();

		public LauncherApp()
		{
			pollTimer.Tick += (sender, e) =>
			{
				if (FSUIPCConnection.IsOpen)
				{
					FSUIPCConnection.Process();
				}
			};
			pollTimer.Start();
			timerActive = true;
		}

		/// <summary>
		/// The program's start: the screen reader, the hotkeys as the user last gave them, then
		/// the main shell, whose closing ends the program.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			LauncherApp app = new LauncherApp { ShutdownMode = ShutdownMode.OnMainWindowClose };
			Dialogs.Initialize();
			app.RegisterHotkeys(ShortcutService.Hotkeys());
			app.Run(new MainWindow4());
		}

		public Options Options { get; } = new Options();

		private bool autoConnect
		{
			get { return Settings.Default.AutoConnect; }
			set { Settings.Default.AutoConnect = value; }
		}

		private List<FsFuelTank> fuelTanks => FSUIPCConnection.PayloadServices.FuelTanks;

		private int GroundSpeed => flightData.GroundSpeed;

		public static Options zjw()
		{
			return GetInstance().Options;
		}

		/// <summary>
		/// Gives out a readout: the label and value when labelled is set, else the text. It is
		/// kept as the last message and, when speak is set, spoken through the screen reader (and
		/// shown in Braille while OutputBraille is on), cutting off what is being said if
		/// interrupt is set; forceToStart loads the screen reader first.
		/// </summary>
		private void rbg(string label, string value, bool labelled, string text, bool speak, bool interrupt, bool forceToStart)
		{
			string message = labelled ? $"{label} {value}" : text;
			lastMessage = message;
			if (!speak)
			{
				return;
			}
			if (forceToStart)
			{
				Tolk.Load();
			}
			if (Settings.Default.OutputBraille)
			{
				Tolk.Output(message, interrupt);
			}
			else
			{
				Tolk.Speak(message, interrupt);
			}
		}

		private void rbi(string text)
		{
			rbg(string.Empty, string.Empty, false, text, true, false, false);
		}

		private bool zkd()
		{
			return describing;
		}

		private void rbj(bool on)
		{
			describing = on;
		}

		/// <summary>
		/// Speaks the value that a settings command has just set, as SpeechWindow does after its
		/// steps.
		/// </summary>
		private void rek()
		{
			double value = SettingsService.frc();
			string text;
			if (value == 0d)
			{
				text = StringLookup.elq(1164356097);
			}
			else if (value == 100d)
			{
				text = StringLookup.elq(1164356118);
			}
			else if (value == 250d)
			{
				text = StringLookup.elq(1164356145);
			}
			else if (value == 272d)
			{
				text = StringLookup.elq(1164357062);
			}
			else if (value == 400d)
			{
				text = StringLookup.elq(1164357087);
			}
			else
			{
				text = $"{StringLookup.elq(1164367842)}{value}{StringLookup.elq(1164366537)}";
			}
			rbg(string.Empty, string.Empty, false, text, true, false, false);
		}

		/// <summary>
		/// The wind report takes the lowest layer that reaches up to the aircraft.
		/// </summary>
		private bool ShouldIncludeLayer(FsWindLayer layer)
		{
			return layer.UpperAltitudeFeet >= Options.AircraftAltitudeMSL();
		}

		// What these did is shown neither by their callers nor by any comment, and src holds
		// nothing of it: they do nothing.
		private void rbg(bool value)
		{
		}

		private void rbh(bool value)
		{
		}

		private void rbi(int tank)
		{
		}

		private void rej()
		{
		}

		private void rcy()
		{
		}

		private void rcz()
		{
		}

		private void rda()
		{
		}

		private void rdb()
		{
		}

		private void rdc()
		{
		}

		private void rde()
		{
		}

		private void rdf()
		{
		}

		private void rdg()
		{
		}

		private void rdh()
		{
		}

		private void rdi()
		{
		}

		private void rdk()
		{
		}

		private void rdl()
		{
		}

		private void rdm()
		{
		}

		private void rdn()
		{
		}

		private void rdo()
		{
		}

		private void rdp()
		{
		}

		private void rdq()
		{
		}

		private void rdr()
		{
		}

		private void rds()
		{
		}

		private void rdt()
		{
		}

		private void rdu()
		{
		}

		private void rdv()
		{
		}

		private void rdw()
		{
		}

		private void rdx()
		{
		}

		private void rdz()
		{
		}

		private void rec()
		{
		}

		private void red()
		{
		}

		private void zkb()
		{
		}

		private void zkg()
		{
		}
	}
}
