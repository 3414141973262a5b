/*
 * Declares one shared RoutedUICommand per keyboard shortcut, so views can bind handlers to them
 * and have matching key presses routed to those handlers. Each field is built during static
 * initialization of EditCommands: StringLookup.elq is called twice, first for the command text and
 * then for its name, and exactly one KeyGesture is attached. The gestures cover Ctrl+Shift+F1, Alt
 * with letters, Home, arrows and digits 1 to 6, Ctrl with L and digits 1 to 6, and F1 to F12 with
 * no modifier, and no two fields share a gesture. A command does nothing by itself; a
 * CommandBinding for it on an element in the focus route must supply Executed and CanExecute.
 */
using System.Windows.Input;

namespace App.Views;

/// <summary>
/// Every field is static readonly, so each command is a single instance shared by all views; a
/// CommandBinding must reference these fields, not new commands built with the same text.
/// </summary>
public static class EditCommands
{
	/// <summary>
	/// Passes the same lookup key for text and name. Ctrl+Shift+F1 does not collide with the plain
	/// F1 of ShortcutCommand36, because a KeyGesture matches only when the held modifiers equal its
	/// own exactly.
	/// </summary>
	public static readonly RoutedUICommand RedoCommand = new RoutedUICommand(StringLookup.elq(1164414616), StringLookup.elq(1164414616), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.F1, ModifierKeys.Control | ModifierKeys.Shift)
	});

	/// <summary>
	/// From here through ShortcutCommand22, every gesture is Alt plus one key. Home is a navigation
	/// key rather than a letter, yet it follows the same Alt pattern.
	/// </summary>
	public static readonly RoutedUICommand ShortcutCommand02 = new RoutedUICommand(StringLookup.elq(1164414641), StringLookup.elq(1164414641), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.Home, ModifierKeys.Alt)
	});

	/// <summary>
	/// Like RedoCommand, text and name come from one lookup key; most of the later fields use two
	/// different keys.
	/// </summary>
	public static readonly RoutedUICommand ShortcutCommand03 = new RoutedUICommand(StringLookup.elq(1164414537), StringLookup.elq(1164414537), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.S, ModifierKeys.Alt)
	});

	/// <summary>
	/// Alt+L is separate from ShortcutCommand23's Ctrl+L, since the modifier sets differ and
	/// matching compares them exactly.
	/// </summary>
	public static readonly RoutedUICommand ShortcutCommand04 = new RoutedUICommand(StringLookup.elq(1164414558), StringLookup.elq(1164414589), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.L, ModifierKeys.Alt)
	});

	public static readonly RoutedUICommand ShortcutCommand05 = new RoutedUICommand(StringLookup.elq(1164414498), StringLookup.elq(1164414526), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.I, ModifierKeys.Alt)
	});

	public static readonly RoutedUICommand ShortcutCommand06 = new RoutedUICommand(StringLookup.elq(1164411357), StringLookup.elq(1164411378), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.T, ModifierKeys.Alt)
	});

	public static readonly RoutedUICommand ShortcutCommand07 = new RoutedUICommand(StringLookup.elq(1164411274), StringLookup.elq(1164411299), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.B, ModifierKeys.Alt)
	});

	/// <summary>
	/// The Alt letter gestures assigned so far, S, L, I, T, B and Z, have no repeats; any new Alt
	/// letter should be checked against the whole list to keep gestures unique.
	/// </summary>
	public static readonly RoutedUICommand ShortcutCommand08 = new RoutedUICommand(StringLookup.elq(1164411323), StringLookup.elq(1164411216), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.Z, ModifierKeys.Alt)
	});

	public static readonly RoutedUICommand ShortcutCommand09 = new RoutedUICommand(StringLookup.elq(1164411240), StringLookup.elq(1164411137), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.D, ModifierKeys.Alt)
	});

	public static readonly RoutedUICommand ShortcutCommand10 = new RoutedUICommand(StringLookup.elq(1164411161), StringLookup.elq(1164411185), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.G, ModifierKeys.Alt)
	});

	public static readonly RoutedUICommand ShortcutCommand11 = new RoutedUICommand(StringLookup.elq(1164411080), StringLookup.elq(1164411106), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.A, ModifierKeys.Alt)
	});

	public static readonly RoutedUICommand ShortcutCommand12 = new RoutedUICommand(StringLookup.elq(1164411135), StringLookup.elq(1164411031), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.H, ModifierKeys.Alt)
	});

	public static readonly RoutedUICommand ShortcutCommand13 = new RoutedUICommand(StringLookup.elq(1164411054), StringLookup.elq(1164410950), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.P, ModifierKeys.Alt)
	});

	public static readonly RoutedUICommand ShortcutCommand14 = new RoutedUICommand(StringLookup.elq(1164410977), StringLookup.elq(1164410999), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.N, ModifierKeys.Alt)
	});

	public static readonly RoutedUICommand ShortcutCommand15 = new RoutedUICommand(StringLookup.elq(1164410892), StringLookup.elq(1164410917), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.F, ModifierKeys.Alt)
	});

	/// <summary>
	/// Alt+Up and Alt+Down are the only arrow-key gestures, and they are paired in
	/// ShortcutCommand16 and ShortcutCommand17.
	/// </summary>
	public static readonly RoutedUICommand ShortcutCommand16 = new RoutedUICommand(StringLookup.elq(1164410941), StringLookup.elq(1164411865), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.Up, ModifierKeys.Alt)
	});

	public static readonly RoutedUICommand ShortcutCommand17 = new RoutedUICommand(StringLookup.elq(1164411892), StringLookup.elq(1164411788), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.Down, ModifierKeys.Alt)
	});

	public static readonly RoutedUICommand ShortcutCommand18 = new RoutedUICommand(StringLookup.elq(1164411815), StringLookup.elq(1164411839), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.M, ModifierKeys.Alt)
	});

	/// <summary>
	/// ShortcutCommand19 and ShortcutCommand20 again reuse one lookup key for both text and name.
	/// </summary>
	public static readonly RoutedUICommand ShortcutCommand19 = new RoutedUICommand(StringLookup.elq(1164411734), StringLookup.elq(1164411734), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.E, ModifierKeys.Alt)
	});

	public static readonly RoutedUICommand ShortcutCommand20 = new RoutedUICommand(StringLookup.elq(1164411761), StringLookup.elq(1164411761), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.C, ModifierKeys.Alt)
	});

	public static readonly RoutedUICommand ShortcutCommand21 = new RoutedUICommand(StringLookup.elq(1164411654), StringLookup.elq(1164411672), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.R, ModifierKeys.Alt)
	});

	/// <summary>
	/// Last of the Alt letter series; Alt+X completes a set of distinct letters with no two fields
	/// on the same key.
	/// </summary>
	public static readonly RoutedUICommand ShortcutCommand22 = new RoutedUICommand(StringLookup.elq(1164411698), StringLookup.elq(1164411596), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.X, ModifierKeys.Alt)
	});

	/// <summary>
	/// Ctrl+L is the only Control gesture on a letter key.
	/// </summary>
	public static readonly RoutedUICommand ShortcutCommand23 = new RoutedUICommand(StringLookup.elq(1164411626), StringLookup.elq(1164411528), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.L, ModifierKeys.Control)
	});

	/// <summary>
	/// ShortcutCommand24 to ShortcutCommand29 map Ctrl with the top-row digits 1 to 6. Key.D1 to
	/// Key.D6 are not the numeric keypad keys, which use Key.NumPad1 and the keys after it, so
	/// keypad digits will not trigger these commands.
	/// </summary>
	public static readonly RoutedUICommand ShortcutCommand24 = new RoutedUICommand(StringLookup.elq(1164411565), StringLookup.elq(1164411460), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.D1, ModifierKeys.Control)
	});

	public static readonly RoutedUICommand ShortcutCommand25 = new RoutedUICommand(StringLookup.elq(1164411479), StringLookup.elq(1164411502), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.D2, ModifierKeys.Control)
	});

	public static readonly RoutedUICommand ShortcutCommand26 = new RoutedUICommand(StringLookup.elq(1164411393), StringLookup.elq(1164411416), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.D3, ModifierKeys.Control)
	});

	public static readonly RoutedUICommand ShortcutCommand27 = new RoutedUICommand(StringLookup.elq(1164411435), StringLookup.elq(1164412354), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.D4, ModifierKeys.Control)
	});

	public static readonly RoutedUICommand ShortcutCommand28 = new RoutedUICommand(StringLookup.elq(1164412373), StringLookup.elq(1164412396), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.D5, ModifierKeys.Control)
	});

	public static readonly RoutedUICommand ShortcutCommand29 = new RoutedUICommand(StringLookup.elq(1164412415), StringLookup.elq(1164412310), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.D6, ModifierKeys.Control)
	});

	/// <summary>
	/// ShortcutCommand30 to ShortcutCommand35 repeat digits 1 to 6 with Alt instead of Ctrl, so
	/// Ctrl+1 and Alt+1 reach different commands.
	/// </summary>
	public static readonly RoutedUICommand ShortcutCommand30 = new RoutedUICommand(StringLookup.elq(1164412329), StringLookup.elq(1164412227), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.D1, ModifierKeys.Alt)
	});

	public static readonly RoutedUICommand ShortcutCommand31 = new RoutedUICommand(StringLookup.elq(1164412242), StringLookup.elq(1164412268), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.D2, ModifierKeys.Alt)
	});

	public static readonly RoutedUICommand ShortcutCommand32 = new RoutedUICommand(StringLookup.elq(1164412286), StringLookup.elq(1164412184), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.D3, ModifierKeys.Alt)
	});

	public static readonly RoutedUICommand ShortcutCommand33 = new RoutedUICommand(StringLookup.elq(1164412202), StringLookup.elq(1164412100), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.D4, ModifierKeys.Alt)
	});

	public static readonly RoutedUICommand ShortcutCommand34 = new RoutedUICommand(StringLookup.elq(1164412118), StringLookup.elq(1164412144), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.D5, ModifierKeys.Alt)
	});

	public static readonly RoutedUICommand ShortcutCommand35 = new RoutedUICommand(StringLookup.elq(1164412035), StringLookup.elq(1164412061), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.D6, ModifierKeys.Alt)
	});

	/// <summary>
	/// Function keys may stand alone with ModifierKeys.None, but WPF's KeyGesture rejects a plain
	/// letter or digit without a modifier. Such a change would throw during static initialization
	/// and surface as a TypeInitializationException on first use of EditCommands. The name argument
	/// uses the same lookup key as ShortcutCommand24's name.
	/// </summary>
	public static readonly RoutedUICommand ShortcutCommand36 = new RoutedUICommand(StringLookup.elq(1164412076), StringLookup.elq(1164411460), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.F1, ModifierKeys.None)
	});

	/// <summary>
	/// Its name key matches ShortcutCommand25's. ShortcutCommand36 to ShortcutCommand41 pair one to
	/// one, in order, with ShortcutCommand24 to ShortcutCommand29 on this second argument.
	/// </summary>
	public static readonly RoutedUICommand ShortcutCommand37 = new RoutedUICommand(StringLookup.elq(1164411985), StringLookup.elq(1164411502), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.F2, ModifierKeys.None)
	});

	public static readonly RoutedUICommand ShortcutCommand38 = new RoutedUICommand(StringLookup.elq(1164412018), StringLookup.elq(1164411416), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.F3, ModifierKeys.None)
	});

	/// <summary>
	/// The name key is shared with ShortcutCommand27, following the same pairing as the F-key
	/// fields just before it.
	/// </summary>
	public static readonly RoutedUICommand ShortcutCommand39 = new RoutedUICommand(StringLookup.elq(1164411927), StringLookup.elq(1164412354), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.F4, ModifierKeys.None)
	});

	public static readonly RoutedUICommand ShortcutCommand40 = new RoutedUICommand(StringLookup.elq(1164411960), StringLookup.elq(1164412396), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.F5, ModifierKeys.None)
	});

	public static readonly RoutedUICommand ShortcutCommand41 = new RoutedUICommand(StringLookup.elq(1164412893), StringLookup.elq(1164412310), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.F6, ModifierKeys.None)
	});

	/// <summary>
	/// Unlike its neighbours, ShortcutCommand42 uses a name key that no other field passes.
	/// </summary>
	public static readonly RoutedUICommand ShortcutCommand42 = new RoutedUICommand(StringLookup.elq(1164412926), StringLookup.elq(1164412834), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.F7, ModifierKeys.None)
	});

	/// <summary>
	/// ShortcutCommand43 to ShortcutCommand45 switch to the Alt digit fields, sharing name keys
	/// with ShortcutCommand31 to ShortcutCommand33 in order.
	/// </summary>
	public static readonly RoutedUICommand ShortcutCommand43 = new RoutedUICommand(StringLookup.elq(1164412852), StringLookup.elq(1164412268), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.F8, ModifierKeys.None)
	});

	public static readonly RoutedUICommand ShortcutCommand44 = new RoutedUICommand(StringLookup.elq(1164412760), StringLookup.elq(1164412184), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.F9, ModifierKeys.None)
	});

	public static readonly RoutedUICommand ShortcutCommand45 = new RoutedUICommand(StringLookup.elq(1164412796), StringLookup.elq(1164412100), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.F10, ModifierKeys.None)
	});

	/// <summary>
	/// ShortcutCommand46 and ShortcutCommand47 each use name keys found nowhere else in this class.
	/// </summary>
	public static readonly RoutedUICommand ShortcutCommand46 = new RoutedUICommand(StringLookup.elq(1164412704), StringLookup.elq(1164412612), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.F11, ModifierKeys.None)
	});

	/// <summary>
	/// F12 closes the unmodified function-key run that began with F1 on ShortcutCommand36, giving
	/// twelve consecutive fields with one key each.
	/// </summary>
	public static readonly RoutedUICommand ShortcutCommand47 = new RoutedUICommand(StringLookup.elq(1164412630), StringLookup.elq(1164412666), typeof(EditCommands), new InputGestureCollection
	{
		new KeyGesture(Key.F12, ModifierKeys.None)
	});
}
