/*
 * Builds a fixed set of keyboard-bound routed commands and a view that fills three content panels
 * once it has loaded. KeyboardCommands creates every command exactly once in its static
 * constructor, and each one goes through Create, which attaches a single key gesture and sets
 * KeyboardCommands as the owner type. The display text and name of each command come from
 * StringLookup.elq by numeric id. TabbedPanelsView puts off building its panel contents by queuing
 * LoadPanels on the dispatcher instead of running it inside the loaded handler.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace App.Views;

/// <summary>
/// Holds the shared command instances as static readonly fields, so every reference to one field is
/// the same RoutedUICommand object and can be matched by a CommandBinding anywhere in the tree.
/// </summary>
public static class KeyboardCommands
{
	/// <summary>
	/// Each field is assigned only in the static constructor, which runs before any field is first
	/// read, so no caller sees an unassigned command.
	/// </summary>
	public static readonly RoutedUICommand AltHomeCommand;

	public static readonly RoutedUICommand AltSCommand;

	public static readonly RoutedUICommand AltLCommand;

	public static readonly RoutedUICommand AltICommand;

	public static readonly RoutedUICommand AltTCommand;

	public static readonly RoutedUICommand AltBCommand;

	public static readonly RoutedUICommand AltZCommand;

	public static readonly RoutedUICommand AltDCommand;

	public static readonly RoutedUICommand AltGCommand;

	public static readonly RoutedUICommand AltACommand;

	public static readonly RoutedUICommand AltHCommand;

	public static readonly RoutedUICommand AltPCommand;

	public static readonly RoutedUICommand AltNCommand;

	public static readonly RoutedUICommand AltFCommand;

	public static readonly RoutedUICommand AltUpCommand;

	public static readonly RoutedUICommand AltDownCommand;

	public static readonly RoutedUICommand AltMCommand;

	public static readonly RoutedUICommand AltECommand;

	public static readonly RoutedUICommand AltCCommand;

	public static readonly RoutedUICommand AltRCommand;

	public static readonly RoutedUICommand AltXCommand;

	public static readonly RoutedUICommand CtrlLCommand;

	/// <summary>
	/// Control+Shift+F1 and plain F1 (F1Command) are different gestures because KeyGesture compares
	/// the modifiers as well as the key.
	/// </summary>
	public static readonly RoutedUICommand ControlShiftF1Command;

	public static readonly RoutedUICommand CtrlDigit1Command;

	public static readonly RoutedUICommand CtrlDigit2Command;

	public static readonly RoutedUICommand CtrlDigit3Command;

	public static readonly RoutedUICommand CtrlDigit4Command;

	public static readonly RoutedUICommand CtrlDigit5Command;

	public static readonly RoutedUICommand CtrlDigit6Command;

	public static readonly RoutedUICommand AltDigit1Command;

	public static readonly RoutedUICommand AltDigit2Command;

	public static readonly RoutedUICommand AltDigit3Command;

	public static readonly RoutedUICommand AltDigit4Command;

	public static readonly RoutedUICommand AltDigit5Command;

	public static readonly RoutedUICommand AltDigit6Command;

	/// <summary>
	/// The F-key commands use ModifierKeys.None, so they fire on the bare key and not on any chord
	/// that adds a modifier.
	/// </summary>
	public static readonly RoutedUICommand F1Command;

	public static readonly RoutedUICommand F2Command;

	public static readonly RoutedUICommand F3Command;

	public static readonly RoutedUICommand F4Command;

	public static readonly RoutedUICommand F5Command;

	public static readonly RoutedUICommand F6Command;

	public static readonly RoutedUICommand F7Command;

	public static readonly RoutedUICommand F8Command;

	public static readonly RoutedUICommand F9Command;

	public static readonly RoutedUICommand F10Command;

	public static readonly RoutedUICommand F11Command;

	public static readonly RoutedUICommand F12Command;

	/// <summary>
	/// If any StringLookup.elq call throws here, the type initializer fails, and every later access
	/// to any field of KeyboardCommands throws TypeInitializationException.
	/// </summary>
	static KeyboardCommands()
	{
		// Passing the same id for text and name, as some of these calls do, gives the command
		// identical Text and Name strings.
		ControlShiftF1Command = Create(StringLookup.elq(1164414616), StringLookup.elq(1164414616), Key.F1, ModifierKeys.Control | ModifierKeys.Shift);
		AltHomeCommand = Create(StringLookup.elq(1164414641), StringLookup.elq(1164414641), Key.Home, ModifierKeys.Alt);
		AltSCommand = Create(StringLookup.elq(1164414537), StringLookup.elq(1164414537), Key.S, ModifierKeys.Alt);
		AltLCommand = Create(StringLookup.elq(1164414558), StringLookup.elq(1164414589), Key.L, ModifierKeys.Alt);
		AltICommand = Create(StringLookup.elq(1164414498), StringLookup.elq(1164414526), Key.I, ModifierKeys.Alt);
		AltTCommand = Create(StringLookup.elq(1164411357), StringLookup.elq(1164411378), Key.T, ModifierKeys.Alt);
		AltBCommand = Create(StringLookup.elq(1164411274), StringLookup.elq(1164411299), Key.B, ModifierKeys.Alt);
		AltZCommand = Create(StringLookup.elq(1164411323), StringLookup.elq(1164411216), Key.Z, ModifierKeys.Alt);
		AltDCommand = Create(StringLookup.elq(1164411240), StringLookup.elq(1164411137), Key.D, ModifierKeys.Alt);
		AltGCommand = Create(StringLookup.elq(1164411161), StringLookup.elq(1164411185), Key.G, ModifierKeys.Alt);
		AltACommand = Create(StringLookup.elq(1164411080), StringLookup.elq(1164411106), Key.A, ModifierKeys.Alt);
		AltHCommand = Create(StringLookup.elq(1164411135), StringLookup.elq(1164411031), Key.H, ModifierKeys.Alt);
		AltPCommand = Create(StringLookup.elq(1164411054), StringLookup.elq(1164410950), Key.P, ModifierKeys.Alt);
		AltNCommand = Create(StringLookup.elq(1164410977), StringLookup.elq(1164410999), Key.N, ModifierKeys.Alt);
		AltFCommand = Create(StringLookup.elq(1164410892), StringLookup.elq(1164410917), Key.F, ModifierKeys.Alt);
		AltUpCommand = Create(StringLookup.elq(1164410941), StringLookup.elq(1164411865), Key.Up, ModifierKeys.Alt);
		AltDownCommand = Create(StringLookup.elq(1164411892), StringLookup.elq(1164411788), Key.Down, ModifierKeys.Alt);
		AltMCommand = Create(StringLookup.elq(1164411815), StringLookup.elq(1164411839), Key.M, ModifierKeys.Alt);
		AltECommand = Create(StringLookup.elq(1164411734), StringLookup.elq(1164411734), Key.E, ModifierKeys.Alt);
		AltCCommand = Create(StringLookup.elq(1164411761), StringLookup.elq(1164411761), Key.C, ModifierKeys.Alt);
		AltRCommand = Create(StringLookup.elq(1164411654), StringLookup.elq(1164411672), Key.R, ModifierKeys.Alt);
		AltXCommand = Create(StringLookup.elq(1164411698), StringLookup.elq(1164411596), Key.X, ModifierKeys.Alt);
		// Ctrl+L is a separate gesture from Alt+L (AltLCommand), so the two commands do not
		// collide even though they share the letter.
		CtrlLCommand = Create(StringLookup.elq(1164411626), StringLookup.elq(1164411528), Key.L, ModifierKeys.Control);
		CtrlDigit1Command = Create(StringLookup.elq(1164411565), StringLookup.elq(1164411460), Key.D1, ModifierKeys.Control);
		CtrlDigit2Command = Create(StringLookup.elq(1164411479), StringLookup.elq(1164411502), Key.D2, ModifierKeys.Control);
		CtrlDigit3Command = Create(StringLookup.elq(1164411393), StringLookup.elq(1164411416), Key.D3, ModifierKeys.Control);
		CtrlDigit4Command = Create(StringLookup.elq(1164411435), StringLookup.elq(1164412354), Key.D4, ModifierKeys.Control);
		CtrlDigit5Command = Create(StringLookup.elq(1164412373), StringLookup.elq(1164412396), Key.D5, ModifierKeys.Control);
		CtrlDigit6Command = Create(StringLookup.elq(1164412415), StringLookup.elq(1164412310), Key.D6, ModifierKeys.Control);
		AltDigit1Command = Create(StringLookup.elq(1164412329), StringLookup.elq(1164412227), Key.D1, ModifierKeys.Alt);
		AltDigit2Command = Create(StringLookup.elq(1164412242), StringLookup.elq(1164412268), Key.D2, ModifierKeys.Alt);
		AltDigit3Command = Create(StringLookup.elq(1164412286), StringLookup.elq(1164412184), Key.D3, ModifierKeys.Alt);
		AltDigit4Command = Create(StringLookup.elq(1164412202), StringLookup.elq(1164412100), Key.D4, ModifierKeys.Alt);
		AltDigit5Command = Create(StringLookup.elq(1164412118), StringLookup.elq(1164412144), Key.D5, ModifierKeys.Alt);
		AltDigit6Command = Create(StringLookup.elq(1164412035), StringLookup.elq(1164412061), Key.D6, ModifierKeys.Alt);
		F1Command = Create(StringLookup.elq(1164412076), StringLookup.elq(1164411460), Key.F1, ModifierKeys.None);
		F2Command = Create(StringLookup.elq(1164411985), StringLookup.elq(1164411502), Key.F2, ModifierKeys.None);
		F3Command = Create(StringLookup.elq(1164412018), StringLookup.elq(1164411416), Key.F3, ModifierKeys.None);
		F4Command = Create(StringLookup.elq(1164411927), StringLookup.elq(1164412354), Key.F4, ModifierKeys.None);
		F5Command = Create(StringLookup.elq(1164411960), StringLookup.elq(1164412396), Key.F5, ModifierKeys.None);
		F6Command = Create(StringLookup.elq(1164412893), StringLookup.elq(1164412310), Key.F6, ModifierKeys.None);
		F7Command = Create(StringLookup.elq(1164412926), StringLookup.elq(1164412834), Key.F7, ModifierKeys.None);
		F8Command = Create(StringLookup.elq(1164412852), StringLookup.elq(1164412268), Key.F8, ModifierKeys.None);
		F9Command = Create(StringLookup.elq(1164412760), StringLookup.elq(1164412184), Key.F9, ModifierKeys.None);
		F10Command = Create(StringLookup.elq(1164412796), StringLookup.elq(1164412100), Key.F10, ModifierKeys.None);
		F11Command = Create(StringLookup.elq(1164412704), StringLookup.elq(1164412612), Key.F11, ModifierKeys.None);
		F12Command = Create(StringLookup.elq(1164412630), StringLookup.elq(1164412666), Key.F12, ModifierKeys.None);
	}

	/// <summary>
	/// Wraps one KeyGesture in a fresh collection for each command, so commands never share a
	/// gesture collection. For example, Create(t, n, Key.D3, ModifierKeys.Control) gives a command
	/// that Ctrl+3 on the main keyboard row invokes, though not the numeric-pad 3, which is a
	/// different Key value.
	/// </summary>
	private static RoutedUICommand Create(string text, string name, Key key, ModifierKeys modifiers)
	{
		InputGestureCollection gestures = new InputGestureCollection();
		gestures.Add(new KeyGesture(key, modifiers));
		// The owner type ties the command's identity to KeyboardCommands. The gestures collection
		// is what lets WPF translate the key press into this command when a matching
		// CommandBinding is on the focused element's route.
		return new RoutedUICommand(text, name, typeof(KeyboardCommands), gestures);
	}
}

public sealed partial class TabbedPanelsView : UserControl
{
	public TabbedPanelsView()
	{
		// Builds the element tree from the markup, which creates FirstPanel, SecondPanel and
		// ThirdPanel. These must exist before LoadPanels assigns their content.
		InitializeComponent();
	}

	private async void OnLoaded(object sender, RoutedEventArgs e)
	{
		// InvokeAsync queues LoadPanels at normal dispatcher priority and returns at once, so the
		// panels are filled after this handler finishes, not during it.
		Dispatcher.InvokeAsync(LoadPanels);
	}

	/// <summary>
	/// Every call creates new view instances and replaces whatever content the panels held. Running
	/// it more than once therefore discards the earlier panel views and any state they kept.
	/// </summary>
	private void LoadPanels()
	{
		// Each panel gets its own separate view object, so the three panels share no element
		// instances.
		FirstPanel.Content = new ModeSelectorView2();
		SecondPanel.Content = new FilterPanel();
		ThirdPanel.Content = new ToggleStatusView();
	}
}
