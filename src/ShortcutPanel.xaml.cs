/*
 * A WPF user control that mirrors the state of a shared ActivationModel in its toggles, text boxes
 * and labels, and sends user input back to that model. When the control loads, it fetches the
 * model from ServiceLocator and attaches handlers to eleven model change events. It then raises
 * each event once with the current value, so the controls start in sync. Every change handler
 * passes its work to the UI dispatcher, where a matching ...Dispatched method writes the value
 * into one control. Toggle clicks, Enter in the key box and thirteen static routed commands call
 * straight into the model, which the Loaded handler must have found first.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Input;
using NLog;

namespace App.Views
{
    /// <summary>
    /// Shortcut panel.
    /// </summary>
    public sealed partial class ShortcutPanel : UserControl
    {
        /// <summary>
        /// Used only by ExecuteApplyEntry, to record rejected entries before the notice is shown.
        /// </summary>
        private readonly Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Set only in OnControlLoaded. The toggle, Enter-key and command handlers dereference it
        /// without a check, so it stays null, and those handlers throw, if the locator returns
        /// nothing usable.
        /// </summary>
        private ActivationModel activationModel;
        /// <summary>
        /// The commands are static, so every ShortcutPanel instance shares them and their gestures.
        /// For each command, the text and name come from StringLookup at type initialization. Here
        /// both use the same lookup id.
        /// </summary>
        public static readonly RoutedUICommand ClearAllCommand = new(
            text: StringLookup.elq(1164426827),
            name: StringLookup.elq(1164426827),
            ownerType: typeof(ShortcutPanel),
            inputGestures: [
                new KeyGesture(Key.OemMinus, ModifierKeys.None)
            ]
        );
        public static readonly RoutedUICommand SelectAllCommand = new(
            text: StringLookup.elq(1164426852),
            name: StringLookup.elq(1164426852),
            ownerType: typeof(ShortcutPanel),
            inputGestures: [
                new KeyGesture(Key.OemPlus, ModifierKeys.None)
            ]
        );
        public static readonly RoutedUICommand CopyCommand = new(
            text: StringLookup.elq(1164426753),
            name: StringLookup.elq(1164426753),
            ownerType: typeof(ShortcutPanel),
            inputGestures: [
                new KeyGesture(Key.A, ModifierKeys.Control | ModifierKeys.Shift)
            ]
        );
        /// <summary>
        /// Unlike most commands here, the display text and the name use two different lookup ids,
        /// so they can differ.
        /// </summary>
        public static readonly RoutedUICommand PasteCommand = new(
            text: StringLookup.elq(1164426775),
            name: StringLookup.elq(1164426797),
            ownerType: typeof(ShortcutPanel),
            inputGestures: [
                new KeyGesture(Key.F, ModifierKeys.Control)
            ]
        );
        public static readonly RoutedUICommand CutCommand = new(
            text: StringLookup.elq(1164423624),
            name: StringLookup.elq(1164423649),
            ownerType: typeof(ShortcutPanel),
            inputGestures: [
                new KeyGesture(Key.D, ModifierKeys.Control)
            ]
        );
        public static readonly RoutedUICommand SaveCommand = new(
            text: StringLookup.elq(1164423670),
            name: StringLookup.elq(1164423567),
            ownerType: typeof(ShortcutPanel),
            inputGestures: [
                new KeyGesture(Key.H, ModifierKeys.Control)
            ]
        );
        public static readonly RoutedUICommand UndoCommand = new(
            text: StringLookup.elq(1164423589),
            name: StringLookup.elq(1164423589),
            ownerType: typeof(ShortcutPanel),
            inputGestures: [
                new KeyGesture(Key.U, ModifierKeys.Control)
            ]
        );
        public static readonly RoutedUICommand RedoCommand = new(
            text: StringLookup.elq(1164423611),
            name: StringLookup.elq(1164423611),
            ownerType: typeof(ShortcutPanel),
            inputGestures: [
                new KeyGesture(Key.O, ModifierKeys.Control)
            ]
        );
        public static readonly RoutedUICommand ExportCommand = new(
            text: StringLookup.elq(1164423502),
            name: StringLookup.elq(1164423502),
            ownerType: typeof(ShortcutPanel),
            inputGestures: [
                new KeyGesture(Key.R, ModifierKeys.Control)
            ]
        );
        public static readonly RoutedUICommand ImportCommand = new(
            text: StringLookup.elq(1164423549),
            name: StringLookup.elq(1164423549),
            ownerType: typeof(ShortcutCommands),
            inputGestures: [
                new KeyGesture(Key.D1, ModifierKeys.Control | ModifierKeys.Shift)
            ]
        );
        public static readonly RoutedUICommand NextItemCommand = new(
            text: StringLookup.elq(1164423438),
            name: StringLookup.elq(1164423438),
            ownerType: typeof(ShortcutPanel),
            inputGestures: [
                new KeyGesture(Key.D2, ModifierKeys.Control | ModifierKeys.Shift)
            ]
        );
        public static readonly RoutedUICommand PreviousItemCommand = new(
            text: StringLookup.elq(1164423459),
            name: StringLookup.elq(1164423459),
            ownerType: typeof(ShortcutPanel),
            inputGestures: [
                new KeyGesture(Key.D3, ModifierKeys.Control | ModifierKeys.Shift)
            ]
        );
        public static readonly RoutedUICommand HelpCommand = new(
            text: StringLookup.elq(1164227338),
            name: StringLookup.elq(1164227338),
            ownerType: typeof(ShortcutPanel),
            inputGestures: [
                new KeyGesture(Key.M, ModifierKeys.Control)
            ]
        );

        /// <summary>
        /// InitializeComponent creates the XAML-declared controls (keyTextBox, the six toggles, the
        /// labels and text boxes) that every handler below writes to. They do not exist before it
        /// runs.
        /// </summary>
        public ShortcutPanel() => InitializeComponent();

        /// <summary>
        /// Setup the component.
        /// </summary>
        private async void OnControlLoaded(object control, RoutedEventArgs parameter)
        {
            // The pattern match rejects both null and any result that is not an ActivationModel.
            // In that case the method returns before subscribing, and the controls keep their XAML
            // defaults.
            if (ServiceLocator.GetAircraftData() is ActivationModel aux)
            {
                activationModel = aux;
            }
            else
            {
                return;
            }
            // Each handler is removed before it is added, so a second Loaded (for example, after
            // the control is taken out of the visual tree and put back) still leaves one
            // subscription per event. Each model change then updates the controls once. Removing a
            // handler that was never attached does nothing.
            activationModel.KeyEntryChanged -= KeyEntryChanged;
            activationModel.FirstOptionChanged -= FirstOptionChanged;
            activationModel.SecondOptionChanged -= SecondOptionChanged;
            activationModel.ValueEntryChanged -= ValueEntryChanged;
            activationModel.ThirdOptionChanged -= ThirdOptionChanged;
            activationModel.FourthOptionChanged -= FourthOptionChanged;
            activationModel.FifthOptionChanged -= FifthOptionChanged;
            activationModel.SixthOptionChanged -= SixthOptionChanged;
            activationModel.TitleEntryChanged -= TitleEntryChanged;
            activationModel.FilterEntryChanged -= FilterEntryChanged;
            activationModel.CurrentKeyChanged -= CurrentKeyChanged;
            activationModel.KeyEntryChanged += KeyEntryChanged;
            activationModel.FirstOptionChanged += FirstOptionChanged;
            activationModel.SecondOptionChanged += SecondOptionChanged;
            activationModel.ValueEntryChanged += ValueEntryChanged;
            activationModel.ThirdOptionChanged += ThirdOptionChanged;
            activationModel.FourthOptionChanged += FourthOptionChanged;
            activationModel.FifthOptionChanged += FifthOptionChanged;
            activationModel.SixthOptionChanged += SixthOptionChanged;
            activationModel.TitleEntryChanged += TitleEntryChanged;
            activationModel.FilterEntryChanged += FilterEntryChanged;
            activationModel.CurrentKeyChanged += CurrentKeyChanged;
            // Raising each delegate with the model's current value pushes the initial state
            // through the same handlers that later changes use, so there is no separate
            // initialization code. Any other subscribers to these delegates are called too.
            activationModel.KeyEntryChanged?.Invoke(this, new(activationModel.KeyEntry));
            activationModel.FirstOptionChanged?.Invoke(this, new(activationModel.FirstOption));
            activationModel.SecondOptionChanged?.Invoke(this, new(activationModel.SecondOption));
            activationModel.ValueEntryChanged?.Invoke(this, new(activationModel.ValueEntry));
            activationModel.ThirdOptionChanged?.Invoke(this, new(activationModel.ThirdOption));
            activationModel.FourthOptionChanged?.Invoke(this, new(activationModel.FourthOption));
            activationModel.FifthOptionChanged?.Invoke(this, new(activationModel.FifthOption));
            activationModel.SixthOptionChanged?.Invoke(this, new(activationModel.SixthOption));
            activationModel.TitleEntryChanged?.Invoke(this, new(activationModel.TitleEntry));
            activationModel.FilterEntryChanged?.Invoke(this, new(activationModel.FilterEntry));
            activationModel.CurrentKeyChanged?.Invoke(this, new(activationModel.CurrentKey));
            // Focus is queued on the dispatcher rather than called inline, so it runs after this
            // Loaded handler has returned. Its boolean result is discarded.
            Dispatcher.InvokeAsync(KeyTextBoxFocus);
        }
        /// <summary>
        /// These two helpers exist to be passed as delegates to Dispatcher.InvokeAsync.
        /// </summary>
        private void KeyTextBoxSelect() => keyTextBox.SelectAll();
        private bool KeyTextBoxFocus() => keyTextBox.Focus();

        /// <summary>
        /// Change the current key.
        /// </summary>
        private async void CurrentKeyChanged(object? control, FlagChangedEventArgs parameter)
        {
            // All change handlers follow this pattern. Task.Run moves to a pool thread, which only
            // queues the real update on the UI dispatcher. The await finishes once the update is
            // queued, not when it has run. As a result, the control is always touched on the UI
            // thread, whichever thread raised the event. Because the DispatcherOperation is not
            // awaited, an exception in the dispatched method surfaces on the dispatcher and not in
            // this handler.
            await Task.Run(() => { Dispatcher.InvokeAsync(() => CurrentKeyChangedDispatched(parameter)); });
        }

        /// <summary>
        /// Change the key entry.
        /// </summary>
        private async void KeyEntryChanged(object? control, FlagChangedEventArgs parameter)
        {
            // A key entry change redraws through the same path as the first option (see
            // KeyEntryChangedDispatched).
            await Task.Run(() => { Dispatcher.InvokeAsync(() => KeyEntryChangedDispatched(parameter)); });
        }

        /// <summary>
        /// Change the key textbox state with the first option.
        /// </summary>
        private async void FirstOptionChanged(object? control, FlagChangedEventArgs parameter)
        {
            // Unlike the other handlers, this one drops the event args.
            // FirstOptionChangedDispatched reads the model when it runs, so several queued changes
            // all show the latest state.
            await Task.Run(() => { Dispatcher.InvokeAsync(FirstOptionChangedDispatched); });
        }
        private void FirstOptionChangedDispatched()
        {
            // When the first option matches the lookup value, the box is editable and shows
            // KeyEntry.Key, with KeyEntry.Value as its accessible name. Otherwise it becomes
            // read-only with fixed placeholder text and a fixed accessible name. In both cases the
            // toggle is set to match.
            if (activationModel.FirstOption.Value == StringLookup.elq(1164365845))
            {
                AutomationProperties.SetName(keyTextBox, activationModel.KeyEntry.Value);
                keyTextBox.Text = activationModel.KeyEntry.Key.ToString();
                keyTextBox.IsReadOnly = false;
                firstToggle.IsChecked = true;
            }
            else
            {
                keyTextBox.IsReadOnly = true;
                // The caret matters only while the box is read-only, so the editable branch does
                // not need to reset this.
                keyTextBox.IsReadOnlyCaretVisible = true;
                keyTextBox.Text = StringLookup.elq(1164227439);
                AutomationProperties.SetName(keyTextBox, StringLookup.elq(1164344451));
                firstToggle.IsChecked = false;
            }
        }

        /// <summary>
        /// Change the second option toggle state.
        /// </summary>
        private async void SecondOptionChanged(object? control, FlagChangedEventArgs parameter)
        {
            await Task.Run(() => { Dispatcher.InvokeAsync(SecondOptionChangedDispatched); });
        }
        /// <summary>
        /// The ternary gives the same bool as the comparison. It compares against a different
        /// lookup id than the other toggles, and ExecuteToggleSecondOption uses that same id so the
        /// event path and the click path agree.
        /// </summary>
        private void SecondOptionChangedDispatched() => secondToggle.IsChecked = activationModel.SecondOption.Value == StringLookup.elq(1164364911) ? true : false;

        /// <summary>
        /// Change the value entry.
        /// </summary>
        private async void ValueEntryChanged(object? control, FlagChangedEventArgs parameter)
        {
            // Like the remaining change handlers, this passes the event args through. The
            // dispatched method therefore shows the value carried by the event, not whatever the
            // model holds when the update runs.
            await Task.Run(() => { Dispatcher.InvokeAsync(() => ValueEntryChangedDispatched(parameter)); });
        }

        /// <summary>
        /// Change the third option.
        /// </summary>
        private async void ThirdOptionChanged(object? control, FlagChangedEventArgs parameter)
        {
            await Task.Run(() => { Dispatcher.InvokeAsync(() => ThirdOptionChangedDispatched(parameter)); });
        }

        /// <summary>
        /// Change the fourth option.
        /// </summary>
        private async void FourthOptionChanged(object? control, FlagChangedEventArgs parameter)
        {
            await Task.Run(() => { Dispatcher.InvokeAsync(() => FourthOptionChangedDispatched(parameter)); });
        }

        /// <summary>
        /// Change the fifth option.
        /// </summary>
        private async void FifthOptionChanged(object? control, FlagChangedEventArgs parameter)
        {
            await Task.Run(() => { Dispatcher.InvokeAsync(() => FifthOptionChangedDispatched(parameter)); });
        }

        /// <summary>
        /// Change the sixth option.
        /// </summary>
        private async void SixthOptionChanged(object? control, FlagChangedEventArgs parameter)
        {
            await Task.Run(() => { Dispatcher.InvokeAsync(() => SixthOptionChangedDispatched(parameter)); });
        }

        /// <summary>
        /// Change the title entry.
        /// </summary>
        private async void TitleEntryChanged(object? control, FlagChangedEventArgs parameter)
        {
            await Task.Run(() => { Dispatcher.InvokeAsync(() => TitleEntryChangedDispatched(parameter)); });
        }

        /// <summary>
        /// Change the filter entry.
        /// </summary>
        private async void FilterEntryChanged(object? control, FlagChangedEventArgs parameter)
        {
            await Task.Run(() => { Dispatcher.InvokeAsync(() => FilterEntryChangedDispatched(parameter)); });
        }

        /// <summary>
        /// Apply the typed entry when Enter is pressed.
        /// </summary>
        private async void ExecuteApplyEntry(object control, KeyEventArgs parameter)
        {
            // Only Enter is handled. Other keys return without setting Handled, so normal typing
            // in the box is unaffected.
            if (parameter.Key != Key.Enter)
            {
                return;
            }
            try
            {
                // KeyEntry.Value chooses which model method parses the text. Both receive the raw,
                // untrimmed box contents.
                if (activationModel.KeyEntry.Value == StringLookup.elq(1164364844))
                {
                    activationModel.ApplyEntry(keyTextBox.Text);
                }
                else
                {
                    activationModel.ApplyAlternateEntry(keyTextBox.Text);
                }
            }
            catch (AppException e)
            {
                // Only AppException is caught. Any other exception escapes this async void method
                // to the dispatcher. On failure, the box is reset to the model's KeyEntry.Key and
                // fully selected so a new value can be typed over it.
                logger.Warn(e.GetTitle() + StringLookup.elq(1164368624) + e.Message);
                keyTextBox.Text = activationModel.KeyEntry.Key.ToString();
                keyTextBox.SelectAll();
                // The handler yields for 1800 ms before showing the notice, so the restored text
                // is visible first. Task.Delay does not block the UI thread meanwhile. The notice
                // repeats the logged title, separator and message.
                await Task.Delay(1800);
                Dialogs.ShowNotice(e.GetTitle() + StringLookup.elq(1164368624) + e.Message, true, false);
            }
        }

        /// <summary>
        /// Select the key textbox content when it gets the focus.
        /// </summary>
        private async void OnKeyTextBoxGotFocus(object control, RoutedEventArgs parameter)
        {
            // Selecting is deferred through the dispatcher, so it runs after this GotFocus handler
            // has returned rather than inside it.
            await Task.Run(() => { Dispatcher.InvokeAsync(KeyTextBoxSelect); });
        }

        /// <summary>
        /// Toggle the first option.
        /// </summary>
        private void ExecuteToggleFirstOption(object control, RoutedEventArgs parameter)
        {
            // The toggle is set from the model's resulting value rather than flipped locally, so
            // it matches the model even if ToggleFirstOption leaves the option unchanged.
            activationModel.ToggleFirstOption();
            firstToggle.IsChecked = activationModel.FirstOption.Value == StringLookup.elq(1164365845);
        }

        /// <summary>
        /// Run the first action.
        /// </summary>
        private void ExecuteFirstAction(object control, RoutedEventArgs parameter)
        {
            // The result of the action is not read here. The panel shows nothing directly from
            // this call.
            activationModel.RunFirstAction();
        }

        /// <summary>
        /// Toggle the second option.
        /// </summary>
        private void ExecuteToggleSecondOption(object control, RoutedEventArgs parameter)
        {
            activationModel.ToggleSecondOption();
            // Same read-back pattern as the first toggle, using the second option's own lookup id.
            secondToggle.IsChecked = activationModel.SecondOption.Value == StringLookup.elq(1164364911);
        }

        /// <summary>
        /// Run the second action.
        /// </summary>
        private void ExecuteSecondAction(object control, RoutedEventArgs parameter)
        {
            activationModel.RunSecondAction();
        }

        /// <summary>
        /// Toggle the third option.
        /// </summary>
        private void ExecuteToggleThirdOption(object control, RoutedEventArgs parameter)
        {
            activationModel.ToggleThirdOption();
            // The third to sixth toggles all compare against the lookup id used by the first
            // option. Their event-driven updates below use the same id, so a click and a later
            // change event set the toggle the same way.
            thirdToggle.IsChecked = activationModel.ThirdOption.Value == StringLookup.elq(1164365845);
        }

        /// <summary>
        /// Toggle the fourth option.
        /// </summary>
        private void ExecuteToggleFourthOption(object control, RoutedEventArgs parameter)
        {
            activationModel.ToggleFourthOption();
            fourthToggle.IsChecked = activationModel.FourthOption.Value == StringLookup.elq(1164365845);
        }

        /// <summary>
        /// Toggle the fifth option.
        /// </summary>
        private void ExecuteToggleFifthOption(object control, RoutedEventArgs parameter)
        {
            activationModel.ToggleFifthOption();
            fifthToggle.IsChecked = activationModel.FifthOption.Value == StringLookup.elq(1164365845);
        }

        /// <summary>
        /// Toggle the sixth option.
        /// </summary>
        private void ExecuteToggleSixthOption(object control, RoutedEventArgs parameter)
        {
            activationModel.ToggleSixthOption();
            sixthToggle.IsChecked = activationModel.SixthOption.Value == StringLookup.elq(1164365845);
        }

        /// <summary>
        /// Each Executed handler forwards one routed command to the model with no arguments. The
        /// command parameter and source are never read.
        /// </summary>
        private void ExecuteClearAll(object control, ExecutedRoutedEventArgs parameter)
        {
            activationModel.ClearAll();
        }

        private void ExecuteSelectAll(object control, ExecutedRoutedEventArgs parameter)
        {
            activationModel.SelectAll();
        }

        private void ExecuteCopy(object control, ExecutedRoutedEventArgs parameter)
        {
            activationModel.Copy();
        }

        private void ExecutePaste(object control, ExecutedRoutedEventArgs parameter)
        {
            activationModel.Paste();
        }

        /// <summary>
        /// Like the other command handlers, this calls the model without a null check, so it relies
        /// on OnControlLoaded having set activationModel.
        /// </summary>
        private void ExecuteCut(object control, ExecutedRoutedEventArgs parameter)
        {
            activationModel.Cut();
        }

        private void ExecuteSave(object control, ExecutedRoutedEventArgs parameter)
        {
            activationModel.Save();
        }

        private void ExecuteUndo(object control, ExecutedRoutedEventArgs parameter)
        {
            activationModel.Undo();
        }

        private void ExecuteRedo(object control, ExecutedRoutedEventArgs parameter)
        {
            activationModel.Redo();
        }

        private void ExecuteExport(object control, ExecutedRoutedEventArgs parameter)
        {
            activationModel.Export();
        }

        private void ExecuteImport(object control, ExecutedRoutedEventArgs parameter)
        {
            activationModel.Import();
        }

        /// <summary>
        /// Moving to the next or previous item is left entirely to the model. This handler updates
        /// no control itself.
        /// </summary>
        private void ExecuteNextItem(object control, ExecutedRoutedEventArgs parameter)
        {
            activationModel.NextItem();
        }

        private void ExecutePreviousItem(object control, ExecutedRoutedEventArgs parameter)
        {
            activationModel.PreviousItem();
        }

        /// <summary>
        /// The last of the thirteen forwarders, matching HelpCommand's gesture defined above.
        /// </summary>
        private void ExecuteHelp(object control, ExecutedRoutedEventArgs parameter)
        {
            activationModel.Help();
        }

        /// <summary>
        /// The key box shows the key only while the first option is on, so it is redrawn the
        /// same way.
        /// </summary>
        private void KeyEntryChangedDispatched(FlagChangedEventArgs parameter) => FirstOptionChangedDispatched();
        /// <summary>
        /// Each of these writes one event value into one control: value entry into thirdTextBox,
        /// title into titleLabel, filter into fourthTextBox and current key into thirdLabel. Queued
        /// changes are applied in order, so the last raised value is the one left showing.
        /// </summary>
        private void ValueEntryChangedDispatched(FlagChangedEventArgs parameter) => thirdTextBox.Text = parameter.Value;
        /// <summary>
        /// Here the parameter's value is compared with the same lookup id that the matching
        /// Execute...Toggle handler uses. For example, a value equal to that lookup checks
        /// thirdToggle, and any other value, including null, unchecks it.
        /// </summary>
        private void ThirdOptionChangedDispatched(FlagChangedEventArgs parameter) => thirdToggle.IsChecked = parameter.Value == StringLookup.elq(1164365845);
        private void FourthOptionChangedDispatched(FlagChangedEventArgs parameter) => fourthToggle.IsChecked = parameter.Value == StringLookup.elq(1164365845);
        private void FifthOptionChangedDispatched(FlagChangedEventArgs parameter) => fifthToggle.IsChecked = parameter.Value == StringLookup.elq(1164365845);
        private void SixthOptionChangedDispatched(FlagChangedEventArgs parameter) => sixthToggle.IsChecked = parameter.Value == StringLookup.elq(1164365845);
        private void TitleEntryChangedDispatched(FlagChangedEventArgs parameter) => titleLabel.Content = parameter.Value;
        private void FilterEntryChangedDispatched(FlagChangedEventArgs parameter) => fourthTextBox.Text = parameter.Value;
        /// <summary>
        /// The current key is shown in a label, not in keyTextBox. It is therefore updated on its
        /// own, and the first option's editable or read-only state does not affect it.
        /// </summary>
        private void CurrentKeyChangedDispatched(FlagChangedEventArgs parameter) => thirdLabel.Content = parameter.Value;
    }
}
