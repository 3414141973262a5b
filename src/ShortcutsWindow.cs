/*
 * Fills a text box with a listing of shortcuts taken from a CommandBindingCollection passed in.
 * Each binding whose command is a RoutedCommand adds a line with the command's name, a separator
 * string, and its input gestures joined by another separator, followed by a closing string. All of
 * these strings come from StringLookup.elq. DescribeGesture turns a KeyGesture into modifier text
 * plus a key name, with some key names replaced, and turns a MouseGesture into its MouseAction
 * name.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace App.Views;

public sealed partial class ShortcutsWindow : System.Windows.Window
{
	private CommandBindingCollection _commandBindings;

	public ShortcutsWindow(CommandBindingCollection commandBindings)
	{
		InitializeComponent();
		_commandBindings = commandBindings;
		// ListShortcuts appends to ShortcutText.Text, so any text the box already holds stays in
		// front.
		ListShortcuts();
		ShortcutText.Focus();
	}

	private void ListShortcuts()
	{
		// Bindings whose Command is not a RoutedCommand add nothing to the listing.
		foreach (object item in _commandBindings)
		{
			if (((CommandBinding)item).Command is RoutedCommand command)
			{
				string name = command.Name;
				ShortcutText.Text = ShortcutText.Text + name + StringLookup.elq(1164368624);
				// The flag puts the separator between gestures but not before the first. For
				// gestures A and B the text becomes name, elq(1164368624), A, elq(1164192158), B
				// and then elq(1164359271); a command with no gestures gets only its name and the
				// two outer strings.
				bool first = true;
				foreach (InputGesture inputGesture in command.InputGestures)
				{
					if (!first)
					{
						// The same string also joins modifiers to the key in DescribeGesture.
						ShortcutText.Text += StringLookup.elq(1164192158);
					}
					string text = DescribeGesture(inputGesture);
					ShortcutText.Text += text;
					first = false;
				}
				ShortcutText.Text += StringLookup.elq(1164359271);
			}
		}
	}

	private string DescribeGesture(InputGesture gesture)
	{
		if (gesture is KeyGesture keyGesture)
		{
			// ModifierKeysConverter gives an empty string for no modifiers, and the check below
			// uses that to skip the prefix.
			ModifierKeysConverter converter = new ModifierKeysConverter();
			string modifiers = ((TypeConverter)converter).ConvertToString(keyGesture.Modifiers);
			// Key.ToString gives the enum member name; the chain below swaps ten specific names
			// for other text and leaves any other name unchanged.
			string keyName = keyGesture.Key.ToString();
			string keyText;
			if (keyName == StringLookup.elq(1164192168))
			{
				keyText = StringLookup.elq(1164364973);
			}
			else if (keyName == StringLookup.elq(1164192179))
			{
				keyText = StringLookup.elq(1164364981);
			}
			else if (keyName == StringLookup.elq(1164192186))
			{
				keyText = StringLookup.elq(1164364989);
			}
			else if (keyName == StringLookup.elq(1164192069))
			{
				keyText = StringLookup.elq(1164373290);
			}
			else if (keyName == StringLookup.elq(1164192076))
			{
				keyText = StringLookup.elq(1164372869);
			}
			else if (keyName == StringLookup.elq(1164192087))
			{
				keyText = StringLookup.elq(1164333901);
			}
			else if (keyName == StringLookup.elq(1164192094))
			{
				keyText = StringLookup.elq(1164333909);
			}
			else if (keyName == StringLookup.elq(1164192105))
			{
				keyText = StringLookup.elq(1164333917);
			}
			else if (keyName == StringLookup.elq(1164192112))
			{
				keyText = StringLookup.elq(1164333925);
			}
			else if (keyName == StringLookup.elq(1164192123))
			{
				keyText = StringLookup.elq(1164333893);
			}
			else
			{
				keyText = keyName;
			}
			if (!string.IsNullOrEmpty(modifiers))
			{
				return modifiers + StringLookup.elq(1164192158) + keyText;
			}
			return keyText;
		}
		if (gesture is MouseGesture mouseGesture)
		{
			// A mouse gesture is shown by its MouseAction name alone.
			return mouseGesture.MouseAction.ToString();
		}
		// Other gesture types add an empty string between the separators.
		return string.Empty;
	}

	private void OnCloseClick(object sender, RoutedEventArgs e)
	{
		Close();
	}
}
