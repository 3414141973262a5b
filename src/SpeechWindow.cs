/*
 * A WPF window that shows and changes a set of named settings from SettingsService, with Tolk used
 * to speak results through the running screen reader. Window_Loaded fills the controls once and
 * starts a 300 ms DispatcherTimer; every tick, RefreshStates reads the settings on a pool thread
 * and pushes them back into the same controls through Dispatcher.Invoke. Buttons, keyboard
 * commands and the input box each call a SettingsService method, and the next tick shows the new
 * state. Closing only hides the window, so the timer and bindings keep running while it is hidden.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using DavyKager;
using Newtonsoft.Json;
using fw = System.Windows.Forms;

namespace App.Views;
public sealed partial class SpeechWindow:Window
{
public SpeechWindow()
{
InitializeComponent();
// Tolk must be loaded before any Tolk.Output call in the step and preset handlers below can reach
// a screen reader.
Tolk.Load();
InputBox.Focus();
}
async void Window_Loaded(object sender,RoutedEventArgs e)
{
// Each lookup uses First, which throws InvalidOperationException when no entry has the name, and
// the as cast leaves the variable null when the match is not an ActiveProfile, so the later yit
// access then throws. RefreshStates repeats the same eight lookups.
ActiveProfile modeSetting=Enumerable.Where(SettingsService.yqs(),z=>z.Name==StringLookup.elq(1164424073)).First() as ActiveProfile;
ActiveProfile secondSetting=Enumerable.Where(SettingsService.yqs(),z=>z.Name==StringLookup.elq(1164424085)).First() as ActiveProfile;
ActiveProfile thirdSetting=Enumerable.Where(SettingsService.yqs(),z=>z.Name==StringLookup.elq(1164424105)).First() as ActiveProfile;
ActiveProfile fourthSetting=Enumerable.Where(SettingsService.yqs(),z=>z.Name==StringLookup.elq(1164424119)).First() as ActiveProfile;
ActiveProfile fifthSetting=Enumerable.Where(SettingsService.yqs(),z=>z.Name==StringLookup.elq(1164424137)).First() as ActiveProfile;
ActiveProfile sixthSetting=Enumerable.Where(SettingsService.yqs(),z=>z.Name==StringLookup.elq(1164344492)).First() as ActiveProfile;
ActiveProfile detailSetting=Enumerable.Where(SettingsService.yqs(),z=>z.Name==StringLookup.elq(1164424110)).First() as ActiveProfile;
ActiveProfile actionSetting=Enumerable.Where(SettingsService.yqs(),z=>z.Name==StringLookup.elq(1164424094)).First() as ActiveProfile;
// The same seven BindSetting calls run again on every refresh tick. Only the first-toggle call
// passes true as the last argument, and the second and first toggles pass a null label.
LauncherApp.GetInstance().BindSetting(FirstActionButton,actionSetting,StringLookup.elq(1164427028));
LauncherApp.GetInstance().BindSetting(FifthToggle,fifthSetting,StringLookup.elq(1164424110),false);
LauncherApp.GetInstance().BindSetting(SixthToggle,sixthSetting,StringLookup.elq(1164424126),false);
LauncherApp.GetInstance().BindSetting(FourthToggle,fourthSetting,StringLookup.elq(1164344451),false);
LauncherApp.GetInstance().BindSetting(SecondToggle,secondSetting,null,false);
LauncherApp.GetInstance().BindSetting(ThirdToggle,thirdSetting,StringLookup.elq(1164344521),false);
LauncherApp.GetInstance().BindSetting(FirstToggle,modeSetting,null,true);
// Unlike RefreshStates, this first fill writes MCP_IASMach into the box without checking keyboard
// focus.
if(modeSetting.yit.Value==StringLookup.elq(1164365845))
{
InputBox.IsEnabled=true;
InputBox.Text=SimVariables.DisplayResources.MCP_IASMach.Value.ToString();
}else
{
InputBox.Text=string.Empty;
InputBox.IsEnabled=false;
};
DetailBox.Text=detailSetting.yit.Value;
// The reader mode is read twice, so the button text and the input's accessible name can come from
// different modes if it changes between the calls.
var actionText=SettingsService.GetReaderMode()==ReaderMode.Throttle1?StringLookup.elq(1164344267):StringLookup.elq(1164344307);
var inputName=SettingsService.GetReaderMode()==ReaderMode.Throttle1?StringLookup.elq(1164369740):StringLookup.elq(1164369901);
ToggleSpeechButton.Content=actionText;
// The accessible name is set next to the visible content so a screen reader announces the same
// text.
AutomationProperties.SetName(ToggleSpeechButton,actionText);
AutomationProperties.SetName(InputBox,inputName);
// Five known frc values map to fixed lookup strings. Any other value is shown as its plain number,
// so 300 would display as "300".
switch(SettingsService.frc())
{
case 0:
ResultBox.Text=StringLookup.elq(1164365835);
break;
case 100:
ResultBox.Text=StringLookup.elq(1164424014);
break;
case 250:
ResultBox.Text=StringLookup.elq(1164364923);
break;
case 272:
ResultBox.Text=StringLookup.elq(1164339922);
break;
case 400:
ResultBox.Text=StringLookup.elq(1164424024);
break;
default:
ResultBox.Text=SettingsService.frc().ToString();
break;
};
// The timer is only held in a local, and a running DispatcherTimer is kept alive by its
// dispatcher. It fires every 300 ms even while the window is hidden.
DispatcherTimer refreshTimer=new DispatcherTimer();
refreshTimer.Interval=TimeSpan.FromMilliseconds(300);
refreshTimer.Tick+=RefreshTimer_Tick;
refreshTimer.Start();
}
/// <summary>
/// Task.Run moves the settings reads off the UI thread. RefreshStates then marshals its control
/// updates back with Dispatcher.Invoke.
/// </summary>
async Task RefreshAsync()
{
await Task.Run(RefreshStates);
}
void FirstToggle_Click(object sender,RoutedEventArgs e)
{
SettingsService.fre();
}
void ToggleSpeechButton_Click(object sender,RoutedEventArgs e)
{
SettingsService.fuy();
}
void SecondToggle_Click(object sender,RoutedEventArgs e)
{
SettingsService.fuz();
}
void FirstActionButton_Click(object sender,RoutedEventArgs e)
{
SettingsService.fva();
}
void ThirdToggle_Click(object sender,RoutedEventArgs e)
{
SettingsService.N1();
}
void FourthToggle_Click(object sender,RoutedEventArgs e)
{
SettingsService.fvb();
}
void SecondActionButton_Click(object sender,RoutedEventArgs e)
{
SettingsService.fzg();
}
void FifthToggle_Click(object sender,RoutedEventArgs e)
{
SettingsService.fvc();
}
void SixthToggle_Click(object sender,RoutedEventArgs e)
{
SettingsService.fvd();
}
/// <summary>
/// Only Enter submits. The whole current text goes to fqx, and other keys just edit the box.
/// </summary>
void InputBox_KeyDown(object sender,KeyEventArgs e)
{
if(e.Key==Key.Enter)
{
SettingsService.fqx(InputBox.Text);
}
}
void Window_Closing(object sender,CancelEventArgs e)
{
// Cancelling the close keeps this instance alive so it can be shown again, with its timer still
// running.
e.Cancel=true;
Hide();
}
void Window_KeyDown(object sender,KeyEventArgs e)
{
// Because && binds tighter than ||, this reads as (Alt+F4) or Escape, so either one hides the
// window.
if(e.Key==Key.System&&e.SystemKey==Key.F4||e.Key==Key.Escape)
{
Hide();
}
}
void InputBox_GotKeyboardFocus(object sender,KeyboardFocusChangedEventArgs e)
{
// Selecting everything on focus lets typed input replace the value the refresh loop last wrote.
InputBox.SelectAll();
}
void FocusInput_Executed(object sender,ExecutedRoutedEventArgs e)
{
Keyboard.Focus(InputBox);
}
void FocusResult_Executed(object sender,ExecutedRoutedEventArgs e)
{
Keyboard.Focus(ResultBox);
}
void FocusDetail_Executed(object sender,ExecutedRoutedEventArgs e)
{
Keyboard.Focus(DetailBox);
}
void FirstToggleCommand_Executed(object sender,ExecutedRoutedEventArgs e)
{
// Raising ClickEvent sends a keyboard command through the same Click handler a mouse press would
// use, so both paths call the same SettingsService method.
FirstToggle.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
}
void ToggleSpeechCommand_Executed(object sender,ExecutedRoutedEventArgs e)
{
ToggleSpeechButton.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
}
void SecondToggleCommand_Executed(object sender,ExecutedRoutedEventArgs e)
{
SecondToggle.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
}
void FirstActionCommand_Executed(object sender,ExecutedRoutedEventArgs e)
{
FirstActionButton.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
}
void ThirdToggleCommand_Executed(object sender,ExecutedRoutedEventArgs e)
{
ThirdToggle.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
}
void FourthToggleCommand_Executed(object sender,ExecutedRoutedEventArgs e)
{
FourthToggle.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
}
void SecondActionCommand_Executed(object sender,ExecutedRoutedEventArgs e)
{
SecondActionButton.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
}
void FifthToggleCommand_Executed(object sender,ExecutedRoutedEventArgs e)
{
FifthToggle.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
}
void SixthToggleCommand_Executed(object sender,ExecutedRoutedEventArgs e)
{
SixthToggle.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
}
void FirstStep_Executed(object sender,ExecutedRoutedEventArgs e)
{
// fve runs first, then the UI thread is blocked for 250 ms before frc is read and its value is
// spoken.
SettingsService.fve();
Thread.Sleep(250);
switch(SettingsService.frc())
{
case 0:
// These spoken strings use lookup ids of their own, separate from the ResultBox texts. In the
// default case the number sits between two lookup strings.
Tolk.Output(StringLookup.elq(1164356097));
break;
case 100:
Tolk.Output(StringLookup.elq(1164356118));
break;
case 250:
Tolk.Output(StringLookup.elq(1164356145));
break;
case 272:
Tolk.Output(StringLookup.elq(1164357062));
break;
case 400:
Tolk.Output(StringLookup.elq(1164357087));
break;
default:
Tolk.Output($"{StringLookup.elq(1164367842)}{SettingsService.frc()}{StringLookup.elq(1164366537)}");
break;
}
}
void SecondStep_Executed(object sender,ExecutedRoutedEventArgs e)
{
// This has the same sequence as FirstStep_Executed, with fvf run before the 250 ms pause and the
// spoken value.
SettingsService.fvf();
Thread.Sleep(250);
switch(SettingsService.frc())
{
case 0:
Tolk.Output(StringLookup.elq(1164356097));
break;
case 100:
Tolk.Output(StringLookup.elq(1164356118));
break;
case 250:
Tolk.Output(StringLookup.elq(1164356145));
break;
case 272:
Tolk.Output(StringLookup.elq(1164357062));
break;
case 400:
Tolk.Output(StringLookup.elq(1164357087));
break;
default:
Tolk.Output($"{StringLookup.elq(1164367842)}{SettingsService.frc()}{StringLookup.elq(1164366537)}");
break;
}
}
void FirstPreset_Executed(object sender,ExecutedRoutedEventArgs e)
{
SettingsService.fvg();
// Each preset speaks a fixed string without reading frc. Here it is the same lookup FirstStep
// speaks for the value 100.
Tolk.Output(StringLookup.elq(1164356118));
}
void SecondPreset_Executed(object sender,ExecutedRoutedEventArgs e)
{
SettingsService.fvh();
// This is the lookup spoken for 272 in the step handlers.
Tolk.Output(StringLookup.elq(1164357062));
}
void ThirdPreset_Executed(object sender,ExecutedRoutedEventArgs e)
{
SettingsService.fvi();
// This lookup id does not appear among the step handlers' cases.
Tolk.Output(StringLookup.elq(1164424037));
}
void FourthPreset_Executed(object sender,ExecutedRoutedEventArgs e)
{
SettingsService.fvj();
// This is the lookup spoken for 250 in the step handlers.
Tolk.Output(StringLookup.elq(1164356145));
}
void FifthPreset_Executed(object sender,ExecutedRoutedEventArgs e)
{
SettingsService.fvk();
// This is the lookup spoken for 0 in the step handlers.
Tolk.Output(StringLookup.elq(1164356097));
}
void SelectMode1_Executed(object sender,ExecutedRoutedEventArgs e)
{
// The six SelectMode handlers differ only in the index 0 to 5 that they pass to fsy.
SettingsService.fsy(1);
}
void SelectMode0_Executed(object sender,ExecutedRoutedEventArgs e)
{
SettingsService.fsy(0);
}
void SelectMode2_Executed(object sender,ExecutedRoutedEventArgs e)
{
SettingsService.fsy(2);
}
void SelectMode3_Executed(object sender,ExecutedRoutedEventArgs e)
{
SettingsService.fsy(3);
}
void SelectMode4_Executed(object sender,ExecutedRoutedEventArgs e)
{
SettingsService.fsy(4);
}
void SelectMode5_Executed(object sender,ExecutedRoutedEventArgs e)
{
SettingsService.fsy(5);
}
void ShowShortcuts_Executed(object sender,ExecutedRoutedEventArgs e)
{
// The shortcuts window receives this window's CommandBindings collection itself, not a copy of it.
ShortcutsWindow shortcuts=new ShortcutsWindow(CommandBindings);
shortcuts.Show();
}
/// <summary>
/// async void lets the tick return at once, so a refresh that takes longer than 300 ms can overlap
/// the next one.
/// </summary>
async void RefreshTimer_Tick(object sender,EventArgs e)
{
await RefreshAsync();
}
void RefreshStates()
{
// These reads run on a thread-pool thread. Only the control writes inside Dispatcher.Invoke touch
// the UI.
ActiveProfile modeSetting=Enumerable.Where(SettingsService.yqs(),z=>z.Name==StringLookup.elq(1164424073)).First() as ActiveProfile;
ActiveProfile secondSetting=Enumerable.Where(SettingsService.yqs(),z=>z.Name==StringLookup.elq(1164424085)).First() as ActiveProfile;
ActiveProfile thirdSetting=Enumerable.Where(SettingsService.yqs(),z=>z.Name==StringLookup.elq(1164424105)).First() as ActiveProfile;
ActiveProfile fourthSetting=Enumerable.Where(SettingsService.yqs(),z=>z.Name==StringLookup.elq(1164424119)).First() as ActiveProfile;
ActiveProfile fifthSetting=Enumerable.Where(SettingsService.yqs(),z=>z.Name==StringLookup.elq(1164424137)).First() as ActiveProfile;
ActiveProfile sixthSetting=Enumerable.Where(SettingsService.yqs(),z=>z.Name==StringLookup.elq(1164344492)).First() as ActiveProfile;
ActiveProfile detailSetting=Enumerable.Where(SettingsService.yqs(),z=>z.Name==StringLookup.elq(1164424110)).First() as ActiveProfile;
ActiveProfile actionSetting=Enumerable.Where(SettingsService.yqs(),z=>z.Name==StringLookup.elq(1164424094)).First() as ActiveProfile;
// Invoke is synchronous, so the pool thread waits until the UI thread has applied every control
// update.
Dispatcher.Invoke(()=>
{
LauncherApp.GetInstance().BindSetting(FirstActionButton,actionSetting,StringLookup.elq(1164427028));
LauncherApp.GetInstance().BindSetting(FifthToggle,fifthSetting,StringLookup.elq(1164424110),false);
LauncherApp.GetInstance().BindSetting(SixthToggle,sixthSetting,StringLookup.elq(1164424126),false);
LauncherApp.GetInstance().BindSetting(FourthToggle,fourthSetting,StringLookup.elq(1164344451),false);
LauncherApp.GetInstance().BindSetting(SecondToggle,secondSetting,null,false);
LauncherApp.GetInstance().BindSetting(ThirdToggle,thirdSetting,StringLookup.elq(1164344521),false);
LauncherApp.GetInstance().BindSetting(FirstToggle,modeSetting,null,true);
// The input box is editable only in this one mode, and then shows MCP_IASMach unless the user is
// typing in it; any other mode clears and disables it.
if(modeSetting.yit.Value==StringLookup.elq(1164365845))
{
InputBox.IsEnabled=true;
if(!InputBox.IsKeyboardFocused)
{
InputBox.Text=SimVariables.DisplayResources.MCP_IASMach.Value.ToString();
}
}else
{
InputBox.Text=string.Empty;
InputBox.IsEnabled=false;
};
DetailBox.Text=detailSetting.yit.Value;
var actionText=SettingsService.GetReaderMode()==ReaderMode.Throttle1?StringLookup.elq(1164344267):StringLookup.elq(1164344307);
var inputName=SettingsService.GetReaderMode()==ReaderMode.Throttle1?StringLookup.elq(1164369740):StringLookup.elq(1164369901);
ToggleSpeechButton.Content=actionText;
AutomationProperties.SetName(ToggleSpeechButton,actionText);
AutomationProperties.SetName(InputBox,inputName);
// frc is read again on the UI thread, up to twice. The default branch therefore shows the value as
// it stands at its own read.
switch(SettingsService.frc())
{
case 0:
ResultBox.Text=StringLookup.elq(1164365835);
break;
case 100:
ResultBox.Text=StringLookup.elq(1164424014);
break;
case 250:
ResultBox.Text=StringLookup.elq(1164364923);
break;
case 272:
ResultBox.Text=StringLookup.elq(1164339922);
break;
case 400:
ResultBox.Text=StringLookup.elq(1164424024);
break;
default:
ResultBox.Text=SettingsService.frc().ToString();
break;
};
});
}
}
