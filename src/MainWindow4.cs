/*
 * Runs the application's main window: one content area whose screen the menu handlers swap, and
 * menus that grow and shrink with the login state, the FSUIPC connection and the selected
 * aircraft. On load it applies stored settings, may connect at startup, subscribes OnPageChanged
 * and starts two dispatcher timers. The 300 ms timer shows the aircraft submenu only while an
 * FSUIPC connection is open and clears the aircraft otherwise. The 50 ms timer shows the pop-out
 * entry only while a screen is hosted. When the aircraft changes, OnPageChanged rebuilds the
 * aircraft menu and subscribes to that aircraft's connection and error events, which switch the
 * connection entry and the title and report errors.
 */
using FSUIPC;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using obvanex.Properties;

namespace App.Views
{
	public sealed partial class MainWindow4 : Window
	{
		/// <summary>
		/// Created once by the static constructor with the Ctrl+F4 gesture.
		/// </summary>
		public static readonly RoutedUICommand ContextMenuCommand;

		private readonly NLog.Logger logger;

		/// <summary>
		/// Created in Window_Loaded, so it stays null until the window has loaded.
		/// </summary>
		private DispatcherTimer connectionTimer;

		/// <summary>
		/// Shared instance from SessionManager.GetInstance; its login state decides whether
		/// trafficMenuItem and airlinerItem are shown.
		/// </summary>
		private SessionManager session;

		/// <summary>
		/// Stays null until OnPageChanged first builds it for a non-null aircraft, and it is
		/// replaced by a new menu on each later aircraft change.
		/// </summary>
		private MenuItem aircraftMenu;

		/// <summary>
		/// Built once in BuildMenus and placed under the simulator menu only while an aircraft is
		/// set.
		/// </summary>
		private MenuItem connectionMenu;

		private MenuItem disconnectedItem;

		/// <summary>
		/// OnConnectionStateChanged adds either this item or disconnectedItem to connectionMenu and
		/// removes the other, according to the state the aircraft reports.
		/// </summary>
		private MenuItem connectedItem;

		/// <summary>
		/// Lives outside the markup, and PanelTimer_Tick moves it into and out of the window menu.
		/// </summary>
		private MenuItem popOutMenuItem;

		public MainWindow4()
		{
			logger = LogManager.GetCurrentClassLogger();
			session = SessionManager.GetInstance();
			popOutMenuItem = new MenuItem { Header = StringLookup.elq(1164332293) };
			// InitializeComponent creates the markup's menu items, such as homeMenuItem and
			// checkUpdatesMenuItem, so it must run before BuildMenus and AttachMenuHandlers attach
			// handlers to them.
			InitializeComponent();
			BuildMenus();
			AttachMenuHandlers();
		}

		static MainWindow4()
		{
			string text = StringLookup.elq(1164332312);
			// The same looked-up string serves as both the command's text and its name.
			string name = StringLookup.elq(1164332312);
			InputGestureCollection gestures = new InputGestureCollection();
			gestures.Add(new KeyGesture(Key.F4, ModifierKeys.Control));
			ContextMenuCommand = new RoutedUICommand(text, name, typeof(MainWindow4), gestures);
		}

