using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace App.Views
{
	public sealed partial class LauncherApp : Application
	{
		/// <summary>
		/// The running program, which binds windows and settings to their controls.
		/// </summary>
		public static LauncherApp GetInstance()
		{
			return (LauncherApp)Current;
		}

		/// <summary>
		/// Opens the window and puts the keyboard focus on the control.
		/// </summary>
		public void BindSetting(Window window, Control control)
		{
			window.Show();
			window.Activate();
			Keyboard.Focus(control);
		}

		/// <summary>
		/// Shows the record's state on the control: a toggle is checked while the record is on, a
		/// text box holds the stored text, and the caption, followed by the stored text unless
		/// showValue is false, names the control.
		/// </summary>
		public void BindSetting(Control control, ActiveProfile setting, string caption, bool showValue = true)
		{
			string value = setting.yit.Value;
			string text = caption == null ? (showValue ? value : null) : (showValue ? $"{caption} {value}" : caption);
			if (control is ToggleButton toggle)
			{
				toggle.IsChecked = setting.yit.IsOn;
			}
			if (control is TextBox box)
			{
				if (!box.IsKeyboardFocused)
				{
					box.Text = value;
				}
				text = caption;
			}
			else if (control is ContentControl content && text != null)
			{
				content.Content = text;
			}
			if (text != null)
			{
				AutomationProperties.SetName(control, text);
			}
		}
	}
}
