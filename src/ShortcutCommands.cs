/*
 * Declares a fixed set of WPF routed commands, each created once as a static read-only field.
 * Every command gets its display text and its name from StringLookup.elq and carries one default
 * key gesture. The class holds no handlers: a command does nothing until some element adds a
 * CommandBinding for it. A key press reaches a command only through such bindings on the focused
 * element's route. All fields are built by the type's static initializer in declaration order, so
 * each StringLookup.elq call runs once, when the type is initialized.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace App.Views
{
    /// <summary>
    /// Because the class is static, every window and control that refers to a field gets the same
    /// command instance, and there is no per-instance state to set up.
    /// </summary>
    public static class ShortcutCommands
    {
        /// <summary>
        /// RoutedUICommand takes the text first, then the name, then the owner type. Here both
        /// strings come from the same StringLookup.elq key, so the shown label and the Name match.
        /// A bare F1 is allowed because KeyGesture accepts function keys without modifiers.
        /// </summary>
        public static readonly RoutedUICommand ShortcutCommand01 = new RoutedUICommand(StringLookup.elq(1164414616), StringLookup.elq(1164414616), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.F1, ModifierKeys.None) });
        /// <summary>
        /// Alt+E is also the gesture of ShortcutCommand07, 21 and 46. Gestures on a RoutedCommand
        /// are resolved through the CommandBindings along the focused element's route, so which of
        /// these a press triggers depends on where each one is bound.
        /// </summary>
        public static readonly RoutedUICommand ShortcutCommand02 = new RoutedUICommand(StringLookup.elq(1164425788), StringLookup.elq(1164425788), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.E, ModifierKeys.Alt) });
        public static readonly RoutedUICommand ShortcutCommand03 = new RoutedUICommand(StringLookup.elq(1164426713), StringLookup.elq(1164426713), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.I, ModifierKeys.Alt) });
        public static readonly RoutedUICommand ShortcutCommand04 = new RoutedUICommand(StringLookup.elq(1164426747), StringLookup.elq(1164426747), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.V, ModifierKeys.Alt) });
        public static readonly RoutedUICommand ShortcutCommand05 = new RoutedUICommand(StringLookup.elq(1164426636), StringLookup.elq(1164426636), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.L, ModifierKeys.Alt) });
        /// <summary>
        /// Alt+H is shared with ShortcutCommand08, so the same routing rule decides between the
        /// two.
        /// </summary>
        public static readonly RoutedUICommand ShortcutCommand06 = new RoutedUICommand(StringLookup.elq(1164426662), StringLookup.elq(1164426662), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.H, ModifierKeys.Alt) });
        public static readonly RoutedUICommand ShortcutCommand07 = new RoutedUICommand(StringLookup.elq(1164426563), StringLookup.elq(1164426563), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.E, ModifierKeys.Alt) });
        /// <summary>
        /// Text and name use different keys, so the label shown to users and the command's Name can
        /// differ. The same holds for fields 14, 16, 20, 25, 27, 31, 32, 36, 37, 38 and 42.
        /// </summary>
        public static readonly RoutedUICommand ShortcutCommand08 = new RoutedUICommand(StringLookup.elq(1164426589), StringLookup.elq(1164426608), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.H, ModifierKeys.Alt) });
        /// <summary>
        /// Alt+L is also held by ShortcutCommand05, 10 and 27, which makes four commands on one
        /// gesture.
        /// </summary>
        public static readonly RoutedUICommand ShortcutCommand09 = new RoutedUICommand(StringLookup.elq(1164426503), StringLookup.elq(1164426503), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.L, ModifierKeys.Alt) });
        public static readonly RoutedUICommand ShortcutCommand10 = new RoutedUICommand(StringLookup.elq(1164426520), StringLookup.elq(1164426520), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.L, ModifierKeys.Alt) });
        public static readonly RoutedUICommand ShortcutCommand11 = new RoutedUICommand(StringLookup.elq(1164426538), StringLookup.elq(1164426538), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.R, ModifierKeys.Alt) });
        /// <summary>
        /// Alt+R is used by this field alone among the Alt gestures, so it does not depend on
        /// binding placement to pick a command.
        /// </summary>
        public static readonly RoutedUICommand ShortcutCommand12 = new RoutedUICommand(StringLookup.elq(1164426556), StringLookup.elq(1164426556), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.A, ModifierKeys.Alt) });
        public static readonly RoutedUICommand ShortcutCommand13 = new RoutedUICommand(StringLookup.elq(1164426449), StringLookup.elq(1164426449), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.B, ModifierKeys.Alt) });
        public static readonly RoutedUICommand ShortcutCommand14 = new RoutedUICommand(StringLookup.elq(1164426466), StringLookup.elq(1164426488), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.P, ModifierKeys.Alt) });
        public static readonly RoutedUICommand ShortcutCommand15 = new RoutedUICommand(StringLookup.elq(1164426389), StringLookup.elq(1164426389), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.K, ModifierKeys.Alt) });
        public static readonly RoutedUICommand ShortcutCommand16 = new RoutedUICommand(StringLookup.elq(1164426410), StringLookup.elq(1164426305), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.V, ModifierKeys.Alt) });
        public static readonly RoutedUICommand ShortcutCommand17 = new RoutedUICommand(StringLookup.elq(1164426331), StringLookup.elq(1164426331), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.C, ModifierKeys.Alt) });
        public static readonly RoutedUICommand ShortcutCommand18 = new RoutedUICommand(StringLookup.elq(1164426348), StringLookup.elq(1164426348), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.W, ModifierKeys.Alt) });
        public static readonly RoutedUICommand ShortcutCommand19 = new RoutedUICommand(StringLookup.elq(1164426241), StringLookup.elq(1164426241), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.I, ModifierKeys.Alt) });
        public static readonly RoutedUICommand ShortcutCommand20 = new RoutedUICommand(StringLookup.elq(1164426266), StringLookup.elq(1164426295), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.D, ModifierKeys.Alt) });
        public static readonly RoutedUICommand ShortcutCommand21 = new RoutedUICommand(StringLookup.elq(1164427219), StringLookup.elq(1164427219), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.E, ModifierKeys.Alt) });
        public static readonly RoutedUICommand ShortcutCommand22 = new RoutedUICommand(StringLookup.elq(1164427243), StringLookup.elq(1164427243), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.K, ModifierKeys.Alt) });
        public static readonly RoutedUICommand ShortcutCommand23 = new RoutedUICommand(StringLookup.elq(1164427139), StringLookup.elq(1164427139), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.T, ModifierKeys.Alt) });
        public static readonly RoutedUICommand ShortcutCommand24 = new RoutedUICommand(StringLookup.elq(1164427160), StringLookup.elq(1164427160), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.I, ModifierKeys.Alt) });
        public static readonly RoutedUICommand ShortcutCommand25 = new RoutedUICommand(StringLookup.elq(1164427193), StringLookup.elq(1164427102), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.C, ModifierKeys.Alt) });
        public static readonly RoutedUICommand ShortcutCommand26 = new RoutedUICommand(StringLookup.elq(1164427131), StringLookup.elq(1164427131), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.U, ModifierKeys.Alt) });
        public static readonly RoutedUICommand ShortcutCommand27 = new RoutedUICommand(StringLookup.elq(1164427028), StringLookup.elq(1164427046), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.L, ModifierKeys.Alt) });
        public static readonly RoutedUICommand ShortcutCommand28 = new RoutedUICommand(StringLookup.elq(1164427070), StringLookup.elq(1164427070), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.N, ModifierKeys.Alt) });
        public static readonly RoutedUICommand ShortcutCommand29 = new RoutedUICommand(StringLookup.elq(1164426958), StringLookup.elq(1164426958), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.S, ModifierKeys.Alt) });
        public static readonly RoutedUICommand ShortcutCommand30 = new RoutedUICommand(StringLookup.elq(1164426982), StringLookup.elq(1164426982), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.D, ModifierKeys.Alt) });
        /// <summary>
        /// Shares its text key with ShortcutCommand32 but has its own name key, so both show the
        /// same label while keeping distinct Name values. Alt+A is also ShortcutCommand12's
        /// gesture.
        /// </summary>
        public static readonly RoutedUICommand ShortcutCommand31 = new RoutedUICommand(StringLookup.elq(1164426884), StringLookup.elq(1164426909), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.A, ModifierKeys.Alt) });
        /// <summary>
        /// Alt+B is likewise shared with ShortcutCommand13.
        /// </summary>
        public static readonly RoutedUICommand ShortcutCommand32 = new RoutedUICommand(StringLookup.elq(1164426884), StringLookup.elq(1164426930), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.B, ModifierKeys.Alt) });
        /// <summary>
        /// OemPlus and OemMinus are accepted without modifiers because KeyGesture rejects only bare
        /// letters and digits. A letter or digit with None, or with Shift alone, makes the
        /// constructor throw NotSupportedException, which would fail the whole type initializer so
        /// that any field access throws TypeInitializationException.
        /// </summary>
        public static readonly RoutedUICommand ShortcutCommand33 = new RoutedUICommand(StringLookup.elq(1164426827), StringLookup.elq(1164426827), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.OemPlus, ModifierKeys.None) });
        public static readonly RoutedUICommand ShortcutCommand34 = new RoutedUICommand(StringLookup.elq(1164426852), StringLookup.elq(1164426852), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.OemMinus, ModifierKeys.None) });
        /// <summary>
        /// KeyGesture matching compares the exact modifier set, so this Ctrl+Shift+A command does
        /// not fire on Ctrl+A, and Ctrl+Shift+A does not fire a Ctrl+A gesture.
        /// </summary>
        public static readonly RoutedUICommand ShortcutCommand35 = new RoutedUICommand(StringLookup.elq(1164426753), StringLookup.elq(1164426753), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.A, ModifierKeys.Control | ModifierKeys.Shift) });
        public static readonly RoutedUICommand ShortcutCommand36 = new RoutedUICommand(StringLookup.elq(1164426775), StringLookup.elq(1164426797), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.F, ModifierKeys.Control) });
        public static readonly RoutedUICommand ShortcutCommand37 = new RoutedUICommand(StringLookup.elq(1164423624), StringLookup.elq(1164423649), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.U, ModifierKeys.Control) });
        public static readonly RoutedUICommand ShortcutCommand38 = new RoutedUICommand(StringLookup.elq(1164423670), StringLookup.elq(1164423567), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.H, ModifierKeys.Control) });
        /// <summary>
        /// Ctrl+Shift+O and the next field's Ctrl+O stay apart because of that exact modifier
        /// comparison.
        /// </summary>
        public static readonly RoutedUICommand ShortcutCommand39 = new RoutedUICommand(StringLookup.elq(1164423589), StringLookup.elq(1164423589), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.O, ModifierKeys.Control | ModifierKeys.Shift) });
        public static readonly RoutedUICommand ShortcutCommand40 = new RoutedUICommand(StringLookup.elq(1164423611), StringLookup.elq(1164423611), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.O, ModifierKeys.Control) });
        public static readonly RoutedUICommand ShortcutCommand41 = new RoutedUICommand(StringLookup.elq(1164423502), StringLookup.elq(1164423502), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.R, ModifierKeys.Control) });
        /// <summary>
        /// Text and name come from different keys here as well, so the label and Name may differ.
        /// </summary>
        public static readonly RoutedUICommand ShortcutCommand42 = new RoutedUICommand(StringLookup.elq(1164430334), StringLookup.elq(1164423525), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.D, ModifierKeys.Control) });
        /// <summary>
        /// Key.D1 to D3 are the main-row digit keys. The numeric keypad has its own Key values, so
        /// Ctrl with keypad 1 does not match this gesture.
        /// </summary>
        public static readonly RoutedUICommand ShortcutCommand43 = new RoutedUICommand(StringLookup.elq(1164423549), StringLookup.elq(1164423549), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.D1, ModifierKeys.Control) });
        public static readonly RoutedUICommand ShortcutCommand44 = new RoutedUICommand(StringLookup.elq(1164423438), StringLookup.elq(1164423438), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.D2, ModifierKeys.Control) });
        public static readonly RoutedUICommand ShortcutCommand45 = new RoutedUICommand(StringLookup.elq(1164423459), StringLookup.elq(1164423459), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.D3, ModifierKeys.Control) });
        /// <summary>
        /// Alt+E for the fourth time, after ShortcutCommand02, 07 and 21.
        /// </summary>
        public static readonly RoutedUICommand ShortcutCommand46 = new RoutedUICommand(StringLookup.elq(1164423476), StringLookup.elq(1164423476), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.E, ModifierKeys.Alt) });
        /// <summary>
        /// Alt+V is also the gesture of ShortcutCommand04 and 16.
        /// </summary>
        public static readonly RoutedUICommand ShortcutCommand47 = new RoutedUICommand(StringLookup.elq(1164423383), StringLookup.elq(1164423383), typeof(ShortcutCommands), new InputGestureCollection { new KeyGesture(Key.V, ModifierKeys.Alt) });
    }
}
