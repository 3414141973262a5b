/*
 * A WPF user control lets a keyboard user operate a CDU held by the shared aircraft model, and
 * shows that CDU's screen text in a text box. Line-select, function and page buttons call into the
 * model's CDU and then redraw the screen. Keyboard commands either raise a button's Click or call
 * a select method directly. The constructor binds one of two shortcut sets, chosen by a saved
 * setting, and ToggleLayout_Executed swaps between them at run time. A background loop started by
 * the constructor queues a redraw on the dispatcher every ten seconds until the control unloads.
 */
namespace App.Views;

using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;

public sealed partial class CduScratchpadControl : UserControl
{
    /// <summary>
    /// PollAsync assigns this before its first await, so it is already set when the constructor
    /// returns; CancelRefresh cancels it when the control unloads.
    /// </summary>
    CancellationTokenSource refreshCancellation;
    /// <summary>
    /// Layout hint text as it stood after the previous timer tick. It starts null, so the first
    /// tick always rewrites the hint.
    /// </summary>
    string lastLayoutText;
    string lastScreenText;
    /// <summary>
    /// Page title read at the start of RefreshScreen, before its 500 ms pause. AnnouncePageChange
    /// compares the current title against this value.
    /// </summary>
    string previousTitle;
    /// <summary>
    /// Assigned only when the service locator's aircraft data is an ActivationModel.
    /// </summary>
    ActivationModel model;
    /// <summary>
    /// Found by InitializeView once the control sits in a window. The null checks cover redraws
    /// that run before that point, or a control hosted without a window.
    /// </summary>
    Window hostWindow;

    public CduScratchpadControl()
    {
        InitializeComponent();
        if(ServiceLocator.GetAircraftData() is ActivationModel)
        {
            model = ServiceLocator.GetAircraftData() as ActivationModel;
        }
        // Only the digit layout's value selects Ctrl/Alt digit shortcuts. Any other value, including
        // an unset one, selects F1 to F12. The other set is removed first so that only one layout
        // is ever bound.
        if(obvanex.Properties.Settings.Default.PMDGCDUKeyLayout == StringLookup.elq(1164364973))
        {
            RemoveFunctionKeyBindings();
            AddDigitBindings();
        }
        else
        {
            RemoveDigitBindings();
            AddFunctionKeyBindings();
        }
        // ContextIdle puts InitializeView behind loading and layout work. By the time it runs,
        // Window.GetWindow can find the host window and the text boxes can take focus.
        Dispatcher.BeginInvoke(new Action(InitializeView), DispatcherPriority.ContextIdle);
        // Not awaited. The async void call returns at PollAsync's first await, so construction
        // finishes while the loop goes on in the background.
        RunStartupAsync();
    }

    /// <summary>
    /// Each pass waits ten seconds and then queues a redraw, so ticks come roughly every ten
    /// seconds. A cancel during the delay makes Task.Delay throw TaskCanceledException, and the
    /// catch then leaves the loop.
    /// </summary>
    private async Task PollAsync()
    {
        // A new source replaces any earlier one, and CancelRefresh reaches only the newest.
        refreshCancellation = new CancellationTokenSource();
        CancellationToken token = refreshCancellation.Token;
        while(!token.IsCancellationRequested)
        {
            try
            {
                await Task.Delay(10000, token);
                // BeginInvoke queues RefreshFromTimer on the UI thread and does not wait for it,
                // so the redraw's own pause does not hold up the next delay.
                Dispatcher.BeginInvoke(new Action(RefreshFromTimer));
            }
            catch(TaskCanceledException)
            {
                break;
            }
        }
    }

    /// <summary>
    /// Being async void lets the constructor start the loop without awaiting it.
    /// </summary>
    public async void RunStartupAsync()
    {
        await PollAsync();
    }

    /// <summary>
    /// Forcibly stop the data polling loop.
    /// </summary>
    public void CancelRefresh()
    {
        // Cancelling wakes the pending Task.Delay, which throws and ends the PollAsync loop.
        refreshCancellation.Cancel();
    }

