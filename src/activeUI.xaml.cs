/*
 * Modal dialog that records one key press, plus any held Ctrl, Shift and Alt, as a shortcut string
 * and shows it in ShortcutBox. Window_KeyDown builds the string in the private shortcut field,
 * which the caller reads through GetShortcut, and OkButton_Click sets DialogResult to true and
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace App.Views
{
    /// <summary>
    /// Interaction logic for KeyCaptureDialog.xaml
    /// </summary>
    public sealed partial class KeyCaptureDialog : Window
    {
        private string shortcut;
        /// <summary>
        /// These are navigation and window keys; pressed with no modifier, they are not recorded.
        /// </summary>
        public static readonly HashSet<Key> IgnoredKeys = new HashSet<Key>([Key.Tab, Key.Up, Key.Down, Key.Left, Key.Right, Key.Escape, Key.F4, Key.Enter, Key.CapsLock]);
        public KeyCaptureDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns null until a key has been recorded.
        /// </summary>
        public string GetShortcut()
        {
            return shortcut;
        }

         private void SetShortcut(string value)
        {
            shortcut = value;
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // While Alt is held, WPF reports Key.System and puts the real key in SystemKey, so
            // this picks the key that was actually pressed.
            Key key = e.Key == Key.System ? e.SystemKey : e.Key;

            if (IgnoredKeys.Contains(key) && Keyboard.Modifiers == ModifierKeys.None)
                return;

            if (key == Key.Tab)
            {
                if ((Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt || (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control || (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
                    return;
            }

            // Tab is never recorded, with or without modifiers, so focus movement keeps working.
            if (key == Key.Tab)
                return;

            // Alt+F4 passes through so the window can still be closed.
            if (key == Key.F4 && (Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt)
                return;

            e.Handled = true;

            SetShortcut(key.ToString());

            // Prefixes are prepended in the order Control, Shift, Alt. For Ctrl+Shift+A the string
            // goes from "A" to the Control prefix plus "A", then to the Shift prefix in front of
            // both.
            if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                SetShortcut(StringLookup.elq(1164185824) + GetShortcut());
            if ((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
                SetShortcut(StringLookup.elq(1164185836) + GetShortcut());
            if ((Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt)
                SetShortcut(StringLookup.elq(1164185851) + GetShortcut());

            Dialogs.ShowNotice(GetShortcut(), false, false);

            ShortcutBox.Text = GetShortcut();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult to true is what makes ShowDialog return true to the caller.
            DialogResult = true;
            Close();
        }
    }
}
