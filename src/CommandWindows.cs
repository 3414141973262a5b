using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using FSUIPC;

namespace App.Views
{
	// The windows and forms that LauncherApp's commands open, in their plainest form: src holds
	// no other form of them, nor what they showed.

	public sealed class AboutWindow : Window
	{
	}

	public sealed class AboutDialog : Window
	{
	}

	public sealed class OptionsWindow : Window
	{
	}

	public sealed class OptionsDialog : Window
	{
	}

	public sealed class HelpWindow : Window
	{
	}

	public sealed class CreditsWindow : Window
	{
	}

	public sealed class VatsimWindow : Window
	{
	}

	public sealed class MonitorWindow : Window
	{
	}

	/// <summary>
	/// Shows a message in a read-only box, where the screen reader reads it.
	/// </summary>
	public sealed class MessageDialog : Window
	{
		public MessageDialog(string message)
		{
			TextBox box = new TextBox { Text = message, IsReadOnly = true };
			Content = box;
			Loaded += (sender, e) => box.Focus();
		}
	}

	/// <summary>
	/// odd is the box that takes the focus when the window opens.
	/// </summary>
	public sealed class InstructionsWindow : Window
	{
		public readonly TextBox odd = new TextBox();

		public InstructionsWindow()
		{
			Content = odd;
		}
	}

	/// <summary>
	/// syi is the box that takes the focus when the window opens.
	/// </summary>
	public sealed class SettingsWindow : Window
	{
		public readonly TextBox syi = new TextBox();

		public SettingsWindow()
		{
			Content = syi;
		}
	}

	/// <summary>
	/// Lists the AI traffic on the ground and in the air.
	/// </summary>
	public sealed class AiTrafficDialog : Window
	{
		public AiTrafficDialog(List<AIPlaneInfo> ground, List<AIPlaneInfo> airborne)
		{
			StackPanel panel = new StackPanel();
			panel.Children.Add(new ListBox { ItemsSource = ground });
			panel.Children.Add(new ListBox { ItemsSource = airborne });
			Content = panel;
		}
	}

	public sealed class ConnectionWindow : System.Windows.Forms.Form
	{
	}

	public sealed class SearchForm : System.Windows.Forms.Form
	{
	}

	public sealed class TreeForm : System.Windows.Forms.Form
	{
	}

	public sealed class ListForm : System.Windows.Forms.Form
	{
	}

	public sealed class LogForm : System.Windows.Forms.Form
	{
	}
}