    /// <summary>
    /// Each line-select handler runs the same three steps: press the key on the CDU, redraw, then
    /// announce. The order matters because RefreshScreen records previousTitle, and
    /// AnnouncePageChange compares against it. If the announcement ran first, it would compare
    /// against the title from the previous redraw.
    /// </summary>
    private void LskLeft1_Click(object sender, RoutedEventArgs e)
    {
        model.GetCdu().PressLeft1();
        RefreshScreen();
        AnnouncePageChange();
    }

    private void LskLeft2_Click(object sender, RoutedEventArgs e)
    {
        model.GetCdu().PressLeft2();
        RefreshScreen();
        AnnouncePageChange();
    }

    private void LskLeft3_Click(object sender, RoutedEventArgs e)
    {
        model.GetCdu().PressLeft3();
        RefreshScreen();
        AnnouncePageChange();
    }

    private void LskLeft4_Click(object sender, RoutedEventArgs e)
    {
        model.GetCdu().PressLeft4();
        RefreshScreen();
        AnnouncePageChange();
    }

    private void LskLeft5_Click(object sender, RoutedEventArgs e)
    {
        model.GetCdu().PressLeft5();
        RefreshScreen();
        AnnouncePageChange();
    }

    private void LskLeft6_Click(object sender, RoutedEventArgs e)
    {
        model.GetCdu().PressLeft6();
        RefreshScreen();
        AnnouncePageChange();
    }

    private void LskRight1_Click(object sender, RoutedEventArgs e)
    {
        model.GetCdu().PressRight1();
        RefreshScreen();
        AnnouncePageChange();
    }

    private void LskRight2_Click(object sender, RoutedEventArgs e)
    {
        model.GetCdu().PressRight2();
        RefreshScreen();
        AnnouncePageChange();
    }

    private void LskRight3_Click(object sender, RoutedEventArgs e)
    {
        model.GetCdu().PressRight3();
        RefreshScreen();
        AnnouncePageChange();
    }

    private void LskRight4_Click(object sender, RoutedEventArgs e)
    {
        model.GetCdu().PressRight4();
        RefreshScreen();
        AnnouncePageChange();
    }

    private void LskRight5_Click(object sender, RoutedEventArgs e)
    {
        model.GetCdu().PressRight5();
        RefreshScreen();
        AnnouncePageChange();
    }

    private void LskRight6_Click(object sender, RoutedEventArgs e)
    {
        model.GetCdu().PressRight6();
        RefreshScreen();
        AnnouncePageChange();
    }

    /// <summary>
    /// Redraws but, unlike the line-select handlers, makes no page announcement.
    /// </summary>
    private void FnButton1_Click(object sender, RoutedEventArgs e)
    {
        model.GetCdu().PressFunction1();
        RefreshScreen();
    }

    private void FnButton2_Click(object sender, RoutedEventArgs e)
    {
        model.GetCdu().PressFunction2();
        RefreshScreen();
        AnnouncePageChange();
    }

    /// <summary>
    /// Only Enter acts; other keys pass through to the box. The send is awaited, so the box is
    /// cleared only once the text has gone to the CDU.
    /// </summary>
    private async void InputBox_KeyDown(object sender, KeyEventArgs e)
    {
        if(e.Key == Key.Enter)
        {
            await model.GetCdu().SendScratchpadAsync(inputBox.Text);
            inputBox.Clear();
            // The notice appears only when the user setting is on.
            if(obvanex.Properties.Settings.Default.AnnounceCDU1Ready)
            {
                Dialogs.ShowNotice("CDU1 ready", false, false);
            }
        }
    }

