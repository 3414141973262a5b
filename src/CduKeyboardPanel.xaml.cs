/*
 * A WPF control that drives a cockpit display unit through the object returned by viewModel.yuu()
 * and mirrors that unit's screen in the scratchpad text box. Each button click or keyboard command
 * first sends a press or select to that object, then calls RefreshDisplay to redraw the text and
 * window title, then usually calls AnnouncePageChange to raise a notice when the page title
 * changed. A saved setting chooses which of two sets of twelve key commands is bound to the
 * side-key handlers, and ToggleLayout_Executed swaps the sets at runtime. A background loop queues
 * RefreshTick on the dispatcher every ten seconds until the control is unloaded. RefreshDisplay
 * writes previousTitle and AnnouncePageChange reads it, so the two must run in that order.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using obvanex.Properties;

namespace App.Views;

public sealed partial class CduKeyboardPanel : UserControl
{
	/// <summary>
	/// Created when RefreshLoopAsync starts, which the constructor triggers; CancelRefresh signals
	/// it to end the timed loop.
	/// </summary>
	private CancellationTokenSource refreshCancellation;

	/// <summary>
	/// Label text seen at the previous timed refresh. It starts as null, so the first RefreshTick
	/// always rebuilds the label from the setting.
	/// </summary>
	private string lastLayoutText;

	private string lastScratchpadText;

	/// <summary>
	/// Page title read at the start of RefreshDisplay. AnnouncePageChange compares it with the
	/// current title to decide whether to announce.
	/// </summary>
	private string previousTitle;

	private PanelViewModel viewModel;

	/// <summary>
	/// Null until InitializeView runs, so RefreshDisplay checks it before setting the title.
	/// </summary>
	private Window hostWindow;

	public CduKeyboardPanel()
	{
		InitializeComponent();
		// viewModel is assigned only when the locator returns a PanelViewModel. Otherwise it stays
		// null, and every handler that calls viewModel.yuu() depends on it.
		if (ServiceLocator.GetAircraftData() is PanelViewModel)
		{
			viewModel = ServiceLocator.GetAircraftData() as PanelViewModel;
		}
		// Removing one key set before adding the other keeps exactly one set of twelve commands
		// bound to the side-key handlers.
		if (Settings.Default.PMDGCDUKeyLayout == StringLookup.elq(1164364973))
		{
			RemoveFunctionKeyBindings();
			AddNumberKeyBindings();
		}
		else
		{
			RemoveNumberKeyBindings();
			AddFunctionKeyBindings();
		}
		// ContextIdle delays InitializeView until after loading and layout, when Window.GetWindow
		// can find the host window.
		Dispatcher.BeginInvoke(new Action(InitializeView), DispatcherPriority.ContextIdle);
		// Not awaited: the constructor returns while the ten-second loop keeps running in the
		// background.
		InitializeAsync();
	}

	/// <summary>
	/// Each pass waits ten seconds and then queues RefreshTick without waiting for it. The first
	/// timed refresh therefore comes about ten seconds after construction; the initial draw is done
	/// by InitializeView.
	/// </summary>
	private async Task RefreshLoopAsync()
	{
		refreshCancellation = new CancellationTokenSource();
		CancellationToken token = refreshCancellation.Token;
		while (!token.IsCancellationRequested)
		{
			try
			{
				// If the token is cancelled during the wait, Task.Delay throws
				// TaskCanceledException, and the catch below ends the loop.
				await Task.Delay(TimeSpan.FromMilliseconds(10000), token);
				Dispatcher.BeginInvoke(new Action(RefreshTick));
			}
			catch (TaskCanceledException)
			{
				break;
			}
		}
	}

	public async void InitializeAsync()
	{
		await RefreshLoopAsync();
	}

	public void CancelRefresh()
	{
		refreshCancellation.Cancel();
	}

	private void LskButton3_Click(object sender, RoutedEventArgs e)
	{
		// Left buttons 1–6 map to PressLeft1–6 and buttons 7–12 map to PressRight1–6. After the
		// press, the display is redrawn and a title change is announced.
		viewModel.yuu().PressLeft3();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void LskButton1_Click(object sender, RoutedEventArgs e)
	{
		viewModel.yuu().PressLeft1();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void LskButton2_Click(object sender, RoutedEventArgs e)
	{
		viewModel.yuu().PressLeft2();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void LskButton4_Click(object sender, RoutedEventArgs e)
	{
		viewModel.yuu().PressLeft4();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void LskButton5_Click(object sender, RoutedEventArgs e)
	{
		viewModel.yuu().PressLeft5();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void LskButton6_Click(object sender, RoutedEventArgs e)
	{
		viewModel.yuu().PressLeft6();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void LskButton7_Click(object sender, RoutedEventArgs e)
	{
		viewModel.yuu().PressRight1();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void LskButton8_Click(object sender, RoutedEventArgs e)
	{
		viewModel.yuu().PressRight2();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void LskButton9_Click(object sender, RoutedEventArgs e)
	{
		viewModel.yuu().PressRight3();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void LskButton10_Click(object sender, RoutedEventArgs e)
	{
		// Unlike most sibling handlers, this one and LskButton18 redraw the display without
		// calling AnnouncePageChange.
		viewModel.yuu().PressRight4();
		RefreshDisplay();
	}

	private void LskButton11_Click(object sender, RoutedEventArgs e)
	{
		viewModel.yuu().PressRight5();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void LskButton12_Click(object sender, RoutedEventArgs e)
	{
		viewModel.yuu().PressRight6();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void LskButton13_Click(object sender, RoutedEventArgs e)
	{
		// The typed input is discarded before the press is sent, and then a fixed notice is shown.
		inputBox.Clear();
		viewModel.yuu().PressFunction1();
		RefreshDisplay();
		Dialogs.ShowNotice(StringLookup.elq(1164412452), false, false);
	}

	private void LskButton14_Click(object sender, RoutedEventArgs e)
	{
		// Sends nothing to the unit; it only redraws the scratchpad from the current screen text.
		RefreshDisplay();
	}

	private void LskButton15_Click(object sender, RoutedEventArgs e)
	{
		viewModel.yuu().PressFunction2();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void LskButton16_Click(object sender, RoutedEventArgs e)
	{
		viewModel.yuu().PressPage1();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void LskButton17_Click(object sender, RoutedEventArgs e)
	{
		viewModel.yuu().PressPage2();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void LskButton18_Click(object sender, RoutedEventArgs e)
	{
		viewModel.yuu().PressPage4();
		RefreshDisplay();
	}

	/// <summary>
	/// Only Enter does anything. The text is sent and awaited first, and the box is cleared only
	/// after the send completes, so the sent text is never the cleared text.
	/// </summary>
	private async void InputBox_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.Key == Key.Enter)
		{
			await viewModel.yuu().SendScratchpadAsync(inputBox.Text);
			inputBox.Clear();
			// The readiness notice after a send is shown only when the user setting allows it.
			if (Settings.Default.AnnounceCDU3Ready)
			{
				Dialogs.ShowNotice(StringLookup.elq(1164425723), false, false);
			}
		}
	}

	private void InputBox_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
	{
		// Selecting all text on focus means the next typed characters replace the previous entry.
		inputBox.SelectAll();
	}

	private void UserControl_Unloaded(object sender, RoutedEventArgs e)
	{
		// Ends the background refresh loop so it does not keep queuing RefreshTick after the
		// control leaves the tree.
		CancelRefresh();
	}

	private void FocusScratchpad_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		Keyboard.Focus(scratchpad);
	}

	private void FocusInput_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		Keyboard.Focus(inputBox);
	}

	private void FocusLayout_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		Keyboard.Focus(layoutText);
	}

	private void PressLsk1_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		// The keyboard commands raise the button's Click event rather than calling the handler
		// directly, so a key press and a mouse click take the same path, including redraw and
		// announcement.
		LskButton1.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void PressLsk2_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		LskButton2.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void PressLsk3_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		LskButton3.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void PressLsk16_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		LskButton16.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void PressLsk17_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		LskButton17.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void PressLsk4_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		LskButton4.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void PressLsk5_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		LskButton5.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void PressLsk6_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		LskButton6.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void PressLsk7_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		LskButton7.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void PressLsk15_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		LskButton15.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void PressLsk8_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		LskButton8.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void PressLsk11_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		LskButton11.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void PressLsk12_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		LskButton12.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void PressLsk9_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		LskButton9.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void PressLsk10_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		LskButton10.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void PressLsk13_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		LskButton13.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void PressLsk14_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		LskButton14.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void PressLsk18_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		LskButton18.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	/// <summary>
	/// The setting is saved right away, so the next constructed panel starts with the chosen
	/// layout. In each branch the old key set is unbound before the new one is bound, the label
	/// text is updated, and the change is spoken through Tolk.
	/// </summary>
	private void ToggleLayout_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		if (Settings.Default.PMDGCDUKeyLayout == StringLookup.elq(1164364973))
		{
			Settings.Default.PMDGCDUKeyLayout = StringLookup.elq(1164364981);
			Settings.Default.Save();
			RemoveNumberKeyBindings();
			AddFunctionKeyBindings();
			layoutText.Text = StringLookup.elq(1164362058);
			DavyKager.Tolk.Output(StringLookup.elq(1164412501), false);
		}
		else
		{
			Settings.Default.PMDGCDUKeyLayout = StringLookup.elq(1164364973);
			Settings.Default.Save();
			RemoveFunctionKeyBindings();
			AddNumberKeyBindings();
			layoutText.Text = StringLookup.elq(1164333645);
			DavyKager.Tolk.Output(StringLookup.elq(1164412543), false);
		}
	}

	private void SideKey1_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		// Side-key commands use the Select calls rather than the Press calls used by the button
		// handlers. Otherwise they follow the same redraw-then-announce sequence.
		viewModel.yuu().SelectLeft1();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void SideKey2_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		viewModel.yuu().SelectLeft2();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void SideKey3_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		viewModel.yuu().SelectLeft3();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void SideKey4_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		viewModel.yuu().SelectLeft4();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void SideKey5_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		viewModel.yuu().SelectLeft5();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void SideKey6_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		viewModel.yuu().SelectLeft6();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void SideKey7_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		viewModel.yuu().SelectRight1();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void SideKey8_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		viewModel.yuu().SelectRight2();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void SideKey9_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		viewModel.yuu().SelectRight3();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void SideKey10_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		viewModel.yuu().SelectRight4();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void SideKey11_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		viewModel.yuu().SelectRight5();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void SideKey12_Executed(object sender, ExecutedRoutedEventArgs e)
	{
		viewModel.yuu().SelectRight6();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void AddNumberKeyBindings()
	{
		// The Control variants of commands 35–40 drive left keys 1–6, and the Alt variants drive
		// right keys 1–6.
		CommandBindings.Add(new CommandBinding(EditorCommands.Key35ControlCommand, SideKey1_Executed));
		CommandBindings.Add(new CommandBinding(EditorCommands.Key36ControlCommand, SideKey2_Executed));
		CommandBindings.Add(new CommandBinding(EditorCommands.Key37ControlCommand, SideKey3_Executed));
		CommandBindings.Add(new CommandBinding(EditorCommands.Key38ControlCommand, SideKey4_Executed));
		CommandBindings.Add(new CommandBinding(EditorCommands.Key39ControlCommand, SideKey5_Executed));
		CommandBindings.Add(new CommandBinding(EditorCommands.Key40ControlCommand, SideKey6_Executed));
		CommandBindings.Add(new CommandBinding(EditorCommands.Key35AltCommand, SideKey7_Executed));
		CommandBindings.Add(new CommandBinding(EditorCommands.Key36AltCommand, SideKey8_Executed));
		CommandBindings.Add(new CommandBinding(EditorCommands.Key37AltCommand, SideKey9_Executed));
		CommandBindings.Add(new CommandBinding(EditorCommands.Key38AltCommand, SideKey10_Executed));
		CommandBindings.Add(new CommandBinding(EditorCommands.Key39AltCommand, SideKey11_Executed));
		CommandBindings.Add(new CommandBinding(EditorCommands.Key40AltCommand, SideKey12_Executed));
	}

	private void AddFunctionKeyBindings()
	{
		// Commands 90–101 drive side keys 1–12 in order: 90–95 for the left keys and 96–101 for
		// the right keys.
		CommandBindings.Add(new CommandBinding(EditorCommands.Key90Command, SideKey1_Executed));
		CommandBindings.Add(new CommandBinding(EditorCommands.Key91Command, SideKey2_Executed));
		CommandBindings.Add(new CommandBinding(EditorCommands.Key92Command, SideKey3_Executed));
		CommandBindings.Add(new CommandBinding(EditorCommands.Key93Command, SideKey4_Executed));
		CommandBindings.Add(new CommandBinding(EditorCommands.Key94Command, SideKey5_Executed));
		CommandBindings.Add(new CommandBinding(EditorCommands.Key95Command, SideKey6_Executed));
		CommandBindings.Add(new CommandBinding(EditorCommands.Key96Command, SideKey7_Executed));
		CommandBindings.Add(new CommandBinding(EditorCommands.Key97Command, SideKey8_Executed));
		CommandBindings.Add(new CommandBinding(EditorCommands.Key98Command, SideKey9_Executed));
		CommandBindings.Add(new CommandBinding(EditorCommands.Key99Command, SideKey10_Executed));
		CommandBindings.Add(new CommandBinding(EditorCommands.Key100Command, SideKey11_Executed));
		CommandBindings.Add(new CommandBinding(EditorCommands.Key101Command, SideKey12_Executed));
	}

	/// <summary>
	/// Each call removes at most one binding per command. If a set were added twice without a
	/// removal in between, one copy of each binding would remain.
	/// </summary>
	private void RemoveNumberKeyBindings()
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

	private void RemoveFunctionKeyBindings()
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
		// Bindings are matched by command reference only; the handler is ignored. If no binding
		// matches, the collection is left unchanged.
		CommandBinding binding = bindings.OfType<CommandBinding>().FirstOrDefault((CommandBinding x) => x.Command == command);
		if (binding != null)
		{
			bindings.Remove(binding);
		}
	}

	private void RefreshDisplay()
	{
		// The caret position is saved before Clear resets it, so it can be restored when the page
		// has not changed.
		int caretIndex = scratchpad.CaretIndex;
		// Callers send their press before calling this method, so this title is read after the
		// press. A change is detected only if the title read after the 500 ms wait differs from
		// it.
		previousTitle = viewModel.yuu().GetPageTitle();
		scratchpad.Clear();
		Thread.Sleep(500);
		string text = viewModel.yuu().GetScreenText();
		// When the display is not powered, the screen text is not shown; a fixed title and
		// placeholder text are used instead.
		if (viewModel.yuu().Display.Powered)
		{
			if (hostWindow != null)
			{
				hostWindow.Title = StringLookup.elq(1164227858) + viewModel.yuu().GetPageTitle();
			}
			scratchpad.Text = text;
			if (previousTitle != viewModel.yuu().GetPageTitle())
			{
				// A new page puts the caret at the top so reading starts from the first line.
				scratchpad.CaretIndex = 0;
			}
			else
			{
				// On the same page the caret stays where it was, clamped to the new text. For
				// example, caret 120 with 80 characters of new text gives 80.
				scratchpad.CaretIndex = Math.Min(caretIndex, text.Length);
			}
		}
		else
		{
			if (hostWindow != null)
			{
				hostWindow.Title = StringLookup.elq(1164412577);
			}
			scratchpad.Text = StringLookup.elq(1164412599);
		}
	}

	private void AnnouncePageChange()
	{
		// This relies on previousTitle having just been set by RefreshDisplay. Called on its own,
		// it compares against whatever title the last redraw recorded.
		if (previousTitle != viewModel.yuu().GetPageTitle())
		{
			Dialogs.ShowNotice(viewModel.yuu().GetPageTitle(), false, false);
		}
	}

	private void InitializeView()
	{
		// This runs only after the deferred dispatcher call, when the control belongs to a window,
		// so the title updates in RefreshDisplay can reach it.
		hostWindow = Window.GetWindow(this);
		RefreshDisplay();
		// The label is chosen from the same saved setting the constructor used to pick the key
		// set, so the text matches the bindings that are active.
		layoutText.Text = ((Settings.Default.PMDGCDUKeyLayout == StringLookup.elq(1164364973)) ? StringLookup.elq(1164333645) : StringLookup.elq(1164362058));
		scratchpad.Focus();
	}

	/// <summary>
	/// This runs every ten seconds and redraws the screen. If the label text changed since the last
	/// tick, the label is rebuilt from the saved setting.
	/// </summary>
	private void RefreshTick()
	{
		RefreshDisplay();
		if (lastLayoutText != layoutText.Text)
		{
			layoutText.Text = ((Settings.Default.PMDGCDUKeyLayout == StringLookup.elq(1164364973)) ? StringLookup.elq(1164333645) : StringLookup.elq(1164362058));
		}
		// These snapshots are recorded after the redraw, so the next tick compares against what
		// this tick displayed.
		lastLayoutText = layoutText.Text;
		lastScratchpadText = scratchpad.Text;
	}
}
