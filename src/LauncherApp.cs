/*
 * Routes a command string to its action: opening dialogs and windows, bringing up existing panels,
 * or building spoken and displayed text through rbg. RunCommand compares the command against
 * decoded strings one at a time, runs the first match and returns. An unmatched command ends in a
 * Tolk output call. Most commands first check IsServerMode, then IsClientMode, then raw, so server
 * mode wins when more than one is set. A final fallback, usually a MessageDialog, runs when none
 * of the three modes applies.
 */
using System.Windows;
using Control = System.Windows.Forms.Control;

namespace App.Views;

public sealed partial class LauncherApp : Application
{
	/// <summary>
	/// Every branch ends in its own return, so at most one command runs per call. rbg is called in
	/// two shapes: a label, a value and the announce flag with an empty fourth argument, or three
	/// empty or false arguments followed by ready-made text.
	/// </summary>
	private void RunCommand(string command)
	{
		string value;
		string label;
		string text;
		// announce is never changed, so every label and value readout passes true.
		bool announce = true;
		double number;
		// Comparison uses string equality, so the command must match the decoded string exactly,
		// including case.
		if (command == StringLookup.elq(1164348017))
		{
			new AboutWindow().ShowDialog();
			return;
		}
		if (command == StringLookup.elq(1164348081))
		{
			// When zkd() returns true the command stops here, and neither the rbg text nor
			// rbj(true) runs.
			if (zkd())
			{
				return;
			}
			this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164349378), true, false, false);
			rbj(true);
			return;
		}
		if (command == StringLookup.elq(1164348764))
		{
			rbi(StringLookup.elq(1164349407));
			return;
		}
		if (command == StringLookup.elq(1164348784))
		{
			new MessageDialog(StringLookup.elq(1164349423)).ShowDialog();
			return;
		}
		if (command == StringLookup.elq(1164348678))
		{
			label = StringLookup.elq(1164351170);
			// Readout pattern shared by several commands. Server mode takes its text from
			// SettingsService and raw mode from ClientState; both are spoken as plain text.
			// Otherwise a number from Options is used. For example, a stored 12.5 with its flag
			// set becomes the fixed prefix plus "12.5" under the current culture's formatting.
			if (IsServerMode)
			{
				value = SettingsService.yrb();
				this.rbg(string.Empty, string.Empty, false, value, true, false, false);
				return;
			}
			if (raw)
			{
				value = ClientState.ykl();
				this.rbg(string.Empty, string.Empty, false, value, true, false, false);
				return;
			}
			number = Options.xse;
			value = number.ToString();
			if (Options.xsf)
			{
				value = StringLookup.elq(1164349436) + value;
			}
			this.rbg(label, value, announce, string.Empty, true, false, false);
			return;
		}
		if (command == StringLookup.elq(1164348700))
		{
			if (IsServerMode)
			{
				Session.yjv();
				return;
			}
			if (IsClientMode)
			{
				// An entry is looked up by a fixed key and cast to a WinForms Control. If it is
				// already visible, the user only hears a message and nothing new is opened.
				if (((Control)ControlRegistry.hlu()[StringLookup.elq(1164349323)]).Visible)
				{
					this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164349336), true, false, false);
					return;
				}
				ControlRegistry.hmq();
				return;
			}
			if (raw)
			{
				if (((Control)ClientState.ykb()[StringLookup.elq(1164349323)]).Visible)
				{
					this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164349336), true, false, false);
					return;
				}
				ClientState.ykk();
				return;
			}
			new MessageDialog(StringLookup.elq(1164349248)).ShowDialog();
			return;
		}
		if (command == StringLookup.elq(1164348825))
		{
			if (IsServerMode)
			{
				Session.bky();
				return;
			}
			if (IsClientMode)
			{
				if (((Control)ControlRegistry.hlu()[StringLookup.elq(1164349265)]).Visible)
				{
					this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164349280), true, false, false);
					return;
				}
				ControlRegistry.hmw();
				return;
			}
			// Outside server, client and raw modes this command returns with no message or dialog.
			if (!raw)
			{
				return;
			}
			if (((Control)ClientState.ykb()[StringLookup.elq(1164349265)]).Visible)
			{
				this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164349206), true, false, false);
				return;
			}
			ClientState.ykh();
			return;
		}
		if (command == StringLookup.elq(1164348846))
		{
			// This is the single-argument rbg overload, not the text form used elsewhere.
			this.rbg(true);
			return;
		}
		if (command == StringLookup.elq(1164348743))
		{
			new OptionsWindow().ShowDialog();
			return;
		}
		if (command == StringLookup.elq(1164348660))
		{
			label = StringLookup.elq(1164351326);
			if (IsServerMode)
			{
				value = SettingsService.yqy();
				this.rbg(string.Empty, string.Empty, false, value, true, false, false);
				return;
			}
			if (raw)
			{
				value = ClientState.ykj();
				this.rbg(string.Empty, string.Empty, false, value, true, false, false);
				return;
			}
			number = Options.xsc;
			value = number.ToString();
			if (Options.xsd)
			{
				value = StringLookup.elq(1164349436) + value;
			}
			this.rbg(label, value, announce, string.Empty, true, false, false);
			return;
		}
		if (command == StringLookup.elq(1164348555))
		{
			if (IsServerMode)
			{
				Session.bkx();
				return;
			}
			if (IsClientMode)
			{
				if (((Control)ControlRegistry.hlu()[StringLookup.elq(1164349120)]).Visible)
				{
					this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164349134), true, false, false);
					return;
				}
				ControlRegistry.hmp();
				return;
			}
			if (raw)
			{
				if (((Control)ClientState.ykb()[StringLookup.elq(1164349120)]).Visible)
				{
					this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164349134), true, false, false);
					return;
				}
				((Control)ClientState.ykb()[StringLookup.elq(1164349120)]).Show();
				return;
			}
			new MessageDialog(StringLookup.elq(1164369822)).ShowDialog();
			return;
		}
		if (command == StringLookup.elq(1164348722))
		{
			label = StringLookup.elq(1164351345);
			value = string.Empty;
			// In server mode the value is only produced when the reader mode is Speech; any other
			// mode returns silently.
			if (IsServerMode)
			{
				if (SettingsService.GetReaderMode() != ReaderMode.Speech)
				{
					return;
				}
				value = SettingsService.yrd();
				this.rbg(string.Empty, string.Empty, false, value, true, false, false);
				return;
			}
			if (raw)
			{
				value = ClientState.ykn();
				this.rbg(string.Empty, string.Empty, false, value, true, false, false);
				return;
			}
			number = Options.xsg;
			value = number.ToString();
			if (Options.xsh)
			{
				value = StringLookup.elq(1164349436) + value;
			}
			this.rbg(label, value, announce, string.Empty, true, false, false);
			return;
		}
		if (command == StringLookup.elq(1164348616))
		{
			if (IsServerMode)
			{
				Session.bkz();
				return;
			}
			if (IsClientMode)
			{
				if (((Control)ControlRegistry.hlu()[StringLookup.elq(1164349175)]).Visible)
				{
					this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164349059), true, false, false);
					return;
				}
				ControlRegistry.yta();
				return;
			}
			if (raw)
			{
				if (((Control)ClientState.ykb()[StringLookup.elq(1164349175)]).Visible)
				{
					this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164349094), true, false, false);
					// Besides the rbg message, this case also queues the same text on
					// ErrorReporter.Voice without waiting for it to finish.
					ErrorReporter.Voice.SpeakAsync(StringLookup.elq(1164349094));
					return;
				}
				ClientState.ykd();
				return;
			}
			new MessageDialog(StringLookup.elq(1164348996)).ShowDialog();
			return;
		}
		if (command == StringLookup.elq(1164347913))
		{
			label = StringLookup.elq(1164351235);
			value = string.Empty;
			if (IsServerMode)
			{
				// Only the Braille reader mode fills value here. In server mode the command returns
				// after this block, so with another reader mode nothing is announced.
				if (SettingsService.GetReaderMode() == ReaderMode.Braille)
				{
					value = SettingsService.yrd();
					this.rbg(string.Empty, string.Empty, false, value, true, false, false);
				}
				return;
			}
			else
			{
				// Every mode other than server reads from Options here; unlike the readouts above,
				// there is no separate raw branch.
				number = Options.xsi;
				value = number.ToString();
				if (Options.xsj)
				{
					value = StringLookup.elq(1164349436) + value;
				}
			}
			this.rbg(label, value, announce, string.Empty, true, false, false);
			return;
		}
		if (command == StringLookup.elq(1164347937))
		{
			if (IsServerMode)
			{
				// Server mode runs the same Session.bkz() call as the earlier command that also
				// uses it.
				Session.bkz();
				return;
			}
			new MessageDialog(StringLookup.elq(1164349013)).ShowDialog();
			return;
		}
		if (command == StringLookup.elq(1164348597))
		{
			label = StringLookup.elq(1164351274);
			// This readout ignores the mode flags and always comes from Options.
			number = Options.xsk;
			value = number.ToString();
			if (Options.xsl)
			{
				value = StringLookup.elq(1164349436) + value;
			}
			this.rbg(label, value, announce, string.Empty, true, false, false);
			return;
		}
		if (command == StringLookup.elq(1164348497))
		{
			if (IsServerMode)
			{
				Session.bla();
				return;
			}
			if (IsClientMode)
			{
				if (((Control)ControlRegistry.hlu()[StringLookup.elq(1164349022)]).Visible)
				{
					this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164349039), true, false, false);
					return;
				}
				ControlRegistry.hmv();
				return;
			}
			if (raw)
			{
				if (((Control)ClientState.ykb()[StringLookup.elq(1164349022)]).Visible)
				{
					this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164349039), true, false, false);
					return;
				}
				((Control)ClientState.ykb()[StringLookup.elq(1164349022)]).Show();
				return;
			}
			new MessageDialog(StringLookup.elq(1164369786)).ShowDialog();
			return;
		}
		if (command == StringLookup.elq(1164347961))
		{
			// Two separate announcements are made in this order, each a fixed prefix, a number and
			// the same closing string.
			this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164348957) + Options.xsm.ToString() + StringLookup.elq(1164369955), true, false, false);
			this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164348971) + Options.xso.ToString() + StringLookup.elq(1164369955), true, false, false);
			return;
		}
		if (command == StringLookup.elq(1164348881))
		{
			new HelpWindow().ShowDialog();
			return;
		}
		if (command == StringLookup.elq(1164348905))
		{
			// text starts as null; string concatenation treats null as empty, so the += below
			// yields only the appended part. If neither branch below runs, text is still null when
			// it is passed to rbg.
			text = null;
			this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164348985) + Options.xst.ToString() + StringLookup.elq(1164345799) + Options.ynv().ToString() + StringLookup.elq(1164369955), true, false, false);
			// Element 6 of muj's value selects the detailed readout; otherwise the text from mua
			// is used when it is not empty.
			if (SimVariables.muj.Value[6])
			{
				text += StringLookup.elq(1164345814);
				// The raw value is scaled by 360/65536 and then 360 is subtracted. For example,
				// 98304 gives 540 - 360 = 180, and 32768 gives 180 - 360 = -180.
				double radial = SimVariables.muc.Value * 360d / 65536d - 360d;
				text = text + StringLookup.elq(1164345829) + radial.ToString(StringLookup.elq(1164345855)) + StringLookup.elq(1164345734);
				text = text + SimVariables.mub.Value + StringLookup.elq(1164345753);
				double variation = SimVariables.mss.Value * 360d / 65536d;
				// Course is mtx scaled the same way, plus 180, minus the scaled variation. For
				// example, mtx 16384 and mss 0 give 90 + 180 - 0 = 270.
				double course = SimVariables.mtx.Value * 360d / 65536d + 180d - variation;
				text = text + StringLookup.elq(1164345763) + course.ToString(StringLookup.elq(1164350912));
			}
			else if (SimVariables.mua.Value != string.Empty)
			{
				text = text + StringLookup.elq(1164345789) + SimVariables.mua.Value + StringLookup.elq(1164369955);
			}
			this.rbg(string.Empty, string.Empty, false, text, true, false, false);
			return;
		}
		if (command == StringLookup.elq(1164348801))
		{
			new CreditsWindow().ShowDialog();
			return;
		}
		if (command == StringLookup.elq(1164348525))
		{
			label = StringLookup.elq(1164369489);
			value = Options.xsp.ToString();
			this.rbg(label, value, announce, string.Empty, true, false, false);
			return;
		}
		if (command == StringLookup.elq(1164348420))
		{
			if (IsServerMode)
			{
				bool isOpen = false;
				// All open WPF windows are scanned for an existing MainWindow3, so a second copy
				// is never created; an existing one only triggers a message. The loop has no
				// break, but any match still sets isOpen.
				foreach (Window window in Current.Windows)
				{
					if (window is MainWindow3)
					{
						isOpen = true;
					}
				}
				if (isOpen)
				{
					this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164345674), true, false, false);
					return;
				}
				MainWindow3 mainWindow = new MainWindow3();
				mainWindow.Show();
				return;
			}
			new MessageDialog(StringLookup.elq(1164369489)).ShowDialog();
			return;
		}
		if (command == StringLookup.elq(1164348638))
		{
			new MessageDialog(StringLookup.elq(1164345720)).ShowDialog();
			return;
		}
		if (command == StringLookup.elq(1164348447))
		{
			// Outside server mode this command does nothing.
			if (!IsServerMode)
			{
				return;
			}
			bool isOpen = false;
			// The scan stops at the first InstructionsWindow found; only when none is open is a
			// new one created and handed to BindSetting with its odd member.
			foreach (Window window in Current.Windows)
			{
				if (window is InstructionsWindow)
				{
					isOpen = true;
					break;
				}
			}
			if (isOpen)
			{
				this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164345609), true, false, false);
				return;
			}
			InstructionsWindow instructionsWindow = new InstructionsWindow();
			GetInstance().BindSetting(instructionsWindow, instructionsWindow.odd);
			return;
		}
		if (command == StringLookup.elq(1164348464))
		{
			if (IsServerMode)
			{
				bool isOpen = false;
				foreach (Window window in Current.Windows)
				{
					if (window is SettingsWindow)
					{
						isOpen = true;
						break;
					}
				}
				if (isOpen)
				{
					this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164345609), true, false, false);
					return;
				}
				SettingsWindow settingsWindow = new SettingsWindow();
				GetInstance().BindSetting(settingsWindow, settingsWindow.syi);
				return;
			}
			// Outside server mode the choice rests on substrings of mwu. When it contains both the
			// first and second strings, a SearchForm is used. When it contains the first and third
			// strings, a TreeForm is used. Any other content returns silently.
			if (SimVariables.mwu.Value.Contains(StringLookup.elq(1164353498)) && SimVariables.mwu.Value.Contains(StringLookup.elq(1164353521)))
			{
				bool isOpen = false;
				// WinForms forms are tracked apart from WPF windows, so Application.OpenForms is
				// searched here instead of Current.Windows.
				foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
				{
					if (form is SearchForm)
					{
						isOpen = true;
						break;
					}
				}
				if (isOpen)
				{
					this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164345609), true, false, false);
					return;
				}
				new SearchForm().Show();
				return;
			}
			if (!SimVariables.mwu.Value.Contains(StringLookup.elq(1164353498)) || !SimVariables.mwu.Value.Contains(StringLookup.elq(1164353531)))
			{
				return;
			}
			bool isTreeOpen = false;
			foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
			{
				if (form is TreeForm)
				{
					isTreeOpen = true;
					break;
				}
			}
			if (isTreeOpen)
			{
				this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164345609), true, false, false);
				return;
			}
			new TreeForm().Show();
			return;
		}
		if (command == StringLookup.elq(1164348574))
		{
			if (IsServerMode)
			{
				bool isOpen = false;
				foreach (Window window in Current.Windows)
				{
					if (window is MainWindow2)
					{
						isOpen = true;
					}
				}
				if (isOpen)
				{
					this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164345647), true, false, false);
					return;
				}
				MainWindow2 mainWindow = new MainWindow2();
				GetInstance().BindSetting(mainWindow, mainWindow.navigationTree);
				return;
			}
			// The same mwu substring tests pick ListForm or LogForm. Unlike the branch above, no
			// check for an already open form is made, so repeated commands open more copies.
			if (SimVariables.mwu.Value.Contains(StringLookup.elq(1164353498)) && SimVariables.mwu.Value.Contains(StringLookup.elq(1164353521)))
			{
				new ListForm().Show();
				return;
			}
			if (!SimVariables.mwu.Value.Contains(StringLookup.elq(1164353498)) || !SimVariables.mwu.Value.Contains(StringLookup.elq(1164353531)))
			{
				return;
			}
			new LogForm().Show();
			return;
		}
		// Only reached when no command string matched; a message is sent to Tolk without
		// interrupting current speech.
		DavyKager.Tolk.Output(StringLookup.elq(1164345561), false);
	}
}