    private void InputBox_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
        // Selecting everything on focus means new typing replaces the last entry instead of
        // appending to it.
        inputBox.SelectAll();
    }

    private void PageButton1_Click(object sender, RoutedEventArgs e)
    {
        model.GetCdu().PressPage1();
        RefreshScreen();
        AnnouncePageChange();
    }

    private void PageButton2_Click(object sender, RoutedEventArgs e)
    {
        model.GetCdu().PressPage2();
        RefreshScreen();
    }

    private void PageButton3_Click(object sender, RoutedEventArgs e)
    {
        RefreshScreen();
    }

    private void PageButton4_Click(object sender, RoutedEventArgs e)
    {
        model.GetCdu().PressPage4();
        RefreshScreen();
    }

    /// <summary>
    /// Ctrl+1 to Ctrl+6 map to the left keys 1 to 6, and Alt+1 to Alt+6 map to the right keys. They
    /// use the same select handlers as the function-key set, so only the shortcut differs. Callers
    /// remove the other set first.
    /// </summary>
    private void AddDigitBindings()
    {
        CommandBindings.Add(new(KeyboardCommands.CtrlDigit1Command, SelectLeft1_Executed));
        CommandBindings.Add(new(KeyboardCommands.CtrlDigit2Command, SelectLeft2_Executed));
        CommandBindings.Add(new(KeyboardCommands.CtrlDigit3Command, SelectLeft3_Executed));
        CommandBindings.Add(new(KeyboardCommands.CtrlDigit4Command, SelectLeft4_Executed));
        CommandBindings.Add(new(KeyboardCommands.CtrlDigit5Command, SelectLeft5_Executed));
        CommandBindings.Add(new(KeyboardCommands.CtrlDigit6Command, SelectLeft6_Executed));
        CommandBindings.Add(new(KeyboardCommands.AltDigit1Command, SelectRight1_Executed));
        CommandBindings.Add(new(KeyboardCommands.AltDigit2Command, SelectRight2_Executed));
        CommandBindings.Add(new(KeyboardCommands.AltDigit3Command, SelectRight3_Executed));
        CommandBindings.Add(new(KeyboardCommands.AltDigit4Command, SelectRight4_Executed));
        CommandBindings.Add(new(KeyboardCommands.AltDigit5Command, SelectRight5_Executed));
        CommandBindings.Add(new(KeyboardCommands.AltDigit6Command, SelectRight6_Executed));
    }

    /// <summary>
    /// F1 to F6 map to the left keys 1 to 6, and F7 to F12 map to the right keys 1 to 6.
    /// </summary>
    private void AddFunctionKeyBindings()
    {
        CommandBindings.Add(new(KeyboardCommands.F1Command, SelectLeft1_Executed));
        CommandBindings.Add(new(KeyboardCommands.F2Command, SelectLeft2_Executed));
        CommandBindings.Add(new(KeyboardCommands.F3Command, SelectLeft3_Executed));
        CommandBindings.Add(new(KeyboardCommands.F4Command, SelectLeft4_Executed));
        CommandBindings.Add(new(KeyboardCommands.F5Command, SelectLeft5_Executed));
        CommandBindings.Add(new(KeyboardCommands.F6Command, SelectLeft6_Executed));
        CommandBindings.Add(new(KeyboardCommands.F7Command, SelectRight1_Executed));
        CommandBindings.Add(new(KeyboardCommands.F8Command, SelectRight2_Executed));
        CommandBindings.Add(new(KeyboardCommands.F9Command, SelectRight3_Executed));
        CommandBindings.Add(new(KeyboardCommands.F10Command, SelectRight4_Executed));
        CommandBindings.Add(new(KeyboardCommands.F11Command, SelectRight5_Executed));
        CommandBindings.Add(new(KeyboardCommands.F12Command, SelectRight6_Executed));
    }

    /// <summary>
    /// Each call is harmless when its binding is absent, so this can run whatever set is bound.
    /// </summary>
    private void RemoveDigitBindings()
    {
        RemoveBinding(CommandBindings, KeyboardCommands.CtrlDigit1Command);
        RemoveBinding(CommandBindings, KeyboardCommands.CtrlDigit2Command);
        RemoveBinding(CommandBindings, KeyboardCommands.CtrlDigit3Command);
        RemoveBinding(CommandBindings, KeyboardCommands.CtrlDigit4Command);
        RemoveBinding(CommandBindings, KeyboardCommands.CtrlDigit5Command);
        RemoveBinding(CommandBindings, KeyboardCommands.CtrlDigit6Command);
        RemoveBinding(CommandBindings, KeyboardCommands.AltDigit1Command);
        RemoveBinding(CommandBindings, KeyboardCommands.AltDigit2Command);
        RemoveBinding(CommandBindings, KeyboardCommands.AltDigit3Command);
        RemoveBinding(CommandBindings, KeyboardCommands.AltDigit4Command);
        RemoveBinding(CommandBindings, KeyboardCommands.AltDigit5Command);
        RemoveBinding(CommandBindings, KeyboardCommands.AltDigit6Command);
    }

    private void RemoveFunctionKeyBindings()
    {
        RemoveBinding(CommandBindings, KeyboardCommands.F1Command);
        RemoveBinding(CommandBindings, KeyboardCommands.F2Command);
        RemoveBinding(CommandBindings, KeyboardCommands.F3Command);
        RemoveBinding(CommandBindings, KeyboardCommands.F4Command);
        RemoveBinding(CommandBindings, KeyboardCommands.F5Command);
        RemoveBinding(CommandBindings, KeyboardCommands.F6Command);
        RemoveBinding(CommandBindings, KeyboardCommands.F7Command);
        RemoveBinding(CommandBindings, KeyboardCommands.F8Command);
        RemoveBinding(CommandBindings, KeyboardCommands.F9Command);
        RemoveBinding(CommandBindings, KeyboardCommands.F10Command);
        RemoveBinding(CommandBindings, KeyboardCommands.F11Command);
        RemoveBinding(CommandBindings, KeyboardCommands.F12Command);
    }

    private void RemoveBinding(CommandBindingCollection bindings, ICommand command)
    {
        // Matches on the command instance and takes only the first match. If a command were bound
        // twice, one call would leave one binding behind.
        CommandBinding? bind = (CommandBinding?)bindings.OfType<CommandBinding>().FirstOrDefault(one => one.Command == command);
        // No match means nothing to remove, and the collection is left as it was.
        if(bind != null)
        {
            bindings.Remove(bind);
        }
    }

    /// <summary>
    /// Redraws the screen box from the CDU and updates the window title. When the CDU display is
    /// unpowered, it shows a login message instead of screen text.
    /// </summary>
    private void RefreshScreen()
    {
        // The caret is saved before the box is cleared, because clearing resets it.
        int start = scratchpadBox.CaretIndex;
        previousTitle = model.GetCdu().GetPageTitle();
        scratchpadBox.Clear();
        // The text is read 500 ms after the title is recorded. A page change that lands during
        // this pause therefore shows as a title difference.
        Thread.Sleep(500);
        string text = model.GetCdu().GetScreenText();
        if(model.GetCdu().Display.Powered)
        {
            if(hostWindow is not null)
            {
                hostWindow.Title = "Manipulate CDU1: " + model.GetCdu().GetPageTitle();
            }
            scratchpadBox.Text = text;
            // A new page puts the caret at the top. On the same page, the caret goes back to where
            // it was.
            if(previousTitle != model.GetCdu().GetPageTitle())
            {
                scratchpadBox.CaretIndex = 0;
            }
            else
            {
                // Clamped to the new text length. For example, a caret at 120 with 80 characters
                // of new text ends at 80.
                scratchpadBox.CaretIndex = Math.Min(start, text.Length);
            }
        }
        else
        {
            if(hostWindow is not null)
            {
                hostWindow.Title = "Manipulate CDU1: Login required";
            }
            scratchpadBox.Text = "To interact with the CDU, please log into the FSUIPC WebSocket Server.  If you do not know how to do this, click on Settings in the main menu.";
        }
    }

    private void AnnouncePageChange()
    {
        // Compares the title now against the one recorded at the start of the last redraw, and
        // speaks only when they differ.
        if(previousTitle != model.GetCdu().GetPageTitle())
        {
            Dialogs.ShowNotice(model.GetCdu().GetPageTitle(), false, false);
        }
    }

    private void FocusScratchpad_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        _ = Keyboard.Focus(scratchpadBox);
    }

    private void FocusInput_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        _ = Keyboard.Focus(inputBox);
    }

    /// <summary>
    /// Each Press command raises the button's Click event, so a shortcut runs the same handler as a
    /// mouse click, redraw and announcement included.
    /// </summary>
    private void PressLskLeft1_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        lskLeft1Button.RaiseEvent(new(ButtonBase.ClickEvent));
    }

    private void PressLskLeft2_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        lskLeft2Button.RaiseEvent(new(ButtonBase.ClickEvent));
    }

    private void PressLskLeft3_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        lskLeft3Button.RaiseEvent(new(ButtonBase.ClickEvent));
    }

    private void PressLskLeft4_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        lskLeft4Button.RaiseEvent(new(ButtonBase.ClickEvent));
    }

    private void PressLskLeft6_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        lskLeft6Button.RaiseEvent(new(ButtonBase.ClickEvent));
    }

    private void PressLskLeft5_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        lskLeft5Button.RaiseEvent(new(ButtonBase.ClickEvent));
    }

    private void PressLskRight1_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        lskRight1Button.RaiseEvent(new(ButtonBase.ClickEvent));
    }

    private void PressLskRight2_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        lskRight2Button.RaiseEvent(new(ButtonBase.ClickEvent));
    }

    private void PressLskRight3_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        lskRight3Button.RaiseEvent(new(ButtonBase.ClickEvent));
    }

    private void PressLskRight4_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        lskRight4Button.RaiseEvent(new(ButtonBase.ClickEvent));
    }

    private void PressLskRight5_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        lskRight5Button.RaiseEvent(new(ButtonBase.ClickEvent));
    }

    private void PressFnButton2_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        fnButton2.RaiseEvent(new(ButtonBase.ClickEvent));
    }

    private void PressPageButton1_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        pageButton1.RaiseEvent(new(ButtonBase.ClickEvent));
    }

    private void PressLskRight6_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        lskRight6Button.RaiseEvent(new(ButtonBase.ClickEvent));
    }

    private void PressFnButton1_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        fnButton1.RaiseEvent(new(ButtonBase.ClickEvent));
    }

    private void PressPageButton2_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        pageButton2.RaiseEvent(new(ButtonBase.ClickEvent));
    }

    private void PressPageButton3_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        pageButton3.RaiseEvent(new(ButtonBase.ClickEvent));
    }

    private void PressPageButton4_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        pageButton4.RaiseEvent(new(ButtonBase.ClickEvent));
    }

    /// <summary>
    /// Moves focus to the box that shows the layout hint.
    /// </summary>
    private void FocusLayout_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        _ = Keyboard.Focus(layoutBox);
    }

    private void ToggleLayout_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        // Any value other than the digit layout's switches to it. The setting is saved before the bindings
        // change, so a restart comes back in the same layout.
        if(obvanex.Properties.Settings.Default.PMDGCDUKeyLayout == StringLookup.elq(1164364973))
        {
            obvanex.Properties.Settings.Default.PMDGCDUKeyLayout = StringLookup.elq(1164364981);
            obvanex.Properties.Settings.Default.Save();
            RemoveDigitBindings();
            AddFunctionKeyBindings();
            // This hint text is the one InitializeView and RefreshFromTimer pick for any non-digit
            // layout, so the three places stay consistent.
            layoutBox.Text = "Press Control+Shift+Letter to switch modes";
            Dialogs.ShowNotice("FCU Key Bindings", false, false);
        }
        else
        {
            obvanex.Properties.Settings.Default.PMDGCDUKeyLayout = StringLookup.elq(1164364973);
            obvanex.Properties.Settings.Default.Save();
            RemoveFunctionKeyBindings();
            AddDigitBindings();
            layoutBox.Text = "Press Letter to enter and Control+Shift+Letter to switch modes";
            Dialogs.ShowNotice("NGXu Key Bindings", false, false);
        }
    }

    /// <summary>
    /// The keyboard select handlers call the CDU's Select methods, while the buttons call its Press
    /// methods. Otherwise they follow the same press, redraw and announce order.
    /// </summary>
    private void SelectLeft1_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        model.GetCdu().SelectLeft1();
        RefreshScreen();
        AnnouncePageChange();
    }

    private void SelectLeft2_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        model.GetCdu().SelectLeft2();
        RefreshScreen();
        AnnouncePageChange();
    }

    private void SelectLeft3_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        model.GetCdu().SelectLeft3();
        RefreshScreen();
        AnnouncePageChange();
    }

    private void SelectLeft4_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        model.GetCdu().SelectLeft4();
        RefreshScreen();
        AnnouncePageChange();
    }

    private void SelectLeft5_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        model.GetCdu().SelectLeft5();
        RefreshScreen();
        AnnouncePageChange();
    }

    private void SelectLeft6_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        model.GetCdu().SelectLeft6();
        RefreshScreen();
        AnnouncePageChange();
    }

    private void SelectRight1_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        model.GetCdu().SelectRight1();
        RefreshScreen();
        AnnouncePageChange();
    }

    private void SelectRight2_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        model.GetCdu().SelectRight2();
        RefreshScreen();
        AnnouncePageChange();
    }

    private void SelectRight3_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        model.GetCdu().SelectRight3();
        RefreshScreen();
        AnnouncePageChange();
    }

    private void SelectRight4_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        model.GetCdu().SelectRight4();
        RefreshScreen();
        AnnouncePageChange();
    }

    private void SelectRight5_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        model.GetCdu().SelectRight5();
        RefreshScreen();
        AnnouncePageChange();
    }

    private void SelectRight6_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        model.GetCdu().SelectRight6();
        RefreshScreen();
        AnnouncePageChange();
    }

    /// <summary>
    /// Only the constructor starts the loop, so once stopped here it stays stopped for this
    /// instance.
    /// </summary>
    private void Control_Unloaded(object sender, RoutedEventArgs e)
    {
        CancelRefresh();
    }

    private void InitializeView()
    {
        // Window.GetWindow finds the host only once the control is in a window's tree, which is
        // why this runs deferred instead of in the constructor.
        hostWindow = Window.GetWindow(this);
        if(hostWindow is not null)
        {
            hostWindow.Title = "Manipulate CDU1: " + model.GetCdu().GetPageTitle();
        }
        RefreshScreen();
        // Uses the same setting comparison as the constructor, so the hint matches the shortcut
        // set that is bound.
        layoutBox.Text = obvanex.Properties.Settings.Default.PMDGCDUKeyLayout == StringLookup.elq(1164364973) ? "Press Letter to enter and Control+Shift+Letter to switch modes" : "Press Control+Shift+Letter to switch modes";
        // Focus starts on the screen text, so keyboard navigation begins at the CDU display.
        scratchpadBox.Focus();
    }

    /// <summary>
    /// Runs on the UI thread every ten seconds or so. Screen text and caret are handled by
    /// RefreshScreen, and the hint is then checked against the setting.
    /// </summary>
    private void RefreshFromTimer()
    {
        RefreshScreen();
        // The hint is rebuilt only when its text differs from the previous tick. For example,
        // after a toggle changes the box, the first tick rewrites it from the saved setting, and
        // then both values match again.
        if(lastLayoutText != layoutBox.Text)
        {
            layoutBox.Text = obvanex.Properties.Settings.Default.PMDGCDUKeyLayout == StringLookup.elq(1164364973) ? "Press Letter to enter and Control+Shift+Letter to switch modes" : "Press Control+Shift+Letter to switch modes";
        }
        // These values are stored after the rewrite, so the next tick compares against what is
        // actually shown.
        lastLayoutText = layoutBox.Text;
        lastScreenText = scratchpadBox.Text;
    }
}
