/*
 * Mirrors a display screen held by the view model's yus() object in a text box, sends side-key,
 * function-key, page-key and scratchpad input to that object, and reports page changes through
 * notices and the window title. Button clicks and routed commands both end in the same click
 * handlers. Most of those handlers press a key, then call RefreshScreen, then call
 * AnnouncePageChange, which reads the previousTitle field that RefreshScreen sets. A saved setting
 * picks one of two sets of twelve command bindings for the side keys, and ToggleKeyLayout swaps
 * the sets at run time. A background loop queues RefreshFromTimer on the dispatcher every ten
 * seconds until the Unloaded handler cancels it.
 */
namespace App.Views {
    using System;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using obvanex.Properties;

    public sealed partial class CduPanel : UserControl {
        /// <summary>
        /// Created by RunRefreshLoop and cancelled by StopRefreshLoop. RunRefreshLoop assigns it
        /// before its first await, so it already exists by the time the constructor returns.
        /// </summary>
        CancellationTokenSource refreshCancellation;
        /// <summary>
        /// Layout box text recorded at the previous timer tick. It is null until the first tick, so
        /// that tick always rewrites the box from the setting.
        /// </summary>
        string lastLayoutName;
        string lastScreenText;
        /// <summary>
        /// Page title read at the start of the latest RefreshScreen call. AnnouncePageChange
        /// compares it with the current title.
        /// </summary>
        string previousTitle;
        /// <summary>
        /// Assigned only when the service locator returns a PanelViewModel, and stays null
        /// otherwise.
        /// </summary>
        PanelViewModel viewModel;
        /// <summary>
        /// Window that holds this control, looked up in InitializeView. While it is null, both
        /// InitializeView and RefreshScreen skip their title updates.
        /// </summary>
        Window hostWindow;
        public CduPanel() {
            InitializeComponent();
            if (ServiceLocator.GetAircraftData() is PanelViewModel) {
                viewModel = ServiceLocator.GetAircraftData() as PanelViewModel;
            }
            // When the setting equals one looked-up value, the Control and Alt command set is
            // bound; any other value binds the plain set. The other set is removed first, so only
            // the chosen handlers respond.
            if (Settings.Default.PMDGCDUKeyLayout == StringLookup.elq(1164364973)) {
                RemovePlainKeyBindings();
                AddModifierKeyBindings();
            } else {
                RemoveModifierKeyBindings();
                AddPlainKeyBindings();
            }
            // Deferred to ContextIdle so that the control is already in its window when
            // Window.GetWindow runs and focus is set.
            Dispatcher.BeginInvoke(new Action(InitializeView), System.Windows.Threading.DispatcherPriority.ContextIdle);
            // The loop starts at once and runs until CduPanel_Unloaded calls StopRefreshLoop.
            StartRefreshLoop();
        }
        /// <summary>
        /// Waits ten seconds, queues RefreshFromTimer on the UI dispatcher without waiting for it,
        /// then repeats. A cancel during the delay throws TaskCanceledException, which breaks out
        /// of the loop. The while test also ends the loop when the cancel arrives just after a
        /// delay finishes.
        /// </summary>
        async Task RunRefreshLoop() {
            refreshCancellation = new CancellationTokenSource();
            var cancellationToken = refreshCancellation.Token;
            do {
                try {
                    await Task.Delay(TimeSpan.FromMilliseconds(10000), cancellationToken);
                    Dispatcher.BeginInvoke(new Action(RefreshFromTimer));
                } catch (TaskCanceledException) { break; }
            } while (cancellationToken.IsCancellationRequested == false);
        }
        /// <summary>
        /// Declared async void so the constructor can start the loop without awaiting it. Control
        /// returns to the caller at the first delay.
        /// </summary>
        public async void StartRefreshLoop() {
            await RunRefreshLoop();
        }
        /// <summary>
        /// Cancelling makes the pending Task.Delay throw, which ends RunRefreshLoop.
        /// </summary>
        public void StopRefreshLoop() {
            refreshCancellation.Cancel();
        }
        /// <summary>
        /// Each side-key handler presses one key on the yus() object and then calls RefreshScreen,
        /// which reads the new text and sets previousTitle. AnnouncePageChange, where it is called,
        /// must come after RefreshScreen because it compares against that stored title.
        /// </summary>
        void LineSelect3Button_Click(object sender, RoutedEventArgs e) {
            viewModel.yus().PressLeft3();
            RefreshScreen();
            AnnouncePageChange();
        }
        void LineSelect1Button_Click(object sender, RoutedEventArgs e) {
            viewModel.yus().PressLeft1();
            RefreshScreen();
            AnnouncePageChange();
        }
        void LineSelect2Button_Click(object sender, RoutedEventArgs e) {
            viewModel.yus().PressLeft2();
            RefreshScreen();
            AnnouncePageChange();
        }
        void LineSelect4Button_Click(object sender, RoutedEventArgs e) {
            viewModel.yus().PressLeft4();
            RefreshScreen();
            AnnouncePageChange();
        }
        void LineSelect5Button_Click(object sender, RoutedEventArgs e) {
            viewModel.yus().PressLeft5();
            RefreshScreen();
            AnnouncePageChange();
        }
        void LineSelect6Button_Click(object sender, RoutedEventArgs e) {
            viewModel.yus().PressLeft6();
            RefreshScreen();
            AnnouncePageChange();
        }
        /// <summary>
        /// Buttons 7 to 12 press the right-side keys 1 to 6.
        /// </summary>
        void LineSelect7Button_Click(object sender, RoutedEventArgs e) {
            viewModel.yus().PressRight1();
            RefreshScreen();
            AnnouncePageChange();
        }
        void LineSelect8Button_Click(object sender, RoutedEventArgs e) {
            viewModel.yus().PressRight2();
            RefreshScreen();
            AnnouncePageChange();
        }
        void LineSelect9Button_Click(object sender, RoutedEventArgs e) {
            viewModel.yus().PressRight3();
            RefreshScreen();
            AnnouncePageChange();
        }
        void LineSelect10Button_Click(object sender, RoutedEventArgs e) {
            viewModel.yus().PressRight4();
            RefreshScreen();
        }
        void LineSelect11Button_Click(object sender, RoutedEventArgs e) {
            viewModel.yus().PressRight5();
            RefreshScreen();
            AnnouncePageChange();
        }
        void LineSelect12Button_Click(object sender, RoutedEventArgs e) {
            viewModel.yus().PressRight6();
            RefreshScreen();
            AnnouncePageChange();
        }
        void LineSelect13Button_Click(object sender, RoutedEventArgs e) {
            // The scratchpad box is emptied before the function key is pressed and before the
            // fixed notice is shown.
            ScratchpadBox.Clear();
            viewModel.yus().PressFunction1();
            RefreshScreen();
            Dialogs.ShowNotice(StringLookup.elq(1164412452), false, false);
        }
        void LineSelect14Button_Click(object sender, RoutedEventArgs e) {
            RefreshScreen();
        }
        void LineSelect15Button_Click(object sender, RoutedEventArgs e) {
            viewModel.yus().PressFunction2();
            RefreshScreen();
            AnnouncePageChange();
        }
        /// <summary>
        /// Buttons 16, 17 and 18 press page keys 1, 2 and 4 in that order.
        /// </summary>
        void LineSelect16Button_Click(object sender, RoutedEventArgs e) {
            viewModel.yus().PressPage1();
            RefreshScreen();
            AnnouncePageChange();
        }
        void LineSelect17Button_Click(object sender, RoutedEventArgs e) {
            viewModel.yus().PressPage2();
            RefreshScreen();
            AnnouncePageChange();
        }
        void LineSelect18Button_Click(object sender, RoutedEventArgs e) {
            viewModel.yus().PressPage4();
            RefreshScreen();
        }
        /// <summary>
        /// Only Enter is handled. The box text is read before the await, and the box is cleared
        /// only after the send completes. Other keys fall through to the text box unchanged.
        /// </summary>
        async void ScratchpadBox_KeyDown(object sender, KeyEventArgs e) {
            switch (e.Key) {
            case Key.Enter: await viewModel.yus().SendScratchpadAsync(ScratchpadBox.Text);
                ScratchpadBox.Clear();
                // Whether the ready notice is shown depends on a saved setting.
                if (Settings.Default.AnnounceCDU1Ready)
                    Dialogs.ShowNotice(StringLookup.elq(1164412556), false, false); break;
            }
        }
        void ScratchpadBox_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e) {
            // Selecting all text on focus lets new typing replace the previous scratchpad entry.
            ScratchpadBox.SelectAll();
        }
        void CduPanel_Unloaded(object sender, RoutedEventArgs e) {
            // Cancels the background loop so that it stops queueing refreshes for this control
            // after unload.
            StopRefreshLoop();
        }
        void FocusScreen_Executed(object sender, ExecutedRoutedEventArgs e) {
            // Keyboard.Focus moves keyboard focus to the screen box, where the refreshed text and
            // the restored caret are shown.
            Keyboard.Focus(ScreenBox);
        }
        void FocusScratchpad_Executed(object sender, ExecutedRoutedEventArgs e) {
            Keyboard.Focus(ScratchpadBox);
        }
        void FocusLayoutName_Executed(object sender, ExecutedRoutedEventArgs e) {
            Keyboard.Focus(LayoutNameBox);
        }
        /// <summary>
        /// Raising Button.ClickEvent runs the button's click handler, so each keyboard command
        /// follows exactly the same path as a mouse click on that button.
        /// </summary>
        void PressLineSelect1_Executed(object sender, ExecutedRoutedEventArgs e) {
            LineSelect1Button.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }
        void PressLineSelect2_Executed(object sender, ExecutedRoutedEventArgs e) {
            LineSelect2Button.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }
        void PressLineSelect3_Executed(object sender, ExecutedRoutedEventArgs e) {
            LineSelect3Button.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }
        void PressLineSelect16_Executed(object sender, ExecutedRoutedEventArgs e) {
            LineSelect16Button.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }
        void PressLineSelect17_Executed(object sender, ExecutedRoutedEventArgs e) {
            LineSelect17Button.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }
        void PressLineSelect4_Executed(object sender, ExecutedRoutedEventArgs e) {
            LineSelect4Button.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }
        void PressLineSelect5_Executed(object sender, ExecutedRoutedEventArgs e) {
            LineSelect5Button.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }
        void PressLineSelect6_Executed(object sender, ExecutedRoutedEventArgs e) {
            LineSelect6Button.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }
        void PressLineSelect7_Executed(object sender, ExecutedRoutedEventArgs e) {
            LineSelect7Button.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }
        void PressLineSelect15_Executed(object sender, ExecutedRoutedEventArgs e) {
            LineSelect15Button.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }
        void PressLineSelect8_Executed(object sender, ExecutedRoutedEventArgs e) {
            LineSelect8Button.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }
        void PressLineSelect11_Executed(object sender, ExecutedRoutedEventArgs e) {
            LineSelect11Button.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }
        void PressLineSelect12_Executed(object sender, ExecutedRoutedEventArgs e) {
            LineSelect12Button.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }
        void PressLineSelect9_Executed(object sender, ExecutedRoutedEventArgs e) {
            LineSelect9Button.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }
        void PressLineSelect10_Executed(object sender, ExecutedRoutedEventArgs e) {
            LineSelect10Button.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }
        void PressLineSelect13_Executed(object sender, ExecutedRoutedEventArgs e) {
            LineSelect13Button.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }
        void PressLineSelect14_Executed(object sender, ExecutedRoutedEventArgs e) {
            LineSelect14Button.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }
        void PressLineSelect18_Executed(object sender, ExecutedRoutedEventArgs e) {
            LineSelect18Button.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }
        /// <summary>
        /// Flips the saved layout between two looked-up values and saves it at once, so the next
        /// construction starts in the new layout. It then swaps the binding sets, updates the
        /// layout box and speaks a notice through Tolk without interrupting current speech. The
        /// test is the same one used by the constructor and by InitializeView.
        /// </summary>
        void ToggleKeyLayout_Executed(object sender, ExecutedRoutedEventArgs e) {
            if (Settings.Default.PMDGCDUKeyLayout == StringLookup.elq(1164364973)) {
                Settings.Default.PMDGCDUKeyLayout = StringLookup.elq(1164364981);
                Settings.Default.Save();
                RemoveModifierKeyBindings();
                AddPlainKeyBindings();
                LayoutNameBox.Text = StringLookup.elq(1164362058);
                DavyKager.Tolk.Output(StringLookup.elq(1164412501), false);
            } else {
                Settings.Default.PMDGCDUKeyLayout = StringLookup.elq(1164364973);
                Settings.Default.Save();
                RemovePlainKeyBindings();
                AddModifierKeyBindings();
                LayoutNameBox.Text = StringLookup.elq(1164333645);
                DavyKager.Tolk.Output(StringLookup.elq(1164412543), false);
            }
        }
        /// <summary>
        /// PanelKey handlers 1 to 6 select the left-side keys and handlers 7 to 12 select the
        /// right-side keys. They are reached through the command sets bound below.
        /// </summary>
        void PanelKey1_Executed(object sender, ExecutedRoutedEventArgs e) {
            viewModel.yus().SelectLeft1();
            RefreshScreen();
            AnnouncePageChange();
        }
        void PanelKey2_Executed(object sender, ExecutedRoutedEventArgs e) {
            viewModel.yus().SelectLeft2();
            RefreshScreen();
            AnnouncePageChange();
        }
        void PanelKey3_Executed(object sender, ExecutedRoutedEventArgs e) {
            viewModel.yus().SelectLeft3();
            RefreshScreen();
            AnnouncePageChange();
        }
        void PanelKey4_Executed(object sender, ExecutedRoutedEventArgs e) {
            viewModel.yus().SelectLeft4();
            RefreshScreen();
            AnnouncePageChange();
        }
        void PanelKey5_Executed(object sender, ExecutedRoutedEventArgs e) {
            viewModel.yus().SelectLeft5();
            RefreshScreen();
            AnnouncePageChange();
        }
        void PanelKey6_Executed(object sender, ExecutedRoutedEventArgs e) {
            viewModel.yus().SelectLeft6();
            RefreshScreen();
            AnnouncePageChange();
        }
        void PanelKey7_Executed(object sender, ExecutedRoutedEventArgs e) {
            viewModel.yus().SelectRight1();
            RefreshScreen();
            AnnouncePageChange();
        }
        void PanelKey8_Executed(object sender, ExecutedRoutedEventArgs e) {
            viewModel.yus().SelectRight2();
            RefreshScreen();
            AnnouncePageChange();
        }
        void PanelKey9_Executed(object sender, ExecutedRoutedEventArgs e) {
            viewModel.yus().SelectRight3();
            RefreshScreen();
            AnnouncePageChange();
        }
        void PanelKey10_Executed(object sender, ExecutedRoutedEventArgs e) {
            viewModel.yus().SelectRight4();
            RefreshScreen();
            AnnouncePageChange();
        }
        void PanelKey11_Executed(object sender, ExecutedRoutedEventArgs e) {
            viewModel.yus().SelectRight5();
            RefreshScreen();
            AnnouncePageChange();
        }
        void PanelKey12_Executed(object sender, ExecutedRoutedEventArgs e) {
            viewModel.yus().SelectRight6();
            RefreshScreen();
            AnnouncePageChange();
        }
        /// <summary>
        /// Binds the twelve Control and Alt commands to PanelKey handlers 1 to 12. Each caller
        /// removes the plain set first.
        /// </summary>
        void AddModifierKeyBindings() {
            CommandBindings.Add(new CommandBinding(EditorCommands.Key35ControlCommand, PanelKey1_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key36ControlCommand, PanelKey2_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key37ControlCommand, PanelKey3_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key38ControlCommand, PanelKey4_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key39ControlCommand, PanelKey5_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key40ControlCommand, PanelKey6_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key35AltCommand, PanelKey7_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key36AltCommand, PanelKey8_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key37AltCommand, PanelKey9_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key38AltCommand, PanelKey10_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key39AltCommand, PanelKey11_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key40AltCommand, PanelKey12_Executed));
        }
        /// <summary>
        /// Binds the same twelve handlers, in the same order, to the twelve plain commands. Each
        /// caller removes the modifier set first.
        /// </summary>
        void AddPlainKeyBindings() {
            CommandBindings.Add(new CommandBinding(EditorCommands.Key90Command, PanelKey1_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key91Command, PanelKey2_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key92Command, PanelKey3_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key93Command, PanelKey4_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key94Command, PanelKey5_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key95Command, PanelKey6_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key96Command, PanelKey7_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key97Command, PanelKey8_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key98Command, PanelKey9_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key99Command, PanelKey10_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key100Command, PanelKey11_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key101Command, PanelKey12_Executed));
        }
        /// <summary>
        /// Each removal goes through RemoveBinding, so any command that has no binding is skipped.
        /// </summary>
        void RemoveModifierKeyBindings() {
            RemoveBinding(CommandBindings, EditorCommands.Key35ControlCommand);
            RemoveBinding(CommandBindings, EditorCommands.Key36ControlCommand);
            RemoveBinding(CommandBindings, EditorCommands.Key37ControlCommand);
            RemoveBinding(CommandBindings, EditorCommands.Key38ControlCommand);
            RemoveBinding(CommandBindings, EditorCommands.Key39ControlCommand);
            RemoveBinding(CommandBindings, EditorCommands.Key40ControlCommand);
            RemoveBinding(CommandBindings, EditorCommands.Key35AltCommand);
            RemoveBinding(CommandBindings, EditorCommands.Key36AltCommand);
            RemoveBinding(CommandBindings, EditorCommands.Key37AltCommand);
            RemoveBinding(CommandBindings, EditorCommands.Key38AltCommand);
            RemoveBinding(CommandBindings, EditorCommands.Key39AltCommand);
            RemoveBinding(CommandBindings, EditorCommands.Key40AltCommand);
        }
        void RemovePlainKeyBindings() {
            RemoveBinding(CommandBindings, EditorCommands.Key90Command);
            RemoveBinding(CommandBindings, EditorCommands.Key91Command);
            RemoveBinding(CommandBindings, EditorCommands.Key92Command);
            RemoveBinding(CommandBindings, EditorCommands.Key93Command);
            RemoveBinding(CommandBindings, EditorCommands.Key94Command);
            RemoveBinding(CommandBindings, EditorCommands.Key95Command);
            RemoveBinding(CommandBindings, EditorCommands.Key96Command);
            RemoveBinding(CommandBindings, EditorCommands.Key97Command);
            RemoveBinding(CommandBindings, EditorCommands.Key98Command);
            RemoveBinding(CommandBindings, EditorCommands.Key99Command);
            RemoveBinding(CommandBindings, EditorCommands.Key100Command);
            RemoveBinding(CommandBindings, EditorCommands.Key101Command);
        }
        /// <summary>
        /// Finds the first CommandBinding whose Command is the same object as the given command,
        /// and removes only that binding. When nothing matches, the collection is left unchanged.
        /// </summary>
        void RemoveBinding(CommandBindingCollection bindings, System.Windows.Input.ICommand command) {
            var existing = bindings.OfType<CommandBinding>().FirstOrDefault(binding => binding.Command == command);
            if (existing != null) {
                bindings.Remove(existing);
            }
        }
        void InitializeView() {
            // GetWindow returns null when the control is not inside a Window.
            hostWindow = Window.GetWindow(this);
            if (hostWindow != null) {
                // The title is a looked-up prefix followed by the current page title.
                hostWindow.Title = StringLookup.elq(1164226771) + viewModel.yus().GetPageTitle();
            }
            RefreshScreen();
            // The layout box shows one of two looked-up labels, chosen by the same setting test as
            // the constructor.
            LayoutNameBox.Text = Settings.Default.PMDGCDUKeyLayout == StringLookup.elq(1164364973) ? StringLookup.elq(1164333645) : StringLookup.elq(1164362058);
            ScreenBox.Focus();
        }
        /// <summary>
        /// Runs on the dispatcher thread every ten seconds, queued by RunRefreshLoop.
        /// </summary>
        void RefreshFromTimer() {
            RefreshScreen();
            // The layout box is rewritten from the setting only when its text differs from what
            // the previous tick recorded. The box can change between ticks through typing or
            // through ToggleKeyLayout, for example.
            if (lastLayoutName != LayoutNameBox.Text) {
                LayoutNameBox.Text = Settings.Default.PMDGCDUKeyLayout == StringLookup.elq(1164364973) ? StringLookup.elq(1164333645) : StringLookup.elq(1164362058);
            }
            lastLayoutName = LayoutNameBox.Text;
            lastScreenText = ScreenBox.Text;
        }
        /// <summary>
        /// Rebuilds the screen box from the yus() object. When the page title is unchanged, the
        /// caret stays where it was, within the new text.
        /// </summary>
        void RefreshScreen() {
            // The caret is saved before Clear, because Clear moves it to zero.
            int caretIndex = ScreenBox.CaretIndex;
            // The title is recorded before the screen text is read. It is compared again
            // afterwards to decide the caret position, and later by AnnouncePageChange.
            previousTitle = viewModel.yus().GetPageTitle();
            ScreenBox.Clear();
            System.Threading.Thread.Sleep(500);
            string screenText = viewModel.yus().GetScreenText();
            // A powered display sets the window title from the page and shows the screen text. An
            // unpowered display gets a fixed title and fixed placeholder text.
            if (viewModel.yus().Display.Powered) {
                if (hostWindow != null) {
                    hostWindow.Title = StringLookup.elq(1164226921) + viewModel.yus().GetPageTitle();
                }
                ScreenBox.Text = screenText;
                // If the title read now differs from the one stored at the start, the caret goes
                // to 0. Otherwise the saved caret is restored, clamped to the new text length: a
                // caret at 120 with new text of 80 characters ends at 80.
                if (previousTitle != viewModel.yus().GetPageTitle()) {
                    ScreenBox.CaretIndex = 0;
                } else {
                    ScreenBox.CaretIndex = Math.Min(caretIndex, screenText.Length);
                }
            } else {
                if (hostWindow != null) {
                    hostWindow.Title = StringLookup.elq(1164226939);
                }
                ScreenBox.Text = StringLookup.elq(1164412599);
            }
        }
        /// <summary>
        /// Shows the current page title as a notice only when it differs from the title that
        /// RefreshScreen read at its start. When the title is unchanged, nothing is shown.
        /// </summary>
        void AnnouncePageChange() {
            if (previousTitle != viewModel.yus().GetPageTitle()) {
                Dialogs.ShowNotice(viewModel.yus().GetPageTitle(), false, false);
            }
        }
    }
}
