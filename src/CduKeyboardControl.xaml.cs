/*
 * Mirrors a remote control-display unit in a WPF control: buttons, keyboard commands and a text
 * input forward presses and entries to the object returned by model.yks(), and RefreshDisplay then
 * reads that object's screen text and page title back into scratchpadBox and the host window's
 * title. Two sets of command bindings map twelve keyboard commands to the same left and right key
 * handlers, and one set is installed at a time, chosen by Settings.Default.PMDGCDUKeyLayout and
 * swapped by OnSwitchLayout. A background loop started in the constructor queues a refresh on the
 * dispatcher every ten seconds until OnUnloaded cancels it. previousPageTitle is shared between
 * RefreshDisplay and AnnouncePageChange, so handlers call them in that order.
 */
using System;
using System.Collections.Generic;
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

public sealed partial class CduKeyboardControl : UserControl
{
	/// <summary>
	/// Created by PollAsync before its first await, so it is already set when the constructor
	/// returns and CancelPolling can use it.
	/// </summary>
	private CancellationTokenSource pollingCancellation;

	/// <summary>
	/// Layout button text seen at the previous poll tick; it starts null, so the first tick always
	/// rewrites layoutNameBox from the stored setting.
	/// </summary>
	private string lastLayoutText;

	private string lastScratchpadText;

	/// <summary>
	/// Page title read at the start of the latest RefreshDisplay, which runs after the triggering
	/// key has already been sent; AnnouncePageChange compares it with the current title.
	/// </summary>
	private string previousPageTitle;

	/// <summary>
	/// Stays null unless the service locator returns an ActivationModel, yet every key handler and
	/// RefreshDisplay dereference it.
	/// </summary>
	private ActivationModel model;

	/// <summary>
	/// Null until OnLoadedIdle runs, and every title update is skipped while it is null.
	/// </summary>
	private Window hostWindow;

	public CduKeyboardControl()
	{
		InitializeComponent();
		if (ServiceLocator.GetAircraftData() is ActivationModel activationModel)
		{
			model = activationModel;
		}
		// Any stored value other than the primary layout's selects the secondary layout. Removing the other
		// layout first is a no-op here but keeps the add/remove pairing used by OnSwitchLayout.
		if (Settings.Default.PMDGCDUKeyLayout == StringLookup.elq(1164364973))
		{
			RemoveSecondaryBindings();
			AddPrimaryBindings();
		}
		else
		{
			RemovePrimaryBindings();
			AddSecondaryBindings();
		}
		// Deferred to ContextIdle because during construction the control is not yet inside a
		// window's tree, so Window.GetWindow would find no host.
		base.Dispatcher.BeginInvoke(new Action(OnLoadedIdle), DispatcherPriority.ContextIdle);
		// StartPolling runs PollAsync synchronously up to its first await, and that part creates
		// pollingCancellation before this constructor returns.
		StartPolling();
	}

	/// <summary>
	/// Loops until cancelled: each pass waits ten seconds and then queues OnPollTick on the
	/// control's dispatcher without waiting for it to run.
	/// </summary>
	private async Task PollAsync()
	{
		pollingCancellation = new CancellationTokenSource();
		CancellationToken token = pollingCancellation.Token;
		while (!token.IsCancellationRequested)
		{
			try
			{
				// Cancelling the token ends this delay early with TaskCanceledException, which the
				// catch turns into leaving the loop.
				await Task.Delay(TimeSpan.FromMilliseconds(10000.0), token);
				base.Dispatcher.BeginInvoke((Action)delegate
				{
					OnPollTick();
				});
			}
			catch (TaskCanceledException)
			{
				break;
			}
		}
	}

	/// <summary>
	/// async void lets the constructor start the loop without awaiting it; the returned work
	/// completes only after cancellation.
	/// </summary>
	public async void StartPolling()
	{
		await PollAsync();
	}

	/// <summary>
	/// Signals the token created in PollAsync, so the pending delay throws and no further delays
	/// start; a tick already queued on the dispatcher can still run.
	/// </summary>
	public void CancelPolling()
	{
		pollingCancellation.Cancel();
	}

