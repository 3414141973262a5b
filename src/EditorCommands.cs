/*
 * Defines a fixed set of WPF routed UI commands, each tied to one keyboard gesture and exposed as
 * a static readonly field that views can bind handlers to. The static constructor builds every
 * command once, before the first access to any field. Each command takes its text and name from
 * StringLookup.elq with a numeric argument, and has EditorCommands as its owner type. The gestures
 * are Alt with letters, arrows and Home; Control and Alt with the digits 1 to 6; Control+L;
 * Control+Shift+F1; and the bare keys F1 to F12. The class holds no handlers, so a command only
 * runs code where an element on its routing path has a CommandBinding for that exact instance.
 */
namespace App.Views
{
    public static class EditorCommands
    {
        /// <summary>
        /// Raised by Control+Shift+F1, not by any Redo-style key. Its text and its name are both
        /// built from the same StringLookup.elq number.
        /// </summary>
        public static readonly System.Windows.Input.RoutedUICommand RedoCommand;
        /// <summary>
        /// Raised by Alt+Home; like RedoCommand, its text and name come from one shared elq number.
        /// </summary>
        public static readonly System.Windows.Input.RoutedUICommand Key22AltCommand;
        /// <summary>
        /// From here through Key67AltCommand, each field pairs Alt with a single letter or arrow
        /// key. No two of them share a key, so no gesture in this group shadows another.
        /// </summary>
        public static readonly System.Windows.Input.RoutedUICommand Key62AltCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key55AltCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key52AltCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key63AltCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key65AltCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key58AltCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key57AltCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key56AltCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key50AltCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key44AltCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key51AltCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key59AltCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key49AltCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key24AltCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key26AltCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key64AltCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key48AltCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key46AltCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key61AltCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key67AltCommand;
        /// <summary>
        /// Control+L. It shares the L key with Key55AltCommand, but the modifier differs, so WPF
        /// treats the two gestures as separate and each raises only its own command.
        /// </summary>
        public static readonly System.Windows.Input.RoutedUICommand Key55ControlCommand;
        /// <summary>
        /// Key35ControlCommand through Key40ControlCommand map Control plus the top-row digits 1 to
        /// 6 in order, with D1 going to Key35 and D6 to Key40.
        /// </summary>
        public static readonly System.Windows.Input.RoutedUICommand Key35ControlCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key36ControlCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key37ControlCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key38ControlCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key39ControlCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key40ControlCommand;
        /// <summary>
        /// Key35AltCommand through Key40AltCommand reuse the same six digits with Alt in place of
        /// Control, so Alt+3 and Control+3 reach different commands.
        /// </summary>
        public static readonly System.Windows.Input.RoutedUICommand Key35AltCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key36AltCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key37AltCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key38AltCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key39AltCommand;
        public static readonly System.Windows.Input.RoutedUICommand Key40AltCommand;
        /// <summary>
        /// Key90Command through Key101Command bind F1 to F12 with no modifier, one key each in
        /// order. F1 here is distinct from RedoCommand's Control+Shift+F1.
        /// </summary>
        public static readonly System.Windows.Input.RoutedUICommand Key90Command;
        public static readonly System.Windows.Input.RoutedUICommand Key91Command;
        public static readonly System.Windows.Input.RoutedUICommand Key92Command;
        public static readonly System.Windows.Input.RoutedUICommand Key93Command;
        public static readonly System.Windows.Input.RoutedUICommand Key94Command;
        public static readonly System.Windows.Input.RoutedUICommand Key95Command;
        public static readonly System.Windows.Input.RoutedUICommand Key96Command;
        public static readonly System.Windows.Input.RoutedUICommand Key97Command;
        public static readonly System.Windows.Input.RoutedUICommand Key98Command;
        public static readonly System.Windows.Input.RoutedUICommand Key99Command;
        public static readonly System.Windows.Input.RoutedUICommand Key100Command;
        public static readonly System.Windows.Input.RoutedUICommand Key101Command;
        /// <summary>
        /// The runtime runs this body once per app domain, on first use of any field, and finishes
        /// before any field can be read. If a statement throws, the type fails to initialise, and
        /// every later access to EditorCommands throws TypeInitializationException. The readonly
        /// fields can only be assigned here, so the commands never change after this point.
        /// </summary>
        static EditorCommands()
        {
            // RoutedUICommand takes, in order, the display text, the name, the owner type and the
            // initial gestures. The first elq argument therefore becomes Text and the second
            // becomes Name. RoutedCommand rejects a null or empty name, so an unusable lookup
            // result for the second number would make this constructor throw.
            RedoCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164414616), StringLookup.elq(1164414616), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.F1, System.Windows.Input.ModifierKeys.Control | System.Windows.Input.ModifierKeys.Shift) });
            // Alt+Home. The same number is passed for text and name, so whatever elq returns for
            // it fills both properties.
            Key22AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164414641), StringLookup.elq(1164414641), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.Home, System.Windows.Input.ModifierKeys.Alt) });
            // Alt+S. Like the two commands above, it passes one number for both text and name.
            Key62AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164414537), StringLookup.elq(1164414537), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.S, System.Windows.Input.ModifierKeys.Alt) });
            // From here on, most commands pass two different numbers, so Text and Name can come
            // from separate lookups.
            Key55AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164414558), StringLookup.elq(1164414589), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.L, System.Windows.Input.ModifierKeys.Alt) });
            Key52AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164414498), StringLookup.elq(1164414526), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.I, System.Windows.Input.ModifierKeys.Alt) });
            Key63AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164411357), StringLookup.elq(1164411378), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.T, System.Windows.Input.ModifierKeys.Alt) });
            // Alt+V. Each InputGestureCollection here starts with exactly one KeyGesture. More
            // gestures can only be added by other code changing the command's InputGestures after
            // construction.
            Key65AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164227819), StringLookup.elq(1164227714), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.V, System.Windows.Input.ModifierKeys.Alt) });
            Key58AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164227740), StringLookup.elq(1164227766), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.O, System.Windows.Input.ModifierKeys.Alt) });
            Key57AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164227667), StringLookup.elq(1164227691), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.N, System.Windows.Input.ModifierKeys.Alt) });
            Key56AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164227586), StringLookup.elq(1164227614), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.M, System.Windows.Input.ModifierKeys.Alt) });
            Key50AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164411161), StringLookup.elq(1164411185), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.G, System.Windows.Input.ModifierKeys.Alt) });
            // Alt+A. Letter keys are accepted by KeyGesture only because a modifier is present; an
            // unmodified letter gesture is rejected by WPF with NotSupportedException.
            Key44AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164411080), StringLookup.elq(1164411106), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.A, System.Windows.Input.ModifierKeys.Alt) });
            Key51AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164411135), StringLookup.elq(1164411031), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.H, System.Windows.Input.ModifierKeys.Alt) });
            Key59AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164411054), StringLookup.elq(1164410950), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.P, System.Windows.Input.ModifierKeys.Alt) });
            Key49AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164410892), StringLookup.elq(1164410917), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.F, System.Windows.Input.ModifierKeys.Alt) });
            // Alt+Up. The arrow gestures here and in the next statement are bound at the command
            // level, so they take effect wherever a binding for these commands exists in the
            // route.
            Key24AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164410941), StringLookup.elq(1164411865), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.Up, System.Windows.Input.ModifierKeys.Alt) });
            // Alt+Down, the counterpart of the Alt+Up command above.
            Key26AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164411892), StringLookup.elq(1164411788), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.Down, System.Windows.Input.ModifierKeys.Alt) });
            Key64AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164411815), StringLookup.elq(1164411839), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.U, System.Windows.Input.ModifierKeys.Alt) });
            // Alt+E. It passes one number for both text and name, as do Key46AltCommand below and
            // the first three commands.
            Key48AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164411734), StringLookup.elq(1164411734), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.E, System.Windows.Input.ModifierKeys.Alt) });
            // Alt+C, again with a single number used for text and name.
            Key46AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164411761), StringLookup.elq(1164411761), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.C, System.Windows.Input.ModifierKeys.Alt) });
            Key61AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164411654), StringLookup.elq(1164411672), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.R, System.Windows.Input.ModifierKeys.Alt) });
            // Alt+X closes the Alt-letter group; the remaining commands use digits or function
            // keys.
            Key67AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164411698), StringLookup.elq(1164411596), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.X, System.Windows.Input.ModifierKeys.Alt) });
            // Control+L. Its numbers differ from those of Key55AltCommand, so the two L commands
            // get their text and name from separate lookups.
            Key55ControlCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164411626), StringLookup.elq(1164411528), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.L, System.Windows.Input.ModifierKeys.Control) });
            // Control+1. The name number here is passed again as the name of Key90Command (F1).
            // Key36ControlCommand through Key40ControlCommand likewise share name numbers with
            // Key91Command through Key95Command.
            Key35ControlCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164411565), StringLookup.elq(1164411460), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.D1, System.Windows.Input.ModifierKeys.Control) });
            Key36ControlCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164411479), StringLookup.elq(1164411502), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.D2, System.Windows.Input.ModifierKeys.Control) });
            Key37ControlCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164411393), StringLookup.elq(1164411416), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.D3, System.Windows.Input.ModifierKeys.Control) });
            // Control+4. Its name number is reused by Key93Command (F4), following the same
            // digit-to-function-key pairing as the lines around it.
            Key38ControlCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164411435), StringLookup.elq(1164412354), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.D4, System.Windows.Input.ModifierKeys.Control) });
            Key39ControlCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164412373), StringLookup.elq(1164412396), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.D5, System.Windows.Input.ModifierKeys.Control) });
            Key40ControlCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164412415), StringLookup.elq(1164412310), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.D6, System.Windows.Input.ModifierKeys.Control) });
            // Alt+1. In this Alt group, the name numbers of Key36AltCommand through
            // Key38AltCommand are reused by Key97Command through Key99Command (F8 to F10). The
            // name numbers of Key35AltCommand, Key39AltCommand and Key40AltCommand are not reused.
            Key35AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164412329), StringLookup.elq(1164412227), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.D1, System.Windows.Input.ModifierKeys.Alt) });
            // Alt+2. Its name number appears again as the name of Key97Command (F8).
            Key36AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164412242), StringLookup.elq(1164412268), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.D2, System.Windows.Input.ModifierKeys.Alt) });
            Key37AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164412286), StringLookup.elq(1164412184), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.D3, System.Windows.Input.ModifierKeys.Alt) });
            Key38AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164412202), StringLookup.elq(1164412100), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.D4, System.Windows.Input.ModifierKeys.Alt) });
            Key39AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164412118), StringLookup.elq(1164412144), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.D5, System.Windows.Input.ModifierKeys.Alt) });
            Key40AltCommand = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164412035), StringLookup.elq(1164412061), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.D6, System.Windows.Input.ModifierKeys.Alt) });
            // F1 alone. ModifierKeys.None is accepted here because KeyGesture allows function keys
            // without a modifier. Its name number matches Key35ControlCommand's, and WPF matches
            // CommandBindings by instance, not by Name, so the two stay separate commands even if
            // their names are equal. Code that looks commands up by Name could not tell them
            // apart.
            Key90Command = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164412076), StringLookup.elq(1164411460), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.F1, System.Windows.Input.ModifierKeys.None) });
            // F2 alone. Its name number matches Key36ControlCommand's, so the Name equality note
            // on Key90Command applies to this pair as well.
            Key91Command = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164411985), StringLookup.elq(1164411502), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.F2, System.Windows.Input.ModifierKeys.None) });
            Key92Command = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164412018), StringLookup.elq(1164411416), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.F3, System.Windows.Input.ModifierKeys.None) });
            Key93Command = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164411927), StringLookup.elq(1164412354), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.F4, System.Windows.Input.ModifierKeys.None) });
            Key94Command = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164411960), StringLookup.elq(1164412396), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.F5, System.Windows.Input.ModifierKeys.None) });
            // F6 alone. It is the last function key whose name number is shared with a
            // Control+digit command, here Key40ControlCommand.
            Key95Command = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164412893), StringLookup.elq(1164412310), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.F6, System.Windows.Input.ModifierKeys.None) });
            // F7 alone. Its name number appears nowhere else in this constructor, so it breaks the
            // run of shared names.
            Key96Command = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164412926), StringLookup.elq(1164412834), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.F7, System.Windows.Input.ModifierKeys.None) });
            // F8 alone. It starts a run of three function keys whose name numbers match
            // Key36AltCommand, Key37AltCommand and Key38AltCommand in turn.
            Key97Command = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164412852), StringLookup.elq(1164412268), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.F8, System.Windows.Input.ModifierKeys.None) });
            Key98Command = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164412760), StringLookup.elq(1164412184), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.F9, System.Windows.Input.ModifierKeys.None) });
            // F10 alone. Its name number matches Key38AltCommand's, which ends the shared-name
            // run.
            Key99Command = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164412796), StringLookup.elq(1164412100), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.F10, System.Windows.Input.ModifierKeys.None) });
            // F11 alone. Like Key96Command and the next command, it has its own text and name
            // numbers.
            Key100Command = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164412704), StringLookup.elq(1164412612), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.F11, System.Windows.Input.ModifierKeys.None) });
            // F12 alone. This is the last assignment, after which every field in the class has
            // been set.
            Key101Command = new System.Windows.Input.RoutedUICommand(StringLookup.elq(1164412630), StringLookup.elq(1164412666), typeof(EditorCommands), new System.Windows.Input.InputGestureCollection { new System.Windows.Input.KeyGesture(System.Windows.Input.Key.F12, System.Windows.Input.ModifierKeys.None) });
        }
    }
}