		private async void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// The traffic entry is kept only for a logged-in session. Insert at index 4 needs the
			// tools menu to already hold at least four items, or it throws
			// ArgumentOutOfRangeException.
			if (!session.IsLoggedIn())
			{
				if (toolsMenu.Items.Contains(trafficMenuItem))
				{
					toolsMenu.Items.Remove(trafficMenuItem);
				}
			}
			else if (!toolsMenu.Items.Contains(trafficMenuItem))
			{
				toolsMenu.Items.Insert(4, trafficMenuItem);
			}
			// Although the method is marked async it contains no await, so every step below runs
			// on the UI thread in this order, starting after the bootstrapper has run and been
			// disposed.
			using (SimBootstrapper bootstrapper = new SimBootstrapper())
			{
				bootstrapper.Run();
			}
			// Runs only while SettingsRequiresUpgrade is true: the settings groups are upgraded
			// and the flag is cleared and saved, so later loads skip this block. VatsimMode is
			// also reset to false at that point.
			if (Settings.Default.SettingsRequiresUpgrade)
			{
				Settings.Default.Upgrade();
				pmdg737_offsets.Default.Upgrade();
				pmdg747_offsets.Default.Upgrade();
				Weather.Default.Upgrade();
				NavlogColumns.Default.Upgrade();
				Settings.Default.SettingsRequiresUpgrade = false;
				Settings.Default.VatsimMode = false;
				Settings.Default.Save();
				pmdg737_offsets.Default.Save();
				pmdg747_offsets.Default.Save();
				Weather.Default.Save();
			}
			// With AutoConnect on, the manual start and auto-connect entries are disabled before
			// ConnectOnStartup is called.
			if (Settings.Default.AutoConnect)
			{
				startSimMenuItem.IsEnabled = false;
				autoConnectMenuItem.IsEnabled = false;
				ConnectionActions.ConnectOnStartup();
			}
			Dialogs.Initialize();
			// The airport labels are loaded before they are initialized.
			AirportLabels.Load();
			AirportLabels.Initialize();
			ServiceLocator.SubscribePageChanged(OnPageChanged);
			// panelTimer is only a local, but the timer keeps ticking after the method returns,
			// because a started DispatcherTimer is held by its dispatcher.
			DispatcherTimer panelTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(50) };
			panelTimer.Tick += PanelTimer_Tick;
			panelTimer.Start();
			ShowHomeScreen();
			connectionTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(300) };
			connectionTimer.Tick += ConnectionTimer_Tick;
			connectionTimer.Start();
		}

		/// <summary>
		/// Creates connectionMenu empty and creates the connected and disconnected items without
		/// placing them; OnPageChanged and OnConnectionStateChanged put the items into the menu
		/// later.
		/// </summary>
		public void BuildMenus()
		{
			connectionMenu = new MenuItem { Header = StringLookup.elq(1164332339) };
			connectedItem = new MenuItem { Header = StringLookup.elq(1164332231) };
			connectedItem.Click += ConnectedItem_Click;
			disconnectedItem = new MenuItem { Header = StringLookup.elq(1164332244) };
			disconnectedItem.Click += DisconnectedItem_Click;
			homeMenuItem.Click += HomeMenuItem_Click;
		}

		private void AttachMenuHandlers()
		{
			checkUpdatesMenuItem.Click += CheckUpdatesMenuItem_Click;
			manualMenuItem.Click += ManualMenuItem_Click;
			homeSectionMenuItem.Click += HomeSectionMenuItem_Click;
			popOutMenuItem.Click += PopOutMenuItem_Click;
		}

		private void ShowHomeScreen()
		{
			// Compares the HomeScreen setting with five looked-up strings in turn. A value that
			// matches none leaves the content as the markup set it. The last match sets null,
			// which shows no screen, and PanelTimer_Tick then drops the pop-out entry.
			string homeScreen = Settings.Default.HomeScreen;
			if (homeScreen == StringLookup.elq(1164332100))
			{
				contentHost.Content = new AirportDatabaseView();
			}
			else if (homeScreen == StringLookup.elq(1164332124))
			{
				contentHost.Content = new AircraftPanelType02();
			}
			else if (homeScreen == StringLookup.elq(1164332148))
			{
				contentHost.Content = new DiagnosticsView();
			}
			else if (homeScreen == StringLookup.elq(1164332046))
			{
				contentHost.Content = new AircraftSettingsView();
			}
			else if (homeScreen == StringLookup.elq(1164332063))
			{
				contentHost.Content = null;
			}
		}

		private async void Window_Closing(object sender, CancelEventArgs e)
		{
			// The prompt that ends the external process applies only while the airport database
			// view is hosted. In that case the method returns after this block, so the second
			// prompt below is never reached.
			if (contentHost.Content is AirportDatabaseView)
			{
				try
				{
					Process process = AirportLabels.GetProcess();
					if (process != null && !process.HasExited)
					{
						// Cancel is set before the first await, since the window reads it once the
						// handler yields there; the close is then carried out by Shutdown instead.
						e.Cancel = true;
						// ConfirmExit runs on a thread pool thread through Task.Run, and the await
						// resumes on the UI thread.
						MessageBoxResult result = await Task.Run<MessageBoxResult>(ConfirmExit);
						if (result == MessageBoxResult.Yes)
						{
							// Killing and waiting run off the UI thread, and Shutdown follows only
							// once the process has exited.
							await Task.Run(StopSimulator);
							e.Cancel = false;
							Application.Current.Shutdown();
						}
						else
						{
							e.Cancel = true;
						}
					}
				}
				catch (InvalidOperationException)
				{
					// Reached when checking or ending the process throws
					// InvalidOperationException, as Kill does if the process ended after the
					// HasExited check; the application then shuts down without asking again.
					Application.Current.Shutdown();
				}
				return;
			}
			// A false result lets the close go ahead without a prompt. On OK, ToList fixes the
			// list of PanelHostWindow instances before any of them is closed.
			if (DataGridHelper.ShouldConfirmExit())
			{
				if (MessageBox.Show(StringLookup.elq(1164332527), StringLookup.elq(1164332451), MessageBoxButton.OKCancel) == MessageBoxResult.OK)
				{
					foreach (PanelHostWindow window in Application.Current.Windows.OfType<PanelHostWindow>().ToList())
					{
						window.Close();
					}
					Application.Current.Shutdown();
				}
				else
				{
					e.Cancel = true;
				}
			}
		}

		private void StartSimMenuItem_Click(object sender, RoutedEventArgs e)
		{
			ConnectionActions.StartSimulator();
		}

		private void AutoConnectMenuItem_Click(object sender, RoutedEventArgs e)
		{
			ConnectionActions.AutoConnect();
		}

		private void DefaultScreenMenuItem_Click(object sender, RoutedEventArgs e)
		{
			DataGridHelper.OpenLink(StringLookup.elq(1164332075));
		}

		private void FlightPlanMenuItem_Click(object sender, RoutedEventArgs e)
		{
			DataGridHelper.OpenLink(StringLookup.elq(1164333015));
		}

		private void TrafficMenuItem_Click(object sender, RoutedEventArgs e)
		{
			DataGridHelper.OpenLink(StringLookup.elq(1164332932));
		}

		private void MapMenuItem_Click(object sender, RoutedEventArgs e)
		{
			DataGridHelper.OpenLink(StringLookup.elq(1164332989));
		}

		private void AirlinerItem_Click(object sender, RoutedEventArgs e)
		{
			// Each click creates a fresh model instead of reusing the current aircraft.
			ServiceLocator.SetAircraft(new ActivationModel());
		}

		private void PmdgItem_Click(object sender, RoutedEventArgs e)
		{
			ServiceLocator.SetAircraft(new PanelViewModel());
		}

		private void DashboardMenuItem_Click(object sender, RoutedEventArgs e)
		{
			// Clearing first lets the old screen leave the host before the new one is constructed.
			// Handlers without this step construct the new screen while the old one is still
			// hosted.
			contentHost.Content = null;
			contentHost.Content = new RunwayView();
		}

		private void LogbookMenuItem_Click(object sender, RoutedEventArgs e)
		{
			contentHost.Content = new GateListControl();
		}

		private void ShowFlightData(object sender, RoutedEventArgs e)
		{
			contentHost.Content = null;
			contentHost.Content = new FlightDataPanel();
		}

		private void ShowSettingsTabs(object sender, RoutedEventArgs e)
		{
			contentHost.Content = null;
			contentHost.Content = new SettingsTabsPage();
		}

		private void ShowSortableGrid(object sender, RoutedEventArgs e)
		{
			contentHost.Content = new SortableGridView();
		}

		private void ShowValues(object sender, RoutedEventArgs e)
		{
			contentHost.Content = new ValuesPanel();
		}

		private void OnPageChanged(object sender, PageChangedArgs e)
		{
			// With no aircraft, the aircraft menu and the connection menu are taken out. The early
			// return only skips the rest of the method.
			if (e.GetAircraft() == null)
			{
				if (mainMenu.Items.Contains(aircraftMenu))
				{
					mainMenu.Items.Remove(aircraftMenu);
				}
				if (simulatorMenu.Items.Contains(connectionMenu))
				{
					simulatorMenu.Items.Remove(connectionMenu);
					return;
				}
			}
			else
			{
				// Each entry holds a header, a click handler and a submenu list of header/handler
				// pairs. The four common entries go to DataGridHelper.BuildMenu for every aircraft
				// type.
				List<(string, RoutedEventHandler, List<(string, RoutedEventHandler)>)> commonItems = new List<(string, RoutedEventHandler, List<(string, RoutedEventHandler)>)>
				{
					(StringLookup.elq(1164373633), new RoutedEventHandler(ShowFlightData), new List<(string, RoutedEventHandler)>()),
					(StringLookup.elq(1164332176), new RoutedEventHandler(ShowSettingsTabs), new List<(string, RoutedEventHandler)>()),
					(StringLookup.elq(1164332194), new RoutedEventHandler(ShowValues), new List<(string, RoutedEventHandler)>()),
					(StringLookup.elq(1164332902), new RoutedEventHandler(ShowSortableGrid), new List<(string, RoutedEventHandler)>())
				};
				List<(string, RoutedEventHandler, List<(string, RoutedEventHandler)>)> aircraftItems = new List<(string, RoutedEventHandler, List<(string, RoutedEventHandler)>)>();
				// A PanelViewModel gets seven entries, the last a CDU submenu of three screens. An
				// ActivationModel gets two, the last a two-screen CDU submenu. Any other type gets
				// an empty list, so its menu comes from the common entries alone.
				if (e.GetAircraft() is PanelViewModel)
				{
					aircraftItems = new List<(string, RoutedEventHandler, List<(string, RoutedEventHandler)>)>
					{
						(StringLookup.elq(1164332917), new RoutedEventHandler(ShowSearchPage), new List<(string, RoutedEventHandler)>()),
						(StringLookup.elq(1164332806), new RoutedEventHandler(ShowModeSelector), new List<(string, RoutedEventHandler)>()),
						(StringLookup.elq(1164332821), new RoutedEventHandler(ShowWeightDisplay), new List<(string, RoutedEventHandler)>()),
						(StringLookup.elq(1164332833), new RoutedEventHandler(Show777Mcp), new List<(string, RoutedEventHandler)>()),
						(StringLookup.elq(1164332845), new RoutedEventHandler(ShowControlPanel), new List<(string, RoutedEventHandler)>()),
						(StringLookup.elq(1164332862), new RoutedEventHandler(ShowTreeNavigation), new List<(string, RoutedEventHandler)>()),
						(StringLookup.elq(1164332748), new RoutedEventHandler(CduMenu_Click), new List<(string, RoutedEventHandler)>
						{
							(StringLookup.elq(1164332761), new RoutedEventHandler(ShowCduPanel)),
							(StringLookup.elq(1164332773), new RoutedEventHandler(ShowCduKeyboard2)),
							(StringLookup.elq(1164332784), new RoutedEventHandler(ShowCduKeyboardPanel))
						})
					};
				}
				if (e.GetAircraft() is ActivationModel)
				{
					aircraftItems = new List<(string, RoutedEventHandler, List<(string, RoutedEventHandler)>)>
					{
						(StringLookup.elq(1164332798), new RoutedEventHandler(Show737Mcp), new List<(string, RoutedEventHandler)>()),
						(StringLookup.elq(1164332748), new RoutedEventHandler(Cdu737Menu_Click), new List<(string, RoutedEventHandler)>
						{
							(StringLookup.elq(1164332761), new RoutedEventHandler(ShowCduScratchpad)),
							(StringLookup.elq(1164332773), new RoutedEventHandler(ShowCduKeyboard))
						})
					};
				}
				// The menu built for the previous aircraft makes way for this one's.
				if (mainMenu.Items.Contains(aircraftMenu))
				{
					mainMenu.Items.Remove(aircraftMenu);
				}
				aircraftMenu = DataGridHelper.BuildMenu(commonItems, aircraftItems);
				if (!mainMenu.Items.Contains(aircraftMenu))
				{
					// Index 1 puts the aircraft menu right after the first item of the main menu.
					mainMenu.Items.Insert(1, aircraftMenu);
				}
				if (!simulatorMenu.Items.Contains(connectionMenu))
				{
					// ConnectionTimer_Tick inserts aircraftSubmenu at this same index 1, so
					// whichever of the two is inserted later sits above the other.
					simulatorMenu.Items.Insert(1, connectionMenu);
					// A menu removed with the last aircraft still holds its item.
					if (!connectionMenu.Items.Contains(connectedItem))
					{
						connectionMenu.Items.Add(connectedItem);
					}
				}
				// From here on, this aircraft's connection changes update the title and connection
				// entries, and its errors reach ReportError.
				e.GetAircraft().ConnectionStateChanged += OnConnectionStateChanged;
				e.GetAircraft().ErrorOccurred += OnError;
			}
		}

		private void ConnectionTimer_Tick(object sender, EventArgs e)
		{
			// With the connection open, the airliner entry appears only for a logged-in session,
			// and the aircraft submenu is inserted at index 1 if it is missing. With the
			// connection closed, the submenu is removed and SetAircraft(null) is called again on
			// every tick until the connection opens.
			if (FSUIPCConnection.IsOpen)
			{
				if (!session.IsLoggedIn())
				{
					if (aircraftSubmenu.Items.Contains(airlinerItem))
					{
						aircraftSubmenu.Items.Remove(airlinerItem);
					}
				}
				else if (!aircraftSubmenu.Items.Contains(airlinerItem))
				{
					aircraftSubmenu.Items.Insert(0, airlinerItem);
				}
				if (!simulatorMenu.Items.Contains(aircraftSubmenu))
				{
					simulatorMenu.Items.Insert(1, aircraftSubmenu);
					return;
				}
			}
			else
			{
				if (simulatorMenu.Items.Contains(aircraftSubmenu))
				{
					simulatorMenu.Items.Remove(aircraftSubmenu);
				}
				ServiceLocator.SetAircraft(null);
			}
		}

		private void OnConnectionStateChanged(object sender, ConnectionStateArgs e)
		{
			if (e.IsConnected())
			{
				// The title and the visible entry both follow the connection state the aircraft
				// reports. PanelTimer_Tick also overwrites the title every 50 ms while no screen
				// is hosted.
				Title = StringLookup.elq(1164352829);
				if (!connectionMenu.Items.Contains(connectedItem))
				{
					connectionMenu.Items.Add(connectedItem);
				}
				if (connectionMenu.Items.Contains(disconnectedItem))
				{
					connectionMenu.Items.Remove(disconnectedItem);
					return;
				}
			}
			else
			{
				Title = StringLookup.elq(1164332683);
				if (!connectionMenu.Items.Contains(disconnectedItem))
				{
					connectionMenu.Items.Add(disconnectedItem);
				}
				if (connectionMenu.Items.Contains(connectedItem))
				{
					connectionMenu.Items.Remove(connectedItem);
				}
			}
		}

		private void OnError(object sender, ErrorArgs e)
		{
			// Dispatcher.Invoke runs ReportError on the UI thread whichever thread raises the
			// event, and it blocks that thread until ReportError returns.
			Dispatcher.Invoke(() => ReportError(e));
		}

		private void UpdateMenuItem_Click(object sender, RoutedEventArgs e)
		{
			DataGridHelper.OpenPath(GridSortOptions.GetDirectory());
		}

		private void NavlogMenuItem_Click(object sender, RoutedEventArgs e)
		{
			contentHost.Content = new ListEditorView();
		}

		private void ChecklistMenuItem_Click(object sender, RoutedEventArgs e)
		{
			contentHost.Content = new ShortcutEditor();
		}

		private void AboutMenuItem_Click(object sender, RoutedEventArgs e)
		{
			DataGridHelper.OpenLink(StringLookup.elq(1164332734));
		}

		private void SettingsMenuItem_Click(object sender, RoutedEventArgs e)
		{
			contentHost.Content = new LoginView();
		}

		private void CopyLogMenuItem_Click(object sender, RoutedEventArgs e)
		{
			string error;
			// On failure the text from the out parameter is appended to the looked-up message.
			if (DataGridHelper.CopyLog(out error))
			{
				MessageBox.Show(StringLookup.elq(1164332660));
				return;
			}
			MessageBox.Show(StringLookup.elq(1164332559) + error);
		}

		private void SendLogMenuItem_Click(object sender, RoutedEventArgs e)
		{
			string error;
			if (DataGridHelper.SendLog(out error))
			{
				MessageBox.Show(StringLookup.elq(1164332590));
				return;
			}
			MessageBox.Show(StringLookup.elq(1164329428) + error);
		}

		private void OpenFolderMenuItem_Click(object sender, RoutedEventArgs e)
		{
			// The folder opened lies under the user's local application data directory.
			DataGridHelper.OpenPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), StringLookup.elq(1164329463)));
		}

		private void ContextMenuCommand_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			// Clears the hosted screen and shows a notice; when nothing is hosted it shows a
			// different notice instead.
			if (contentHost.Content != null)
			{
				contentHost.Content = null;
				Dialogs.ShowNotice(StringLookup.elq(1164329345), false, false);
				return;
			}
			Dialogs.ShowNotice(StringLookup.elq(1164329362), false, false);
		}

		private void OpenDocsMenuItem_Click(object sender, RoutedEventArgs e)
		{
			if (File.Exists(StringLookup.elq(1164329392)))
			{
				// UseShellExecute opens the file with the program the system has associated with
				// it.
				Process.Start(new ProcessStartInfo(StringLookup.elq(1164329392)) { UseShellExecute = true });
				return;
			}
			MessageBox.Show(StringLookup.elq(1164329284), StringLookup.elq(1164329266), MessageBoxButton.OK, MessageBoxImage.Error);
		}

		private void PanelTimer_Tick(object sender, EventArgs e)
		{
			// On each tick with no screen hosted, the pop-out entry is removed and the title
			// reset. Insert at index 2 needs the window menu to hold at least two items.
			if (contentHost.Content == null)
			{
				if (windowMenu.Items.Contains(popOutMenuItem))
				{
					windowMenu.Items.Remove(popOutMenuItem);
				}
				Title = StringLookup.elq(1164352829);
				return;
			}
			if (!windowMenu.Items.Contains(popOutMenuItem))
			{
				windowMenu.Items.Insert(2, popOutMenuItem);
			}
		}

		private void HomeMenuItem_Click(object sender, RoutedEventArgs e)
		{
			contentHost.Content = null;
			contentHost.Content = new AircraftPanelType02();
		}

		private void CheckUpdatesMenuItem_Click(object sender, RoutedEventArgs e)
		{
			contentHost.Content = null;
			contentHost.Content = new DiagnosticsView();
		}

		private void ManualMenuItem_Click(object sender, RoutedEventArgs e)
		{
			contentHost.Content = null;
			contentHost.Content = new AircraftSettingsView();
		}

		private void HomeSectionMenuItem_Click(object sender, RoutedEventArgs e)
		{
			contentHost.Content = null;
			contentHost.Content = new AirportDatabaseView();
		}

		private void PopOutMenuItem_Click(object sender, RoutedEventArgs e)
		{
			// The as cast passes null when the hosted content is not a UserControl. The host is
			// then cleared, because a WPF element can have only one parent.
			PanelHostWindow hostWindow = new PanelHostWindow(contentHost.Content as UserControl);
			contentHost.Content = null;
			hostWindow.Show();
		}

		private void ShowSearchPage(object sender, RoutedEventArgs e)
		{
			contentHost.Content = new SearchPage();
		}

		private void ShowModeSelector(object sender, RoutedEventArgs e)
		{
			contentHost.Content = new ModeSelectorPanel();
		}

		private void ShowWeightDisplay(object sender, RoutedEventArgs e)
		{
			contentHost.Content = new WeightDisplayPanel();
		}

		private void Show777Mcp(object sender, RoutedEventArgs e)
		{
			contentHost.Content = new obvanex.UI.Airplanes.PMDG777.MCPUserControl();
		}

		private void ShowControlPanel(object sender, RoutedEventArgs e)
		{
			contentHost.Content = new ControlPanel();
		}

		private void ShowTreeNavigation(object sender, RoutedEventArgs e)
		{
			contentHost.Content = new TreeNavigationView();
		}

		private void ShowCduPanel(object sender, RoutedEventArgs e)
		{
			contentHost.Content = new CduPanel();
		}

		private void ShowCduKeyboard2(object sender, RoutedEventArgs e)
		{
			contentHost.Content = new CduKeyboardControl2();
		}

		private void ShowCduKeyboardPanel(object sender, RoutedEventArgs e)
		{
			contentHost.Content = new CduKeyboardPanel();
		}

		private void Show737Mcp(object sender, RoutedEventArgs e)
		{
			contentHost.Content = new obvanex.UI.Airplanes.PMDG737.MCPUserControl();
		}

		private void ShowCduScratchpad(object sender, RoutedEventArgs e)
		{
			contentHost.Content = new CduScratchpadControl();
		}

		private void ShowCduKeyboard(object sender, RoutedEventArgs e)
		{
			contentHost.Content = new CduKeyboardControl();
		}

		private void UpdateCheckMenuItem_Click(object sender, RoutedEventArgs e)
		{
			// Shares the diagnostics screen with CheckUpdatesMenuItem_Click.
			CheckUpdatesMenuItem_Click(sender, e);
		}

		/// <summary>
		/// The entry shown while connected: it closes the connection.
		/// </summary>
		private void ConnectedItem_Click(object sender, RoutedEventArgs e)
		{
			FSUIPCConnection.Close();
		}

		/// <summary>
		/// The entry shown while disconnected: it connects again.
		/// </summary>
		private void DisconnectedItem_Click(object sender, RoutedEventArgs e)
		{
			ConnectionActions.StartSimulator();
		}

		/// <summary>
		/// Reads the screens of the aircraft's CDUs again as their submenu opens, so that each
		/// screen opens on what the CDU shows now.
		/// </summary>
		private void CduMenu_Click(object sender, RoutedEventArgs e)
		{
			// The aircraft type is checked again at click time, so the click does nothing if the
			// current aircraft is no longer a PanelViewModel.
			if (ServiceLocator.GetAircraftData() is PanelViewModel aircraft)
			{
				aircraft.yus().Display.RefreshData();
				aircraft.yut().Display.RefreshData();
				aircraft.yuu().Display.RefreshData();
			}
		}

		/// <summary>
		/// Does the same for an ActivationModel's two CDUs, refreshing each display before its
		/// screen is chosen.
		/// </summary>
		private void Cdu737Menu_Click(object sender, RoutedEventArgs e)
		{
			if (ServiceLocator.GetAircraftData() is ActivationModel aircraft)
			{
				aircraft.GetCdu().Display.RefreshData();
				aircraft.yks().Display.RefreshData();
			}
		}

		/// <summary>
		/// Logs an error of the aircraft and tells the user.
		/// </summary>
		private void ReportError(ErrorArgs e)
		{
			// The log keeps the whole exception, while the notice shows only its Message.
			logger.Error(e.Error);
			Dialogs.ShowNotice(e.Error.Message, true, false);
		}

		private MessageBoxResult ConfirmExit()
		{
			// Uses the same texts as the OKCancel prompt in Window_Closing but offers Yes and No.
			// Called through Task.Run, it shows its box from a thread pool thread.
			return MessageBox.Show(StringLookup.elq(1164332527), StringLookup.elq(1164332451), MessageBoxButton.YesNo);
		}

		/// <summary>
		/// Ends the airport database's process that keeps the program from closing.
		/// </summary>
		private void StopSimulator()
		{
			// WaitForExit blocks the calling thread until the process has ended. An exception here
			// reaches the awaiting Window_Closing through the Task.
			Process process = AirportLabels.GetProcess();
			process.Kill();
			process.WaitForExit();
		}
	}
}
