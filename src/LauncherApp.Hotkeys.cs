/*
 * Turns command names into actions for the launcher application. RegisterHotkeys binds key
 * gestures through NHotkey's HotkeyManager so each press reaches OnHotkeyPressed. That handler
 * calls rej, checks zkd, and then either handles the name itself or passes it to HandleCommand.
 * HandleCommand compares the name against a long chain of strings from StringLookup.elq and runs
 * at most one action, sending any unmatched name on to RunCommand. The private Announce and Toggle
 * methods read values from SimVariables, SettingsService, ControlRegistry or ClientState, or flip
 * Settings.Default flags, and pass the resulting text to rbg. The instance fields timerActive,
 * dialogOpen, autoConnect, muted, raw and lastMessage are shared between these paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

using FSUIPC;
using NHotkey;
using NHotkey.Wpf;

using obvanex.Properties;

namespace App.Views
{
    public sealed partial class LauncherApp : System.Windows.Application
    {
        /// <summary>
        /// Dispatches a hotkey command name to its action. A null name does nothing. The name is
        /// compared, exactly and case-sensitively, with each command's full name in turn, and a
        /// name that matches none goes on to the typed commands of RunCommand.
        /// </summary>
        public void HandleCommand(string command)
        {
            // Every matching branch ends in return, so each call runs at most one action. The
            // first comparison in this chain that matches decides which one. Moving branches
            // around only changes behaviour where two looked-up strings are equal.
            if (command != null)
            {
                // elq is called afresh in each condition until one matches. A name matched near
                // the end of the chain therefore costs one lookup for every branch before it.
                if (command == StringLookup.elq(1164345528))
                {
                    rds();
                    return;
                }
                if (command == StringLookup.elq(1164345583))
                {
                    // This settings branch, like the ones for fve, fvg, fvk, fvi, fvj and fvh,
                    // calls a SettingsService method and then rek(). In each of them rek() always
                    // runs after the settings call, never before it.
                    SettingsService.fvf();
                    rek();
                    return;
                }
                if (command == StringLookup.elq(1164345478))
                {
                    SettingsService.fve();
                    rek();
                    return;
                }
                if (command == StringLookup.elq(1164345427))
                {
                    this.ToggleAutomaticAnnouncements();
                    return;
                }
                if (command == StringLookup.elq(1164345505))
                {
                    // Open WPF windows are found by comparing their runtime type name with a
                    // looked-up string, not by type. The first match sends a message to rbg and
                    // returns, so no second window is created.
                    foreach (object window in System.Windows.Application.Current.Windows)
                    {
                        if (window.GetType().Name == StringLookup.elq(1164359713))
                        {
                            this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164359743), true, false, false);
                            return;
                        }
                    }
                    // A new window is handed to GetInstance().BindSetting together with the text
                    // box that takes the ICAO code or search text.
                    RunwaySelectWindow runwaySelect = new RunwaySelectWindow();
                    GetInstance().BindSetting(runwaySelect, runwaySelect.IcaoTextBox);
                    return;
                }
                // Each tank-number command passes its tank number as rbi's argument (1 to 4).
                if (command == StringLookup.elq(1164346358))
                {
                    rbi(1);
                    return;
                }
                if (command == StringLookup.elq(1164346250))
                {
                    rbi(2);
                    return;
                }
                if (command == StringLookup.elq(1164346270))
                {
                    rbi(3);
                    return;
                }
                if (command == StringLookup.elq(1164346290))
                {
                    rbi(4);
                    return;
                }
                if (command == StringLookup.elq(1164346338))
                {
                    rcy();
                    return;
                }
                if (command == StringLookup.elq(1164345450))
                {
                    SettingsService.fvg();
                    rek();
                    return;
                }
                if (command == StringLookup.elq(1164345470))
                {
                    SettingsService.fvk();
                    rek();
                    return;
                }
                if (command == StringLookup.elq(1164345362))
                {
                    // The FSUIPC major version is checked first. At 7 or above, only a message
                    // goes to rbg and pollTimer is left untouched, so timerActive changes only
                    // under older versions.
                    if (FSUIPCConnection.FSUIPCVersion.Major >= 7)
                    {
                        this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164360001), true, false, false);
                        return;
                    }
                    // The flag, not the timer itself, decides which way this toggle goes. Any code
                    // that starts or stops pollTimer has to keep timerActive in step.
                    if (timerActive)
                    {
                        pollTimer.Stop();
                        timerActive = false;
                        this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164360058), true, false, false);
                        return;
                    }
                    pollTimer.Start();
                    timerActive = true;
                    this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164359956), true, false, false);
                    return;
                }
                if (command == StringLookup.elq(1164346318))
                {
                    rdf();
                    return;
                }
                if (command == StringLookup.elq(1164345382))
                {
                    rdr();
                    return;
                }
                if (command == StringLookup.elq(1164345402))
                {
                    rdi();
                    return;
                }
                if (command == StringLookup.elq(1164346075))
                {
                    // Modal and without an open-window check, so this call blocks until the dialog
                    // closes.
                    new AboutDialog().ShowDialog();
                    return;
                }
                if (command == StringLookup.elq(1164346182))
                {
                    SettingsService.fvi();
                    rek();
                    return;
                }
                if (command == StringLookup.elq(1164346205))
                {
                    SettingsService.fvj();
                    rek();
                    return;
                }
                if (command == StringLookup.elq(1164346052))
                {
                    rdo();
                    return;
                }
                if (command == StringLookup.elq(1164346138))
                {
                    this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164360569), true, false, false);
                    return;
                }
                if (command == StringLookup.elq(1164346224))
                {
                    // The server and client checks are separate ifs, not else-if. If both
                    // IsServerMode and IsClientMode were true, both texts would go to rbg, and the
                    // raw check below runs after either one.
                    if (IsServerMode)
                    {
                        string text;
                        // frc() is read once and compared for exact equality with 100, 272, 400,
                        // 250 and 0. Any other value, for example 123.5, is turned into text by a
                        // second call to frc() and its default ToString.
                        double value = SettingsService.frc();
                        if (value == 100d)
                        {
                            text = StringLookup.elq(1164353244);
                        }
                        else if (value == 272d)
                        {
                            text = StringLookup.elq(1164360690);
                        }
                        else if (value == 400d)
                        {
                            text = StringLookup.elq(1164360700);
                        }
                        else if (value == 250d)
                        {
                            text = StringLookup.elq(1164364923);
                        }
                        else if (value == 0d)
                        {
                            text = StringLookup.elq(1164349783);
                        }
                        else
                        {
                            text = SettingsService.frc().ToString();
                        }
                        this.rbg(string.Empty, string.Empty, false, text, true, false, false);
                    }
                    if (IsClientMode)
                    {
                        string text;
                        // The switch matches only the exact values 0, 25, 62 and 100. A value such
                        // as 50 falls to default and becomes the text "50" through a second call
                        // to ysz().
                        switch (ControlRegistry.ysz())
                        {
                            case 0:
                                text = StringLookup.elq(1164364898);
                                break;
                            case 25:
                                text = StringLookup.elq(1164364911);
                                break;
                            case 62:
                                text = StringLookup.elq(1164364805);
                                break;
                            case 100:
                                text = StringLookup.elq(1164364815);
                                break;
                            default:
                                text = ControlRegistry.ysz().ToString();
                                break;
                        }
                        this.rbg(string.Empty, string.Empty, false, text, true, false, false);
                    }
                    // When raw is false, the method ends here after the mode branches. When it is
                    // true, the profiles from ykc() are scanned for the first one whose Name
                    // equals the looked-up string. Only that profile's ToString goes to rbg, and
                    // if nothing matches, nothing more is sent.
                    if (!raw)
                    {
                        return;
                    }
                    foreach (ActiveProfile profile in ClientState.ykc())
                    {
                        if (profile.Name == StringLookup.elq(1164349793))
                        {
                            this.rbg(string.Empty, string.Empty, false, profile.ToString(), true, false, false);
                            return;
                        }
                    }
                    return;
                }
                if (command == StringLookup.elq(1164346161))
                {
                    this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164360474), true, false, false);
                    return;
                }
                if (command == StringLookup.elq(1164346119))
                {
                    // This uses the same version gate as the timer command: at major version 7 or
                    // above, only a message is sent.
                    if (FSUIPCConnection.FSUIPCVersion.Major >= 7)
                    {
                        this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164360583), true, false, false);
                        return;
                    }
                    // The open-window check searches the Windows Forms OpenForms collection for a
                    // ConnectionWindow. ShowDialog then blocks this call until the window closes.
                    if (System.Windows.Forms.Application.OpenForms.OfType<ConnectionWindow>().Any())
                    {
                        this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164360639), true, false, false);
                        return;
                    }
                    ConnectionWindow connectionWindow = new ConnectionWindow();
                    connectionWindow.ShowDialog();
                    return;
                }
                if (command == StringLookup.elq(1164346037))
                {
                    rdt();
                    return;
                }
                if (command == StringLookup.elq(1164346012))
                {
                    rdw();
                    return;
                }
                if (command == StringLookup.elq(1164345930))
                {
                    rdg();
                    return;
                }
                if (command == StringLookup.elq(1164345955))
                {
                    this.AnnounceCurrentValue();
                    return;
                }
                if (command == StringLookup.elq(1164346094))
                {
                    SettingsService.fvh();
                    rek();
                    return;
                }
                if (command == StringLookup.elq(1164345976))
                {
                    ReportWind();
                    return;
                }
                if (command == StringLookup.elq(1164345991))
                {
                    rec();
                    return;
                }
                if (command == StringLookup.elq(1164348081))
                {
                    // When a hotkey carries this name while zkd() is true, OnHotkeyPressed handles
                    // it and never reaches this branch. This check therefore matters for calls
                    // made to HandleCommand directly. Here rbg is called before rbj(true).
                    if (zkd())
                    {
                        return;
                    }
                    this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164349378), true, false, false);
                    // The opposite call, rbj(false), is made in OnHotkeyPressed when the same name
                    // arrives while zkd() is true.
                    rbj(true);
                    return;
                }
                if (command == StringLookup.elq(1164345873))
                {
                    rdz();
                    return;
                }
                if (command == StringLookup.elq(1164345901))
                {
                    this.ToggleBrailleOutput();
                    return;
                }
                if (command == StringLookup.elq(1164346852))
                {
                    SpeakStatus();
                    return;
                }
                if (command == StringLookup.elq(1164346825))
                {
                    bool isOpen = false;
                    // Unlike the name-string scans, this check uses a type test, so any window
                    // that is a MainWindow, including a subclass, counts as open.
                    foreach (System.Windows.Window form in System.Windows.Application.Current.Windows)
                    {
                        if (form is MainWindow)
                        {
                            isOpen = true;
                            break;
                        }
                    }
                    if (isOpen)
                    {
                        this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164360072), true, false, false);
                        return;
                    }
                    new MainWindow().ShowDialog();
                    return;
                }
                if (command == StringLookup.elq(1164346734))
                {
                    // dialogOpen is set just before the modal ShowDialog and cleared after it
                    // returns. A second options command that arrives while the dialog is still
                    // shown therefore gets the message branch instead of another dialog.
                    if (dialogOpen)
                    {
                        this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164360393), true, false, false);
                        return;
                    }
                    // The looked-up text is searched for inside mwu.Value with string.Contains,
                    // which is ordinal and case-sensitive. On a match, only a Windows Forms
                    // MessageBox is shown and no options dialog opens.
                    if (SimVariables.mwu.Value.Contains(StringLookup.elq(1164353498)))
                    {
                        System.Windows.Forms.MessageBox.Show(StringLookup.elq(1164360425), StringLookup.elq(1164360382));
                        return;
                    }
                    OptionsDialog optionsDialog = new OptionsDialog();
                    dialogOpen = true;
                    optionsDialog.ShowDialog();
                    dialogOpen = false;
                    return;
                }
                if (command == StringLookup.elq(1164346682))
                {
                    // The tank number is the only argument to ReportFuelTank. Tank 10 is handled
                    // here, while tanks 1 to 9 have their own branches further down.
                    ReportFuelTank(10);
                    return;
                }
                if (command == StringLookup.elq(1164346627))
                {
                    this.AnnounceGroundSpeed();
                    return;
                }
                if (command == StringLookup.elq(1164346696))
                {
                    rdv();
                    return;
                }
                if (command == StringLookup.elq(1164346717))
                {
                    rdu();
                    return;
                }
                if (command == StringLookup.elq(1164346644))
                {
                    rdp();
                    return;
                }
                if (command == StringLookup.elq(1164346769))
                {
                    // This mirrors the earlier runway branch but compares against a different
                    // window type name and sends a different message. Both branches create the
                    // same RunwaySelectWindow and bind its IcaoTextBox.
                    foreach (object window in System.Windows.Application.Current.Windows)
                    {
                        if (window.GetType().Name == StringLookup.elq(1164359832))
                        {
                            this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164359852), true, false, false);
                            return;
                        }
                    }
                    RunwaySelectWindow runwayLookup = new RunwaySelectWindow();
                    GetInstance().BindSetting(runwayLookup, runwayLookup.IcaoTextBox);
                    return;
                }
                if (command == StringLookup.elq(1164346807))
                {
                    this.AnnounceAltitudeLimit();
                    return;
                }
                if (command == StringLookup.elq(1164346665))
                {
                    rdk();
                    return;
                }
                if (command == StringLookup.elq(1164346786))
                {
                    zkg();
                    return;
                }
                if (command == StringLookup.elq(1164346575))
                {
                    foreach (object window in System.Windows.Application.Current.Windows)
                    {
                        if (window.GetType().Name == StringLookup.elq(1164359775))
                        {
                            this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164359793), true, false, false);
                            return;
                        }
                    }
                    // The gates window is bound in the same way, with its SearchBox as the second
                    // BindSetting argument.
                    AirportGatesWindow airportGates = new AirportGatesWindow();
                    GetInstance().BindSetting(airportGates, airportGates.SearchBox);
                    return;
                }
                if (command == StringLookup.elq(1164346590))
                {
                    rdq();
                    return;
                }
                if (command == StringLookup.elq(1164346609))
                {
                    // Same version gate: ReportClouds runs only when the FSUIPC major version is
                    // below 7.
                    if (FSUIPCConnection.FSUIPCVersion.Major >= 7)
                    {
                        this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164360294), true, false, false);
                        return;
                    }
                    ReportClouds();
                    return;
                }
                if (command == StringLookup.elq(1164346554))
                {
                    ReportFuelTank(1);
                    return;
                }
                if (command == StringLookup.elq(1164346444))
                {
                    ReportFuelTank(2);
                    return;
                }
                if (command == StringLookup.elq(1164346462))
                {
                    ReportFuelTank(3);
                    return;
                }
                if (command == StringLookup.elq(1164346480))
                {
                    ReportFuelTank(4);
                    return;
                }
                if (command == StringLookup.elq(1164346370))
                {
                    ReportFuelTank(5);
                    return;
                }
                if (command == StringLookup.elq(1164346388))
                {
                    ReportFuelTank(6);
                    return;
                }
                if (command == StringLookup.elq(1164346406))
                {
                    ReportFuelTank(7);
                    return;
                }
                if (command == StringLookup.elq(1164346424))
                {
                    ReportFuelTank(8);
                    return;
                }
                if (command == StringLookup.elq(1164347338))
                {
                    ReportFuelTank(9);
                    return;
                }
                if (command == StringLookup.elq(1164346518))
                {
                    red();
                    return;
                }
                if (command == StringLookup.elq(1164346536))
                {
                    ReportFuelTotals();
                    return;
                }
                if (command == StringLookup.elq(1164347388))
                {
                    ReportPayloadStations();
                    return;
                }
                if (command == StringLookup.elq(1164347356))
                {
                    rdx();
                    return;
                }
                if (command == StringLookup.elq(1164347372))
                {
                    new MessageDialog(StringLookup.elq(1164360553)).ShowDialog();
                    return;
                }
                // AnnounceLevel itself checks the number against mwm.Value. A number above that
                // count produces a message instead of a reading.
                if (command == StringLookup.elq(1164347324))
                {
                    this.AnnounceLevel(1);
                    return;
                }
                if (command == StringLookup.elq(1164347220))
                {
                    this.AnnounceLevel(2);
                    return;
                }
                if (command == StringLookup.elq(1164347244))
                {
                    this.AnnounceLevel(3);
                    return;
                }
                if (command == StringLookup.elq(1164347140))
                {
                    this.AnnounceLevel(4);
                    return;
                }
                if (command == StringLookup.elq(1164347276))
                {
                    rdh();
                    return;
                }
                if (command == StringLookup.elq(1164347300))
                {
                    this.AnnounceTransponderStatus();
                    return;
                }
                if (command == StringLookup.elq(1164347164))
                {
                    this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164360266), true, false, false);
                    // autoConnect is cleared after the message has been passed to rbg.
                    autoConnect = false;
                    return;
                }
                if (command == StringLookup.elq(1164347190))
                {
                    rdn();
                    return;
                }
                if (command == StringLookup.elq(1164347088))
                {
                    rbh(true);
                    return;
                }
                if (command == StringLookup.elq(1164347117))
                {
                    rcz();
                    return;
                }
                if (command == StringLookup.elq(1164346948))
                {
                    rdc();
                    return;
                }
                if (command == StringLookup.elq(1164347014))
                {
                    rdm();
                    return;
                }
                if (command == StringLookup.elq(1164347047))
                {
                    rdl();
                    return;
                }
                if (command == StringLookup.elq(1164360138))
                {
                    // Settings.Default.VatsimMode chooses between two actions. One opens a
                    // non-modal VatsimWindow, which returns at once and, having no open-window
                    // check, adds a new window on every call. The other is ReportAiTraffic.
                    if (Settings.Default.VatsimMode)
                    {
                        new VatsimWindow().Show();
                        return;
                    }
                    ReportAiTraffic();
                    return;
                }
                if (command == StringLookup.elq(1164346924))
                {
                    rdb();
                    return;
                }
                if (command == StringLookup.elq(1164346755))
                {
                    // Only server mode opens MonitorWindow, after checking by type that none is
                    // already open. In any other mode this branch throws NotImplementedException
                    // with a looked-up message, and nothing in OnHotkeyPressed catches it.
                    if (IsServerMode)
                    {
                        bool isOpen = false;
                        foreach (object window in System.Windows.Application.Current.Windows)
                        {
                            if (window is MonitorWindow)
                            {
                                isOpen = true;
                                break;
                            }
                        }
                        if (isOpen)
                        {
                            this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164359983), true, false, false);
                            return;
                        }
                        MonitorWindow monitorWindow = new MonitorWindow();
                        monitorWindow.Show();
                        return;
                    }
                    throw new NotImplementedException(StringLookup.elq(1164359892));
                }
                if (command == StringLookup.elq(1164346496))
                {
                    zkb();
                    return;
                }
                if (command == StringLookup.elq(1164346981))
                {
                    this.AnnounceLastMessage();
                    return;
                }
                if (command == StringLookup.elq(1164346888))
                {
                    rde();
                    return;
                }
                if (command == StringLookup.elq(1164360168))
                {
                    rda();
                    return;
                }
                // Any non-null name that matched none of the comparisons above, including an empty
                // string, ends up here.
                RunCommand(command);
            }
            return;
        }

        /// <summary>
        /// Every hotkey is marked handled and runs rej() before any dispatch. While zkd() is true,
        /// hotkeys are not executed. The hotkey that shares its name with the command that turns
        /// this on speaks a message and calls rbj(false). Any other hotkey speaks its resource
        /// string looked up by hotkey name.
        /// </summary>
        private void OnHotkeyPressed(object sender, HotkeyEventArgs e)
        {
            // Handled is set before anything else, so it stays set even if the dispatch below
            // throws.
            e.Handled = true;
            rej();
            if (zkd())
            {
                if (e.Name == StringLookup.elq(1164348081))
                {
                    this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164347974), true, false, false);
                    rbj(false);
                    return;
                }
                this.rbg(string.Empty, string.Empty, false, resources.GetString(e.Name), true, false, false);
                return;
            }
            // Exceptions thrown by HandleCommand, such as the NotImplementedException from the
            // monitor branch, propagate out of this event handler.
            this.HandleCommand(e.Name);
        }

        /// <summary>
        /// Registers each named key gesture as a global hotkey, and drops the hotkey of a name
        /// without one. The name is the command's name, which OnHotkeyPressed hands to
        /// HandleCommand when the keys are pressed. Keys that another program holds are told and
        /// left out.
        /// </summary>
        public void RegisterHotkeys(IEnumerable<KeyValuePair<string, KeyGesture>> hotkeys)
        {
            foreach (KeyValuePair<string, KeyGesture> hotkey in hotkeys)
            {
                // Remove runs for every entry first, so a name whose gesture is now null ends up
                // with no binding. If AddOrReplace then throws a Win32Exception, the old binding
                // for that name is already gone too. The loop continues with the next entry after
                // the notice.
                HotkeyManager.Current.Remove(hotkey.Key);
                try
                {
                    if (hotkey.Value != null)
                    {
                        HotkeyManager.Current.AddOrReplace(hotkey.Key, hotkey.Value, OnHotkeyPressed);
                    }
                }
                catch (Win32Exception ex)
                {
                    // Only Win32Exception is caught. Any other exception from HotkeyManager stops
                    // the loop and leaves the remaining entries unprocessed.
                    Dialogs.ShowNotice(ex.Message, false, false);
                }
            }
        }

        /// <summary>
        /// Returns a new CommandHost on every call; nothing is cached.
        /// </summary>
        public static CommandHost CreateCommandHost()
        {
            return new CommandHost();
        }

        /// <summary>
        /// The mrp value is sorted by exact cases: 0, exactly 4800, and 5620 or more. A value in
        /// between, such as 5000 or 4801, matches none of the branches and nothing is sent to rbg.
        /// The highest case joins a looked-up prefix with the result of Options.ynw().
        /// </summary>
        private void AnnounceAltitudeLimit()
        {
            uint value = SimVariables.mrp.Value;
            if (value == 0U)
            {
                this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164360227), true, false, false);
                return;
            }
            if (value == 4800U)
            {
                this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164360253), true, false, false);
                return;
            }
            if (value >= 5620U)
            {
                this.rbg(string.Empty, string.Empty, false,
                    $"{StringLookup.elq(1164361171)}{Options.ynw()}",
                    true, false, false);
            }
        }

        /// <summary>
        /// Flips Settings.Default.AutomaticAnnouncements and sends the message for its new state.
        /// The setting is changed in memory only; there is no Save call here.
        /// </summary>
        private void ToggleAutomaticAnnouncements()
        {
            if (Settings.Default.AutomaticAnnouncements)
            {
                Settings.Default.AutomaticAnnouncements = false;
                this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164361186), true, false, false);
            }
            else
            {
                Settings.Default.AutomaticAnnouncements = true;
                this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164361098), true, false, false);
            }
        }

        /// <summary>
        /// mrj is sorted into three non-overlapping ranges: 0, exactly 16383, and 1 to 16382. A
        /// value above 16383 matches none of them and nothing is spoken. Each branch speaks a label
        /// and a value with the third rbg argument true.
        /// </summary>
        private void AnnounceTransponderStatus()
        {
            string i = StringLookup.elq(1164366253);
            bool c = true;
            if (SimVariables.mrj.Value == 0U)
            {
                string newValue = StringLookup.elq(1164351302);
                this.rbg(i, newValue, c, string.Empty, true, false, false);
            }
            if (SimVariables.mrj.Value == 16383U)
            {
                string newValue2 = StringLookup.elq(1164351315);
                this.rbg(i, newValue2, c, string.Empty, true, false, false);
            }
            // The strict bounds exclude 0 and 16383, which the two branches above handle, so a
            // value such as 1200 lands only here. Each condition reads mrj.Value again instead of
            // using one stored value.
            if (SimVariables.mrj.Value > 0U && SimVariables.mrj.Value < 16383U)
            {
                string newValue3 = StringLookup.elq(1164361139);
                this.rbg(i, newValue3, c, string.Empty, true, false, false);
            }
        }

        /// <summary>
        /// The value source is picked by mode in fixed priority: server first, then client, then
        /// raw, and otherwise the simulator variable mrg. In the first three modes, muted replaces
        /// the value with a message, but in the simulator fallback the value is sent regardless of
        /// muted.
        /// </summary>
        private void AnnounceCurrentValue()
        {
            string i = StringLookup.elq(1164365421);
            if (IsServerMode)
            {
                if (muted)
                {
                    this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164361029), true, false, false);
                    return;
                }
                string newValue = SettingsService.frd().ToString();
                this.rbg(i, newValue, true, string.Empty, true, false, false);
                return;
            }
            else if (IsClientMode)
            {
                if (muted)
                {
                    this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164361029), true, false, false);
                    return;
                }
                string newValue3 = ControlRegistry.ytc().ToString();
                this.rbg(i, newValue3, true, string.Empty, true, false, false);
                return;
            }
            else if (raw)
            {
                if (muted)
                {
                    this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164361029), true, false, false);
                    return;
                }
                string newValue5 = ClientState.ykf().ToString();
                this.rbg(i, newValue5, true, string.Empty, true, false, false);
                return;
            }
            else
            {
                // mrg.Value is divided by 256 as a double before being formatted with a looked-up
                // format string. For example, 7680 gives 30 and 6500 gives 25.390625 before
                // formatting.
                string newValue6 = (SimVariables.mrg.Value / 256d).ToString(StringLookup.elq(1164367326));
                this.rbg(i, newValue6, true, string.Empty, true, false, false);
                return;
            }
        }

        /// <summary>
        /// Works like the announcements toggle: flips Settings.Default.OutputBraille, sends the
        /// message for the new state and does not save.
        /// </summary>
        private void ToggleBrailleOutput()
        {
            if (Settings.Default.OutputBraille)
            {
                Settings.Default.OutputBraille = false;
                this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164361050), true, false, false);
                return;
            }
            Settings.Default.OutputBraille = true;
            this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164361082), true, false, false);
        }

        private void AnnounceLevel(int number)
        {
            string percentText = null;
            string capacityText = null;
            // A number above mwm.Value gets a message containing that count and nothing else. For
            // example, with mwm at 2, AnnounceLevel(3) sends only the message. A number of 0 or
            // less, or above 4 when mwm allows it, passes this check but matches no branch, so
            // nothing is sent.
            if (number > SimVariables.mwm.Value)
            {
                string text = $"{StringLookup.elq(1164360987)}{SimVariables.mwm.Value}{StringLookup.elq(1164360999)}";
                this.rbg(string.Empty, string.Empty, false, text, true, false, false);
                return;
            }
            if (number == 1)
            {
                // The raw value is scaled against 16384 into a percentage; for example, 12288 /
                // 16384 * 100 gives 75 and 8192 gives 50. The four branches differ only in which
                // pair of SimVariables they read (mve–mvh with mvi–mvl) and in their leading
                // label. Both numbers are formatted with looked-up format strings.
                percentText = (SimVariables.mve.Value / 16384d * 100d).ToString(StringLookup.elq(1164345855));
                double capacity = SimVariables.mvi.Value;
                capacityText = capacity.ToString(StringLookup.elq(1164350912));
                string text1 = $"{StringLookup.elq(1164361016)}{percentText}{StringLookup.elq(1164368635)}{capacityText}{StringLookup.elq(1164368522)}";
                this.rbg(string.Empty, string.Empty, false, text1, true, false, false);
            }
            if (number == 2)
            {
                percentText = (SimVariables.mvf.Value / 16384d * 100d).ToString(StringLookup.elq(1164345855));
                double capacity = SimVariables.mvj.Value;
                capacityText = capacity.ToString(StringLookup.elq(1164350912));
                string text2 = $"{StringLookup.elq(1164360907)}{percentText}{StringLookup.elq(1164368635)}{capacityText}{StringLookup.elq(1164368522)}";
                this.rbg(string.Empty, string.Empty, false, text2, true, false, false);
            }
            if (number == 3)
            {
                percentText = (SimVariables.mvg.Value / 16384d * 100d).ToString(StringLookup.elq(1164345855));
                double capacity = SimVariables.mvk.Value;
                capacityText = capacity.ToString(StringLookup.elq(1164350912));
                string text3 = $"{StringLookup.elq(1164360922)}{percentText}{StringLookup.elq(1164368635)}{capacityText}{StringLookup.elq(1164368522)}";
                this.rbg(string.Empty, string.Empty, false, text3, true, false, false);
            }
            if (number == 4)
            {
                percentText = (SimVariables.mvh.Value / 16384d * 100d).ToString(StringLookup.elq(1164345855));
                double capacity = SimVariables.mvl.Value;
                capacityText = capacity.ToString(StringLookup.elq(1164350912));
                string text4 = $"{StringLookup.elq(1164360941)}{percentText}{StringLookup.elq(1164368635)}{capacityText}{StringLookup.elq(1164368522)}";
                this.rbg(string.Empty, string.Empty, false, text4, true, false, false);
            }
        }

        private void AnnounceGroundSpeed()
        {
            string c = StringLookup.elq(1164368906);
            // GroundSpeed is turned into text with its default ToString, with no format string,
            // unlike the level and current-value readings.
            string mainText = this.GroundSpeed.ToString();
            this.rbg(c, mainText, true, string.Empty, true, false, false);
        }

        private void AnnounceLastMessage()
        {
            // Only null selects the fallback message. An empty lastMessage is not null and is
            // passed to rbg as it is.
            if (this.lastMessage != null)
            {
                this.rbg(string.Empty, string.Empty, false, this.lastMessage, true, false, false);
            }
            else
            {
                this.rbg(string.Empty, string.Empty, false, StringLookup.elq(1164360956), true, false, false);
            }
        }
    }
}