	/// <summary>
	/// Buttons 1 to 6 send PressLeft1 to PressLeft6 and buttons 7 to 12 send PressRight1 to
	/// PressRight6; each then calls RefreshDisplay before AnnouncePageChange, because
	/// RefreshDisplay records the title the announcement compares against.
	/// </summary>
	private void OnLskButton1Click(object sender, RoutedEventArgs e)
	{
		model.yks().PressLeft1();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void OnLskButton2Click(object sender, RoutedEventArgs e)
	{
		model.yks().PressLeft2();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void OnLskButton3Click(object sender, RoutedEventArgs e)
	{
		model.yks().PressLeft3();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void OnLskButton4Click(object sender, RoutedEventArgs e)
	{
		model.yks().PressLeft4();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void OnLskButton5Click(object sender, RoutedEventArgs e)
	{
		model.yks().PressLeft5();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void OnLskButton6Click(object sender, RoutedEventArgs e)
	{
		model.yks().PressLeft6();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void OnLskButton7Click(object sender, RoutedEventArgs e)
	{
		model.yks().PressRight1();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void OnLskButton8Click(object sender, RoutedEventArgs e)
	{
		model.yks().PressRight2();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void OnLskButton9Click(object sender, RoutedEventArgs e)
	{
		model.yks().PressRight3();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void OnLskButton10Click(object sender, RoutedEventArgs e)
	{
		model.yks().PressRight4();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void OnLskButton11Click(object sender, RoutedEventArgs e)
	{
		model.yks().PressRight5();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void OnLskButton12Click(object sender, RoutedEventArgs e)
	{
		model.yks().PressRight6();
		RefreshDisplay();
		AnnouncePageChange();
	}

	/// <summary>
	/// Unlike the side keys, this press refreshes the screen without calling AnnouncePageChange.
	/// </summary>
	private void OnLskButton13Click(object sender, RoutedEventArgs e)
	{
		model.yks().PressFunction1();
		RefreshDisplay();
	}

	private void OnLskButton14Click(object sender, RoutedEventArgs e)
	{
		model.yks().PressFunction2();
		RefreshDisplay();
		AnnouncePageChange();
	}

	/// <summary>
	/// Only Return submits: the text is sent and awaited before the box is cleared, so the entry
	/// stays visible while sending; other keys fall through to normal typing.
	/// </summary>
	private async void OnInputBoxKeyDown(object sender, KeyEventArgs e)
	{
		if (e.Key == Key.Return)
		{
			await model.yks().SendScratchpadAsync(inputBox.Text);
			inputBox.Clear();
			if (Settings.Default.AnnounceCDU2Ready)
			{
				Dialogs.ShowNotice("entry", interrupt: false, forceToStart: false);
			}
		}
	}

	private void OnInputBoxGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
	{
		// Selecting everything on focus lets the next typed entry replace the previous one instead
		// of appending to it.
		inputBox.SelectAll();
	}

	private void OnLskButton15Click(object sender, RoutedEventArgs e)
	{
		model.yks().PressPage1();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void OnLskButton16Click(object sender, RoutedEventArgs e)
	{
		model.yks().PressPage2();
		RefreshDisplay();
	}

	private void OnLskButton17Click(object sender, RoutedEventArgs e)
	{
		RefreshDisplay();
	}

	private void OnLskButton18Click(object sender, RoutedEventArgs e)
	{
		model.yks().PressPage4();
		RefreshDisplay();
	}

	/// <summary>
	/// Maps the six CtrlDigit commands to the left-side key handlers and the six AltDigit commands
	/// to the right-side ones.
	/// </summary>
	private void AddPrimaryBindings()
	{
		CommandBindings.Add(new CommandBinding(KeyboardCommands.CtrlDigit1Command, OnCduKey1));
		CommandBindings.Add(new CommandBinding(KeyboardCommands.CtrlDigit2Command, OnCduKey2));
		CommandBindings.Add(new CommandBinding(KeyboardCommands.CtrlDigit3Command, OnCduKey3));
		CommandBindings.Add(new CommandBinding(KeyboardCommands.CtrlDigit4Command, OnCduKey4));
		CommandBindings.Add(new CommandBinding(KeyboardCommands.CtrlDigit5Command, OnCduKey5));
		CommandBindings.Add(new CommandBinding(KeyboardCommands.CtrlDigit6Command, OnCduKey6));
		CommandBindings.Add(new CommandBinding(KeyboardCommands.AltDigit1Command, OnCduKey7));
		CommandBindings.Add(new CommandBinding(KeyboardCommands.AltDigit2Command, OnCduKey8));
		CommandBindings.Add(new CommandBinding(KeyboardCommands.AltDigit3Command, OnCduKey9));
		CommandBindings.Add(new CommandBinding(KeyboardCommands.AltDigit4Command, OnCduKey10));
		CommandBindings.Add(new CommandBinding(KeyboardCommands.AltDigit5Command, OnCduKey11));
		CommandBindings.Add(new CommandBinding(KeyboardCommands.AltDigit6Command, OnCduKey12));
	}

	/// <summary>
	/// F1 to F6 commands go to the left-side handlers and F7 to F12 to the right-side ones, the
	/// same handlers the primary set uses.
	/// </summary>
	private void AddSecondaryBindings()
	{
		CommandBindings.Add(new CommandBinding(KeyboardCommands.F1Command, OnCduKey1));
		CommandBindings.Add(new CommandBinding(KeyboardCommands.F2Command, OnCduKey2));
		CommandBindings.Add(new CommandBinding(KeyboardCommands.F3Command, OnCduKey3));
		CommandBindings.Add(new CommandBinding(KeyboardCommands.F4Command, OnCduKey4));
		CommandBindings.Add(new CommandBinding(KeyboardCommands.F5Command, OnCduKey5));
		CommandBindings.Add(new CommandBinding(KeyboardCommands.F6Command, OnCduKey6));
		CommandBindings.Add(new CommandBinding(KeyboardCommands.F7Command, OnCduKey7));
		CommandBindings.Add(new CommandBinding(KeyboardCommands.F8Command, OnCduKey8));
		CommandBindings.Add(new CommandBinding(KeyboardCommands.F9Command, OnCduKey9));
		CommandBindings.Add(new CommandBinding(KeyboardCommands.F10Command, OnCduKey10));
		CommandBindings.Add(new CommandBinding(KeyboardCommands.F11Command, OnCduKey11));
		CommandBindings.Add(new CommandBinding(KeyboardCommands.F12Command, OnCduKey12));
	}

	/// <summary>
	/// Each removal does nothing when the binding is absent, so this can run on a collection that
	/// never held the primary set.
	/// </summary>
	private void RemovePrimaryBindings()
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

	private void RemoveSecondaryBindings()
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

	/// <summary>
	/// Matches the first binding whose Command is the given command object and removes only that
	/// one; with no match nothing changes, and a command bound twice would keep its second binding.
	/// </summary>
	private void RemoveBinding(CommandBindingCollection bindings, ICommand command)
	{
		CommandBinding commandBinding = bindings.OfType<CommandBinding>().FirstOrDefault((CommandBinding c) => c.Command == command);
		if (commandBinding != null)
		{
			bindings.Remove(commandBinding);
		}
	}

	/// <summary>
	/// Reads the page title, clears scratchpadBox, blocks the calling thread for 500 ms, then reads
	/// the screen text. When the display is powered the text is shown and the caret kept unless the
	/// page title changed during the pause; otherwise the box and window title show a not-connected
	/// message. Example: caret at 40 and a 25-character new text on the same page put the caret at
	/// 25.
	/// </summary>
	private void RefreshDisplay()
	{
		// Captured before Clear, which resets the caret, so it can be restored afterwards.
		int caretIndex = scratchpadBox.CaretIndex;
		previousPageTitle = model.yks().GetPageTitle();
		scratchpadBox.Clear();
		Thread.Sleep(500);
		string text = model.yks().GetScreenText();
		if (model.yks().Display.Powered)
		{
			if (hostWindow != null)
			{
				hostWindow.Title = "PMDG Integration for OBVANEX (639000) - Airbus EFB - Used - " + model.yks().GetPageTitle();
			}
			scratchpadBox.Text = text;
			if (previousPageTitle != model.yks().GetPageTitle())
			{
				// A different page starts reading from the top.
				scratchpadBox.CaretIndex = 0;
			}
			else
			{
				scratchpadBox.CaretIndex = Math.Min(caretIndex, text.Length);
			}
		}
		else
		{
			if (hostWindow != null)
			{
				hostWindow.Title = "PMDG Integration for OBVANEX (639000) - Not connected";
			}
			scratchpadBox.Text = "Not Connected";
		}
	}

	private void AnnouncePageChange()
	{
		// A notice appears only when the current title differs from the one captured at the start
		// of RefreshDisplay; called without a preceding RefreshDisplay, the comparison would use
		// an older title.
		if (previousPageTitle != model.yks().GetPageTitle())
		{
			Dialogs.ShowNotice(model.yks().GetPageTitle(), interrupt: false, forceToStart: false);
		}
	}

	private void OnFocusScratchpad(object sender, ExecutedRoutedEventArgs e)
	{
		Keyboard.Focus(scratchpadBox);
	}

	private void OnFocusInput(object sender, ExecutedRoutedEventArgs e)
	{
		Keyboard.Focus(inputBox);
	}

	private void OnClickLsk1(object sender, ExecutedRoutedEventArgs e)
	{
		// Raising Click runs the same handler a mouse click would, so shortcut commands and
		// buttons share one path.
		lskButton1.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void OnClickLsk2(object sender, ExecutedRoutedEventArgs e)
	{
		lskButton2.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void OnClickLsk3(object sender, ExecutedRoutedEventArgs e)
	{
		lskButton3.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void OnClickLsk4(object sender, ExecutedRoutedEventArgs e)
	{
		lskButton4.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void OnClickLsk6(object sender, ExecutedRoutedEventArgs e)
	{
		lskButton6.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void OnClickLsk5(object sender, ExecutedRoutedEventArgs e)
	{
		lskButton5.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void OnClickLsk7(object sender, ExecutedRoutedEventArgs e)
	{
		lskButton7.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void OnClickLsk8(object sender, ExecutedRoutedEventArgs e)
	{
		lskButton8.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void OnClickLsk9(object sender, ExecutedRoutedEventArgs e)
	{
		lskButton9.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void OnClickLsk10(object sender, ExecutedRoutedEventArgs e)
	{
		lskButton10.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void OnClickLsk11(object sender, ExecutedRoutedEventArgs e)
	{
		lskButton11.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void OnClickLsk14(object sender, ExecutedRoutedEventArgs e)
	{
		lskButton14.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void OnClickLsk15(object sender, ExecutedRoutedEventArgs e)
	{
		lskButton15.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void OnClickLsk12(object sender, ExecutedRoutedEventArgs e)
	{
		lskButton12.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void OnClickLsk13(object sender, ExecutedRoutedEventArgs e)
	{
		lskButton13.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void OnClickLsk16(object sender, ExecutedRoutedEventArgs e)
	{
		lskButton16.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void OnClickLsk17(object sender, ExecutedRoutedEventArgs e)
	{
		lskButton17.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void OnClickLsk18(object sender, ExecutedRoutedEventArgs e)
	{
		lskButton18.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
	}

	private void OnFocusLayoutName(object sender, ExecutedRoutedEventArgs e)
	{
		Keyboard.Focus(layoutNameBox);
	}

	/// <summary>
	/// Flips the stored layout, saves it at once so the choice persists, removes the old bindings
	/// before adding the new ones so one set stays active, and labels the button with the layout a
	/// further switch would select.
	/// </summary>
	private void OnSwitchLayout(object sender, ExecutedRoutedEventArgs e)
	{
		if (Settings.Default.PMDGCDUKeyLayout == StringLookup.elq(1164364973))
		{
			Settings.Default.PMDGCDUKeyLayout = StringLookup.elq(1164364981);
			Settings.Default.Save();
			RemovePrimaryBindings();
			AddSecondaryBindings();
			layoutNameBox.Text = "Switch to primary layout";
			Dialogs.ShowNotice("on secondary CDU key layout", interrupt: false, forceToStart: false);
		}
		else
		{
			Settings.Default.PMDGCDUKeyLayout = StringLookup.elq(1164364973);
			Settings.Default.Save();
			RemoveSecondaryBindings();
			AddPrimaryBindings();
			layoutNameBox.Text = "Switch to secondary layout";
			Dialogs.ShowNotice("on primary CDU key layout", interrupt: false, forceToStart: false);
		}
	}

	/// <summary>
	/// Keyboard-command counterparts of the side keys: these call SelectLeft1 to SelectLeft6 and
	/// SelectRight1 to SelectRight6 rather than the Press methods the buttons use, then refresh and
	/// announce the same way.
	/// </summary>
	private void OnCduKey1(object sender, ExecutedRoutedEventArgs e)
	{
		model.yks().SelectLeft1();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void OnCduKey2(object sender, ExecutedRoutedEventArgs e)
	{
		model.yks().SelectLeft2();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void OnCduKey3(object sender, ExecutedRoutedEventArgs e)
	{
		model.yks().SelectLeft3();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void OnCduKey4(object sender, ExecutedRoutedEventArgs e)
	{
		model.yks().SelectLeft4();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void OnCduKey5(object sender, ExecutedRoutedEventArgs e)
	{
		model.yks().SelectLeft5();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void OnCduKey6(object sender, ExecutedRoutedEventArgs e)
	{
		model.yks().SelectLeft6();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void OnCduKey7(object sender, ExecutedRoutedEventArgs e)
	{
		model.yks().SelectRight1();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void OnCduKey8(object sender, ExecutedRoutedEventArgs e)
	{
		model.yks().SelectRight2();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void OnCduKey9(object sender, ExecutedRoutedEventArgs e)
	{
		model.yks().SelectRight3();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void OnCduKey10(object sender, ExecutedRoutedEventArgs e)
	{
		model.yks().SelectRight4();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void OnCduKey11(object sender, ExecutedRoutedEventArgs e)
	{
		model.yks().SelectRight5();
		RefreshDisplay();
		AnnouncePageChange();
	}

	private void OnCduKey12(object sender, ExecutedRoutedEventArgs e)
	{
		model.yks().SelectRight6();
		RefreshDisplay();
		AnnouncePageChange();
	}

	/// <summary>
	/// Runs once at ContextIdle after construction: finds the host window, titles it from the
	/// current page, fills the scratchpad, labels the layout button from the stored setting and
	/// gives the scratchpad focus.
	/// </summary>
	private void OnLoadedIdle()
	{
		hostWindow = Window.GetWindow(this);
		if (hostWindow != null)
		{
			hostWindow.Title = "PMDG Integration for OBVANEX (639000) - Airbus EFB - " + model.yks().GetPageTitle();
		}
		RefreshDisplay();
		// The label names the other layout; for example, with the primary layout stored it reads
		// Switch to secondary layout.
		layoutNameBox.Text = ((Settings.Default.PMDGCDUKeyLayout == StringLookup.elq(1164364973)) ? "Switch to secondary layout" : "Switch to primary layout");
		scratchpadBox.Focus();
	}

	/// <summary>
	/// Refreshes the screen on every tick; the layout label is rewritten from the setting only when
	/// its text differs from what the previous tick left, which includes the first tick because
	/// lastLayoutText starts null.
	/// </summary>
	private void OnPollTick()
	{
		RefreshDisplay();
		if (lastLayoutText != layoutNameBox.Text)
		{
			layoutNameBox.Text = ((Settings.Default.PMDGCDUKeyLayout == StringLookup.elq(1164364973)) ? "Switch to secondary layout" : "Switch to primary layout");
		}
		lastLayoutText = layoutNameBox.Text;
		lastScratchpadText = scratchpadBox.Text;
	}

	private void OnUnloaded(object sender, RoutedEventArgs e)
	{
		// Stops the polling loop when the control leaves the tree; the constructor is the only
		// place polling starts.
		CancelPolling();
	}
}
