/*
 * Hosts a keyboard-driven panel view that forwards button clicks and keyboard commands to the
 * object returned by viewModel.yut(), then redraws a text box with the screen text that object
 * reports. Each button and line-select press goes through RefreshDisplay, which records the page
 * title, waits half a second and rereads the screen. Most presses then call AnnouncePageChange,
 * which compares that recorded title with the new one to decide whether to show a notice. A saved
 * layout setting picks which of two sets of command bindings drives the twelve line-select
 * handlers, and ToggleKeyLayout swaps the sets at run time. A background loop posts
 * UpdateFromPolling to the dispatcher every ten seconds until CancelPolling runs on unload.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using DavyKager;
using obvanex.Properties;

namespace App.Views
{
    public sealed partial class CduKeyboardControl2 : UserControl
    {
        /// <summary>
        /// Created by PollAsync and cancelled by CancelPolling, which ends the polling loop.
        /// </summary>
        private CancellationTokenSource pollingCancellation;

        /// <summary>
        /// Status text as it stood after the previous poll tick; UpdateFromPolling compares the
        /// current status against it.
        /// </summary>
        private string lastStatusText;

        /// <summary>
        /// Screen text as it stood after the latest poll tick.
        /// </summary>
        private string lastDisplayText;

        /// <summary>
        /// Page title captured at the start of RefreshDisplay, before the wait. It is compared with
        /// the title read afterwards, both inside RefreshDisplay for caret placement and in
        /// AnnouncePageChange for the notice.
        /// </summary>
        private string previousPage;

        /// <summary>
        /// Stays null when the service locator returns anything other than a PanelViewModel; every
        /// handler dereferences it through yut().
        /// </summary>
        private PanelViewModel viewModel;

        /// <summary>
        /// Assigned in OnLoaded. While it is null, RefreshDisplay leaves the window title alone.
        /// </summary>
        private Window hostWindow;

        public CduKeyboardControl2()
        {
            InitializeComponent();
            // The pattern match assigns only when the returned object is a PanelViewModel.
            if (ServiceLocator.GetAircraftData() is PanelViewModel value)
            {
                viewModel = value;
            }

            // The saved layout decides which command set is live. Removing the other set first
            // means the line-select handlers are never bound twice, even if bindings already
            // exist.
            if (Settings.Default.PMDGCDUKeyLayout == StringLookup.elq(1164364973))
            {
                UnbindFunctionKeyCommands();
                BindDigitKeyCommands();
            }
            else
            {
                UnbindDigitKeyCommands();
                BindFunctionKeyCommands();
            }

            // OnLoaded is queued at ContextIdle so it runs after the dispatcher has cleared
            // higher-priority work. By then the control can be inside a window, which
            // Window.GetWindow needs in order to return one.
            Dispatcher.BeginInvoke(new Action(OnLoaded), DispatcherPriority.ContextIdle);
            // The async method runs synchronously up to its first incomplete await. The ten-second
            // Task.Delay is still pending at that point, so pollingCancellation is already
            // assigned when the constructor returns.
            InitializeAsync();
        }

        private async Task PollAsync()
        {
            pollingCancellation = new CancellationTokenSource();
            CancellationToken token = pollingCancellation.Token;
            while (!token.IsCancellationRequested)
            {
                try
                {
                    // Task.Delay with the token throws TaskCanceledException as soon as
                    // cancellation is requested. That ends the loop without waiting out the full
                    // ten seconds.
                    await Task.Delay(TimeSpan.FromMilliseconds(10000), token);
                    // Work is posted to the dispatcher instead of run here, because the
                    // continuation may not be on the UI thread and UpdateFromPolling touches
                    // controls.
                    Dispatcher.BeginInvoke(new Action(UpdateFromPolling));
                }
                catch (TaskCanceledException)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Declared async void so the constructor can start polling without awaiting it; the
        /// returned task completes only when the loop breaks.
        /// </summary>
        public async void InitializeAsync()
        {
            await PollAsync();
        }

        public void CancelPolling()
        {
            // Cancelling makes the pending delay throw, so PollAsync exits on its next await.
            pollingCancellation.Cancel();
        }

        /// <summary>
        /// The left and right select buttons follow one pattern: press on the panel, redraw, then
        /// announce if the page title changed.
        /// </summary>
        private void KeyButton03_Click(object? sender, RoutedEventArgs e)
        {
            viewModel.yut().PressLeft3();
            RefreshDisplay();
            AnnouncePageChange();
        }

        private void KeyButton01_Click(object? sender, RoutedEventArgs e)
        {
            viewModel.yut().PressLeft1();
            RefreshDisplay();
            AnnouncePageChange();
        }

        private void KeyButton02_Click(object? sender, RoutedEventArgs e)
        {
            viewModel.yut().PressLeft2();
            RefreshDisplay();
            AnnouncePageChange();
        }

        private void KeyButton04_Click(object? sender, RoutedEventArgs e)
        {
            viewModel.yut().PressLeft4();
            RefreshDisplay();
            AnnouncePageChange();
        }

        private void KeyButton05_Click(object? sender, RoutedEventArgs e)
        {
            viewModel.yut().PressLeft5();
            RefreshDisplay();
            AnnouncePageChange();
        }

        private void KeyButton06_Click(object? sender, RoutedEventArgs e)
        {
            viewModel.yut().PressLeft6();
            RefreshDisplay();
            AnnouncePageChange();
        }

        private void KeyButton07_Click(object? sender, RoutedEventArgs e)
        {
            viewModel.yut().PressRight1();
            RefreshDisplay();
            AnnouncePageChange();
        }

        private void KeyButton08_Click(object? sender, RoutedEventArgs e)
        {
            viewModel.yut().PressRight2();
            RefreshDisplay();
            AnnouncePageChange();
        }

        private void KeyButton09_Click(object? sender, RoutedEventArgs e)
        {
            viewModel.yut().PressRight3();
            RefreshDisplay();
            AnnouncePageChange();
        }

        /// <summary>
        /// Unlike its neighbours, this handler refreshes without calling AnnouncePageChange, so a
        /// page change from this key produces no notice.
        /// </summary>
        private void KeyButton10_Click(object? sender, RoutedEventArgs e)
        {
            viewModel.yut().PressRight4();
            RefreshDisplay();
        }

        private void KeyButton11_Click(object? sender, RoutedEventArgs e)
        {
            viewModel.yut().PressRight5();
            RefreshDisplay();
            AnnouncePageChange();
        }

        private void KeyButton12_Click(object? sender, RoutedEventArgs e)
        {
            viewModel.yut().PressRight6();
            RefreshDisplay();
            AnnouncePageChange();
        }

        private void KeyButton13_Click(object? sender, RoutedEventArgs e)
        {
            // The local entry is cleared before PressFunction1 is called, and a fixed notice follows.
            ScratchpadBox.Clear();
            viewModel.yut().PressFunction1();
            RefreshDisplay();
            Dialogs.ShowNotice(StringLookup.elq(1164412452), false, false);
        }

        /// <summary>
        /// Only redraws the screen from the panel's current state; nothing is sent to the panel.
        /// </summary>
        private void KeyButton14_Click(object? sender, RoutedEventArgs e)
        {
            RefreshDisplay();
        }

        private void KeyButton15_Click(object? sender, RoutedEventArgs e)
        {
            viewModel.yut().PressFunction2();
            RefreshDisplay();
            AnnouncePageChange();
        }

        private void KeyButton16_Click(object? sender, RoutedEventArgs e)
        {
            viewModel.yut().PressPage1();
            RefreshDisplay();
            AnnouncePageChange();
        }

        private void KeyButton17_Click(object? sender, RoutedEventArgs e)
        {
            viewModel.yut().PressPage2();
            RefreshDisplay();
            AnnouncePageChange();
        }

        /// <summary>
        /// Refreshes without an announcement, like KeyButton10.
        /// </summary>
        private void KeyButton18_Click(object? sender, RoutedEventArgs e)
        {
            viewModel.yut().PressPage4();
            RefreshDisplay();
        }

        /// <summary>
        /// Only Enter is handled; other keys fall through to normal text-box editing.
        /// </summary>
        private async void ScratchpadBox_KeyDown(object? sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // The box is cleared only after the send completes, so the text stays visible
                // while the send is in progress.
                await viewModel.yut().SendScratchpadAsync(ScratchpadBox.Text);
                ScratchpadBox.Clear();
                // The ready notice depends on a saved setting, so it can be switched off without
                // code changes.
                if (Settings.Default.AnnounceCDU2Ready)
                {
                    Dialogs.ShowNotice(StringLookup.elq(1164425723), false, false);
                }
            }
        }

        private void ScratchpadBox_GotKeyboardFocus(object? sender, KeyboardFocusChangedEventArgs e)
        {
            // Selecting all on focus makes the next typed text replace the old entry instead of
            // appending to it.
            ScratchpadBox.SelectAll();
        }

        private void UserControl_Unloaded(object? sender, RoutedEventArgs e)
        {
            // Stops the ten-second loop so it no longer posts refreshes to a control that has left
            // the tree.
            CancelPolling();
        }

        private void FocusInput_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Keyboard.Focus(InputBox);
        }

        private void FocusScratchpad_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Keyboard.Focus(ScratchpadBox);
        }

        private void FocusStatus_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Keyboard.Focus(StatusBox);
        }

        /// <summary>
        /// The PressKeyButton handlers raise Click on the matching button. Keyboard commands
        /// therefore run whatever Click handlers that button has, the same path as a mouse click.
        /// </summary>
        private void PressKeyButton01_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            KeyButton01.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void PressKeyButton02_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            KeyButton02.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void PressKeyButton03_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            KeyButton03.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void PressKeyButton16_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            KeyButton16.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void PressKeyButton17_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            KeyButton17.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void PressKeyButton04_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            KeyButton04.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void PressKeyButton05_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            KeyButton05.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void PressKeyButton06_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            KeyButton06.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void PressKeyButton07_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            KeyButton07.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void PressKeyButton15_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            KeyButton15.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void PressKeyButton08_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            KeyButton08.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void PressKeyButton11_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            KeyButton11.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void PressKeyButton12_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            KeyButton12.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void PressKeyButton09_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            KeyButton09.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void PressKeyButton10_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            KeyButton10.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void PressKeyButton13_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            KeyButton13.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void PressKeyButton14_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            KeyButton14.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void PressKeyButton18_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            KeyButton18.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        /// <summary>
        /// Each branch flips the saved layout and saves it at once, swaps the bindings in matching
        /// order, updates StatusBox, and speaks a confirmation through Tolk.Output.
        /// </summary>
        private void ToggleKeyLayout_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (Settings.Default.PMDGCDUKeyLayout == StringLookup.elq(1164364973))
            {
                Settings.Default.PMDGCDUKeyLayout = StringLookup.elq(1164364981);
                Settings.Default.Save();
                UnbindDigitKeyCommands();
                BindFunctionKeyCommands();
                StatusBox.Text = StringLookup.elq(1164362058);
                Tolk.Output(StringLookup.elq(1164412501));
            }
            else
            {
                Settings.Default.PMDGCDUKeyLayout = StringLookup.elq(1164364973);
                Settings.Default.Save();
                UnbindFunctionKeyCommands();
                BindDigitKeyCommands();
                StatusBox.Text = StringLookup.elq(1164333645);
                Tolk.Output(StringLookup.elq(1164412543));
            }
        }

        /// <summary>
        /// The twelve LineSelectKey handlers are bound by either the digit or the function command
        /// set. Each calls the matching left or right select on the panel, then redraws and
        /// announces.
        /// </summary>
        private void LineSelectKey01_Executed(object? sender, ExecutedRoutedEventArgs e)
        {
            viewModel.yut().SelectLeft1();
            RefreshDisplay();
            AnnouncePageChange();
        }

        private void LineSelectKey02_Executed(object? sender, ExecutedRoutedEventArgs e)
        {
            viewModel.yut().SelectLeft2();
            RefreshDisplay();
            AnnouncePageChange();
        }

        private void LineSelectKey03_Executed(object? sender, ExecutedRoutedEventArgs e)
        {
            viewModel.yut().SelectLeft3();
            RefreshDisplay();
            AnnouncePageChange();
        }

        private void LineSelectKey04_Executed(object? sender, ExecutedRoutedEventArgs e)
        {
            viewModel.yut().SelectLeft4();
            RefreshDisplay();
            AnnouncePageChange();
        }

        private void LineSelectKey05_Executed(object? sender, ExecutedRoutedEventArgs e)
        {
            viewModel.yut().SelectLeft5();
            RefreshDisplay();
            AnnouncePageChange();
        }

        private void LineSelectKey06_Executed(object? sender, ExecutedRoutedEventArgs e)
        {
            viewModel.yut().SelectLeft6();
            RefreshDisplay();
            AnnouncePageChange();
        }

        private void LineSelectKey07_Executed(object? sender, ExecutedRoutedEventArgs e)
        {
            viewModel.yut().SelectRight1();
            RefreshDisplay();
            AnnouncePageChange();
        }

        private void LineSelectKey08_Executed(object? sender, ExecutedRoutedEventArgs e)
        {
            viewModel.yut().SelectRight2();
            RefreshDisplay();
            AnnouncePageChange();
        }

        private void LineSelectKey09_Executed(object? sender, ExecutedRoutedEventArgs e)
        {
            viewModel.yut().SelectRight3();
            RefreshDisplay();
            AnnouncePageChange();
        }

        private void LineSelectKey10_Executed(object? sender, ExecutedRoutedEventArgs e)
        {
            viewModel.yut().SelectRight4();
            RefreshDisplay();
            AnnouncePageChange();
        }

        private void LineSelectKey11_Executed(object? sender, ExecutedRoutedEventArgs e)
        {
            viewModel.yut().SelectRight5();
            RefreshDisplay();
            AnnouncePageChange();
        }

        private void LineSelectKey12_Executed(object? sender, ExecutedRoutedEventArgs e)
        {
            viewModel.yut().SelectRight6();
            RefreshDisplay();
            AnnouncePageChange();
        }

        /// <summary>
        /// Maps the Control and Alt variants of Key35 to Key40 onto left selects 1 to 6 and right
        /// selects 1 to 6. For example, Key37AltCommand runs LineSelectKey09, which is right select
        /// 3.
        /// </summary>
        private void BindDigitKeyCommands()
        {
            CommandBindings.Add(new CommandBinding(EditorCommands.Key35ControlCommand, LineSelectKey01_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key36ControlCommand, LineSelectKey02_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key37ControlCommand, LineSelectKey03_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key38ControlCommand, LineSelectKey04_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key39ControlCommand, LineSelectKey05_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key40ControlCommand, LineSelectKey06_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key35AltCommand, LineSelectKey07_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key36AltCommand, LineSelectKey08_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key37AltCommand, LineSelectKey09_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key38AltCommand, LineSelectKey10_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key39AltCommand, LineSelectKey11_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key40AltCommand, LineSelectKey12_Executed));
        }

        /// <summary>
        /// Maps Key90 to Key101 in order onto the same twelve handlers. Key90 to Key95 drive left 1
        /// to 6 and Key96 to Key101 drive right 1 to 6.
        /// </summary>
        private void BindFunctionKeyCommands()
        {
            CommandBindings.Add(new CommandBinding(EditorCommands.Key90Command, LineSelectKey01_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key91Command, LineSelectKey02_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key92Command, LineSelectKey03_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key93Command, LineSelectKey04_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key94Command, LineSelectKey05_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key95Command, LineSelectKey06_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key96Command, LineSelectKey07_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key97Command, LineSelectKey08_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key98Command, LineSelectKey09_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key99Command, LineSelectKey10_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key100Command, LineSelectKey11_Executed));
            CommandBindings.Add(new CommandBinding(EditorCommands.Key101Command, LineSelectKey12_Executed));
        }

        /// <summary>
        /// Each removal affects only the first binding found for that command; a command with no
        /// binding is skipped quietly.
        /// </summary>
        private void UnbindDigitKeyCommands()
        {
            RemoveCommandBinding(CommandBindings, EditorCommands.Key35ControlCommand);
            RemoveCommandBinding(CommandBindings, EditorCommands.Key36ControlCommand);
            RemoveCommandBinding(CommandBindings, EditorCommands.Key37ControlCommand);
            RemoveCommandBinding(CommandBindings, EditorCommands.Key38ControlCommand);
            RemoveCommandBinding(CommandBindings, EditorCommands.Key39ControlCommand);
            RemoveCommandBinding(CommandBindings, EditorCommands.Key40ControlCommand);
            RemoveCommandBinding(CommandBindings, EditorCommands.Key35AltCommand);
            RemoveCommandBinding(CommandBindings, EditorCommands.Key36AltCommand);
            RemoveCommandBinding(CommandBindings, EditorCommands.Key37AltCommand);
            RemoveCommandBinding(CommandBindings, EditorCommands.Key38AltCommand);
            RemoveCommandBinding(CommandBindings, EditorCommands.Key39AltCommand);
            RemoveCommandBinding(CommandBindings, EditorCommands.Key40AltCommand);
        }

        private void UnbindFunctionKeyCommands()
        {
            RemoveCommandBinding(CommandBindings, EditorCommands.Key90Command);
            RemoveCommandBinding(CommandBindings, EditorCommands.Key91Command);
            RemoveCommandBinding(CommandBindings, EditorCommands.Key92Command);
            RemoveCommandBinding(CommandBindings, EditorCommands.Key93Command);
            RemoveCommandBinding(CommandBindings, EditorCommands.Key94Command);
            RemoveCommandBinding(CommandBindings, EditorCommands.Key95Command);
            RemoveCommandBinding(CommandBindings, EditorCommands.Key96Command);
            RemoveCommandBinding(CommandBindings, EditorCommands.Key97Command);
            RemoveCommandBinding(CommandBindings, EditorCommands.Key98Command);
            RemoveCommandBinding(CommandBindings, EditorCommands.Key99Command);
            RemoveCommandBinding(CommandBindings, EditorCommands.Key100Command);
            RemoveCommandBinding(CommandBindings, EditorCommands.Key101Command);
        }

        private void RemoveCommandBinding(CommandBindingCollection bindings, ICommand command)
        {
            // Command is compared by reference, so only a binding that holds the same command
            // instance matches.
            CommandBinding commandBinding = (from binding in bindings.OfType<CommandBinding>()
                                             where binding.Command == command
                                             select binding).FirstOrDefault();
            // FirstOrDefault yields null when nothing matches, and the removal is then skipped.
            if (commandBinding != null)
            {
                bindings.Remove(commandBinding);
            }
        }

        private void RefreshDisplay()
        {
            // The caret is saved before the box is cleared, so the reading position can be
            // restored when the page stays the same.
            int caretIndex = InputBox.CaretIndex;
            // The title is captured before the wait so that this method and AnnouncePageChange can
            // tell whether the press changed the page.
            previousPage = viewModel.yut().GetPageTitle();
            InputBox.Clear();
            // The UI thread blocks here for half a second before the screen text is read. Input
            // and rendering are held for that time on every refresh, including poll ticks.
            Thread.Sleep(500);
            string text = viewModel.yut().GetScreenText();
            if (viewModel.yut().Display.Powered)
            {
                if (hostWindow != null)
                {
                    hostWindow.Title = StringLookup.elq(1164228028) + viewModel.yut().GetPageTitle();
                }

                InputBox.Text = text;
                // On a new page the caret goes back to the start. On the same page it returns to
                // its old spot, clamped to the new text. For example, a caret at 120 with 80
                // characters of text lands at 80.
                if (previousPage != viewModel.yut().GetPageTitle())
                {
                    InputBox.CaretIndex = 0;
                }
                else
                {
                    InputBox.CaretIndex = Math.Min(caretIndex, text.Length);
                }
            }
            else
            {
                // When the display reports no power, the screen text already read is dropped and a
                // fixed message is shown instead.
                if (hostWindow != null)
                {
                    hostWindow.Title = StringLookup.elq(1164412577);
                }

                InputBox.Text = StringLookup.elq(1164412599);
            }
        }

        private void AnnouncePageChange()
        {
            // The comparison depends on previousPage having been set by the RefreshDisplay call
            // just before, so this must always follow a refresh.
            if (previousPage != viewModel.yut().GetPageTitle())
            {
                Dialogs.ShowNotice(viewModel.yut().GetPageTitle(), false, false);
            }
        }

        private void OnLoaded()
        {
            // Window.GetWindow returns null when the control is not inside a window, and
            // RefreshDisplay then skips the title.
            hostWindow = Window.GetWindow(this);
            RefreshDisplay();
            // The status text shows which key layout is active, using the same setting comparison
            // as the constructor.
            StatusBox.Text = ((Settings.Default.PMDGCDUKeyLayout == StringLookup.elq(1164364973)) ? StringLookup.elq(1164333645) : StringLookup.elq(1164362058));
            // Focus goes to the screen text box so keyboard reading can start at once.
            InputBox.Focus();
        }

        private void UpdateFromPolling()
        {
            RefreshDisplay();
            // If the status text changed since the last tick, for example to a message written
            // elsewhere, it is reset to the layout description. An unchanged status is left alone.
            if (lastStatusText != StatusBox.Text)
            {
                StatusBox.Text = ((Settings.Default.PMDGCDUKeyLayout == StringLookup.elq(1164364973)) ? StringLookup.elq(1164333645) : StringLookup.elq(1164362058));
            }

            // The snapshots are taken after the refresh, so the next tick compares against what
            // this tick displayed.
            lastStatusText = StatusBox.Text;
            lastDisplayText = InputBox.Text;
        }
    }
}
