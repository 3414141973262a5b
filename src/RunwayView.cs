/*
 * Looks up an airport by ICAO code and lists its runways in a data grid. From the grid, the user
 * can move the aircraft to a runway, store it as the destination, or read its ILS details. Key and
 * selection handlers start a Begin method with Task.Run, and each Begin method only posts the real
 * work back to the Dispatcher, so grid and FSUIPC access happen on the UI thread. SearchAirport
 * fills the shared runways collection and records searchedAirport; the later actions re-fetch the
 * selected runway from that airport by ID. Sort and column order are saved after each keyboard
 * change and restored on load and on collection reset.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows;
using System.Linq;
using System.Windows.Input;
using System.Windows.Automation;
using System.Windows.Threading;

namespace App.Views;

public sealed partial class RunwayView : UserControl
{
    /// <summary>
    /// Created in the static constructor with F6 as its key gesture; FocusGrid_CanExecute only
    /// enables it once the grid has rows.
    /// </summary>
    public static readonly RoutedUICommand FocusGridCommand;
    /// <summary>
    /// The grid's items source, refilled in place on each search; its Clear raises a Reset that
    /// re-applies the saved layout.
    /// </summary>
    private ObservableCollection<FSUIPC.FsRunway> runways = new ObservableCollection<FSUIPC.FsRunway>();
    /// <summary>
    /// Rebuilt on every successful search, and attached to the grid only when it gained at least
    /// one item.
    /// </summary>
    private ContextMenu runwayMenu = new ContextMenu();
    private AircraftData aircraftData = ServiceLocator.GetAircraftData();
    /// <summary>
    /// The airport from the last successful search; it stays null until then, and MoveToRunway,
    /// SetDestination and ShowIlsInfo return early while it is null.
    /// </summary>
    private FSUIPC.FsAirport searchedAirport;

    static RunwayView()
    {
        FocusGridCommand = new RoutedUICommand(StringLookup.elq(1164198484), StringLookup.elq(1164198484), typeof(RunwayView), new InputGestureCollection { (new KeyGesture(Key.F6)) });
    }

    public RunwayView()
    {
        InitializeComponent();
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // ContextIdle priority runs InitializeView after higher-priority pending work such as
        // layout and rendering, so the controls exist when focus and layout are set.
        base.Dispatcher.InvokeAsync(InitializeView, DispatcherPriority.ContextIdle);
    }

    private async void AirportIcaoBox_KeyDown(object sender, KeyEventArgs e)
    {
        // Only Enter starts a search; the work is re-posted to the Dispatcher, so it runs after
        // this key event has finished.
        if (e.Key == Key.Enter)
        {
            await Task.Run(BeginSearchAirport);
        }
    }

    private async void RunwayGrid_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        // Every shortcut below needs a current column, so no key is handled until a cell has been
        // entered.
        DataGrid dg = sender as DataGrid;
        if (dg != null && dg.CurrentColumn != null)
        {
            DataGridColumn column = dg.CurrentColumn;
            int columnIndex = dg.Columns.IndexOf(column);

            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                await Task.Run(BeginMoveToRunway);
            }
            else if (e.Key == Key.D && Keyboard.Modifiers == ModifierKeys.Control)
            {
                e.Handled = true;
                await Task.Run(BeginSetDestination);
            }
            else if (e.Key == Key.A)
            {
                e.Handled = true;
                DataGridHelper.SortByColumn(dg, column, ListSortDirection.Ascending);
                Dialogs.ShowNotice($"{column.Header} sorted ascending.", true, false);
                DataGridHelper.SaveLayout(dg, GridSortOptions.Load());
            }
            else if (e.Key == Key.D)
            {
                e.Handled = true;
                DataGridHelper.SortByColumn(dg, column, ListSortDirection.Descending);
                Dialogs.ShowNotice($"{column.Header} sorted descending.", true, false);
                DataGridHelper.SaveLayout(dg, GridSortOptions.Load());
            }
            else if (e.Key == Key.L && columnIndex > 0)
            {
                // L moves the column one place left and announces its new 1-based position: for
                // example, columnIndex 2 moves to index 1, which is position 2. L and R leave
                // Handled unset.
                DataGridHelper.MoveColumn(dg, column, (columnIndex - 1));
                Dialogs.ShowNotice($"{column.Header} moved to position {columnIndex}", true, false);
                DataGridHelper.SaveLayout(dg, GridSortOptions.Load());
            }
            else if (e.Key == Key.R && columnIndex < dg.Columns.Count - 1)
            {
                // R moves one place right unless the column is already last: columnIndex 1 moves
                // to index 2, announced as position 3 (columnIndex + 2).
                DataGridHelper.MoveColumn(dg, column, (columnIndex + 1));
                Dialogs.ShowNotice($"{column.Header} moved to position {columnIndex + 2}", true, false);
                DataGridHelper.SaveLayout(dg, GridSortOptions.Load());
            }
            else if (e.Key == Key.Tab && e.OriginalSource is DataGridCell)
            {
                // Tab from inside a cell jumps back to the ICAO box instead of moving between
                // cells.
                e.Handled = true;
                AirportIcaoBox.Focus();
            }
        }
    }

    private bool HasDestination()
    {
        // A destination counts only when both saved setting strings are non-empty and
        // ServiceLocator holds both an airport and a runway.
        return !String.IsNullOrEmpty(obvanex.Properties.Settings.Default.DestinationAirport) && ServiceLocator.Destination() != null && !String.IsNullOrEmpty(obvanex.Properties.Settings.Default.DestinationRunway) && ServiceLocator.DestinationRunway() != null;
    }

    private void AddTwoWayRunwayItem(FSUIPC.FsAirport airport)
    {
        // The query is deferred, so Any, Count and every later Click each re-read runways; a click
        // lists the collection's contents at click time, not at menu build time.
        var twoWayRunways = from r in runways where r.OneWay == false select r;
        if (twoWayRunways.Any())
        {
            MenuItem item = new MenuItem
            {
                Header = $"Two-way runways ({twoWayRunways.Count()} total)"
            };
            item.Click += (sender, args) =>
            {
                foreach (FSUIPC.FsRunway r in twoWayRunways)
                {
                    Dialogs.ShowNotice($"({r.ID}), Type: {r.RunwayType}, Surface: {r.SurfaceType}, RVR: {r.MinimumRVR}, Traffic: {r.Traffic.TrafficDirection}", false, false);
                }
            };
            runwayMenu.Items.Add(item);
        }
    }

    private void AddOneWayRunwayItem(FSUIPC.FsAirport airport)
    {
        // Same as the two-way item, but over runways with OneWay set.
        var oneWayRunways = from r in runways where r.OneWay == true select r;
        if (oneWayRunways.Any())
        {
            MenuItem item = new MenuItem
            {
                Header = $"One-way runways ({oneWayRunways.Count()} total)"
            };
            item.Click += (sender, args) =>
            {
                foreach (FSUIPC.FsRunway r in oneWayRunways)
                {
                    Dialogs.ShowNotice($"({r.ID}), Type: {r.RunwayType}, Surface: {r.SurfaceType}, RVR: {r.MinimumRVR}, Traffic: {r.Traffic.TrafficDirection}", false, false);
                }
            };
            runwayMenu.Items.Add(item);
        }
    }

    /// <summary>
    /// Every selection change refreshes the ILS text for the newly selected row.
    /// </summary>
    private void RunwayGrid_SelectionChanged(object sender, SelectionChangedEventArgs e) => Task.Run(BeginShowIlsInfo);

    private void FocusGrid_Executed(object sender, ExecutedRoutedEventArgs e) => RunwayGrid.Focus();

    private void FocusGrid_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        // Grid focus is allowed only after a search has filled it; otherwise the notice tells the
        // user to search first.
        if (RunwayGrid.Items.Count > 0)
        {
            e.CanExecute = true;
        }
        else
        {
            e.CanExecute = false;
            Dialogs.ShowNotice("No runways have been fetched yet. Try searching for an airport first.", false, false);
        }
    }

    private void InitializeView()
    {
        // Subscribing here, before any search, makes the Clear in SearchAirport trigger the layout
        // restore.
        runways.CollectionChanged += Runways_CollectionChanged;
        DataGridHelper.RestoreLayout(RunwayGrid, GridSortOptions.Load());
        Window window = Window.GetWindow(this);
        if (window != null)
        {
            window.Title = StringLookup.elq(1164333180);
        }

        AirportIcaoBox.Focus();
        // Shows the saved destination as airport, separator and runway, or fallback text when
        // HasDestination is false.
        DestinationBox.Text = HasDestination() ? obvanex.Properties.Settings.Default.DestinationAirport + StringLookup.elq(1164362099) + obvanex.Properties.Settings.Default.DestinationRunway : StringLookup.elq(1164199400);
    }

    private void Runways_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // Only Reset, as raised by runways.Clear, re-applies the saved sort and column order;
        // individual Adds do not.
        if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
        {
            DataGridHelper.RestoreLayout(RunwayGrid, GridSortOptions.Load());
        }
    }

    private void BeginSearchAirport()
    {
        // Runs on a thread-pool thread only to post SearchAirport back to the UI thread.
        base.Dispatcher.InvokeAsync(SearchAirport);
    }

    private void SearchAirport()
    {
        // The text is upper-cased before lookup, so "egll" and "EGLL" find the same entry; a null
        // result is reported as not found.
        FSUIPC.FsAirport airport = FSUIPC.FSUIPCConnection.AirportsDatabase.Airports[AirportIcaoBox.Text.ToUpper()];
        if (airport != null)
        {
            // Runway details are loaded before Runways is read, because the grid and the ILS view
            // use them.
            airport.LoadComponents(FSUIPC.AirportComponents.RunwayDetails);
            // ItemsSource is detached while the collection is cleared and refilled, then
            // reattached once it holds the new airport's runways.
            RunwayGrid.ItemsSource = null;
            runways.Clear();
            foreach (FSUIPC.FsRunway runway in airport.Runways)
            {
                runways.Add(runway);
            }

            RunwayGrid.ItemsSource = runways;
            searchedAirport = airport;
            DataGridHelper.SelectFirstRow(RunwayGrid, runways);
            // Clearing first keeps the previous airport's menu items from remaining.
            runwayMenu.Items.Clear();
            this.AddTwoWayRunwayItem(airport);
            this.AddOneWayRunwayItem(airport);
            if (runwayMenu.Items.Count > 0)
            {
                RunwayGrid.ContextMenu = runwayMenu;
                AutomationProperties.SetName(runwayMenu, StringLookup.elq(1164199414));
            }

            Dialogs.ShowNotice($"{runways.Count} runway(s) are now available to choose.", false, false);
            RunwayGrid.Focus();
        }
        else
        {
            Dialogs.ShowNotice(StringLookup.elq(1164333351), false, false);
        }
    }

    private void BeginMoveToRunway()
    {
        base.Dispatcher.InvokeAsync(MoveToRunway);
    }

    private void MoveToRunway()
    {
        // The selected row only supplies the ID; the runway object actually used is re-fetched
        // from searchedAirport.
        FSUIPC.FsRunway selected = RunwayGrid.SelectedItem as FSUIPC.FsRunway;
        if (selected != null)
        {
            // The airport is the one from the last successful search. The runway is matched by
            // the selected row's ID string.
            FSUIPC.FsAirport airport = searchedAirport;
            if (airport == null)
            {
                return;
            }

            airport.LoadComponents(FSUIPC.AirportComponents.RunwayDetails);
            FSUIPC.FsRunway runway = airport.Runways[selected.ID.ToString()];
            // Moving requires an open FSUIPC connection and the aircraft being on the ground; each
            // failed check is reported as a notice.
            if (!FSUIPC.FSUIPCConnection.IsOpen)
            {
                Dialogs.ShowNotice("Connect to Microsoft Flight Simulator, with the FSUIPC7 add-in installed and running, before attempting to use Accessible World.", true, false);
            }
            else if (!aircraftData.GetState().OnGround)
            {
                Dialogs.ShowNotice("You cannot do this until you have landed.", true, false);
            }
            else
            {
                runway.MoveAircraftHere(false);
            }
        }
    }

    private void BeginSetDestination()
    {
        base.Dispatcher.InvokeAsync(SetDestination);
    }

    private void SetDestination()
    {
        // Records the selected runway as the destination, both in ServiceLocator and in user
        // settings, then updates the box and announces the result.
        FSUIPC.FsRunway selected = RunwayGrid.SelectedItem as FSUIPC.FsRunway;
        if (selected != null)
        {
            FSUIPC.FsAirport airport = searchedAirport;
            if (airport == null)
            {
                return;
            }

            airport.LoadComponents(FSUIPC.AirportComponents.RunwayDetails);
            FSUIPC.FsRunway runway = airport.Runways[selected.ID.ToString()];
            ServiceLocator.Destination(airport);
            ServiceLocator.DestinationRunway(runway);
            obvanex.Properties.Settings.Default.DestinationRunway = runway.ID.ToString();
            obvanex.Properties.Settings.Default.DestinationAirport = airport.ICAO;
            // Save persists the user settings, so the destination shown by InitializeView survives
            // a restart.
            obvanex.Properties.Settings.Default.Save();
            DestinationBox.Text = this.HasDestination() ? obvanex.Properties.Settings.Default.DestinationAirport + StringLookup.elq(1164362099) + obvanex.Properties.Settings.Default.DestinationRunway : StringLookup.elq(1164199400);
            Dialogs.ShowNotice("Destination set to " + (this.HasDestination() ? obvanex.Properties.Settings.Default.DestinationAirport + StringLookup.elq(1164362099) + obvanex.Properties.Settings.Default.DestinationRunway : StringLookup.elq(1164199400)), false, false);
        }
    }

    private void BeginShowIlsInfo()
    {
        base.Dispatcher.InvokeAsync(ShowIlsInfo);
    }

    private void ShowIlsInfo()
    {
        FSUIPC.FsRunway selected = RunwayGrid.SelectedItem as FSUIPC.FsRunway;
        if (selected != null)
        {
            FSUIPC.FsAirport airport = searchedAirport;
            if (airport == null)
            {
                return;
            }

            airport.LoadComponents(FSUIPC.AirportComponents.RunwayDetails);
            // Unlike MoveToRunway and SetDestination, the ID string is upper-cased here before the
            // lookup.
            FSUIPC.FsRunway runway = airport.Runways[selected.ID.ToString().ToUpper()];
            if (runway.ILSInfo != null)
            {
                // The distance is inserted as returned by AirportLabels.DistanceTo, and the
                // heading uses the default double formatting.
                double distance = AirportLabels.DistanceTo(runway, airport.ICAO);
                string frequency = runway.ILSInfo.Frequency;
                double heading = runway.ILSInfo.Heading;
                string headingText = heading.ToString();
                IlsInfoBox.Text = $"The ILS localizer is on {frequency} and set to heading {headingText} degrees. You are now {distance} from the runway.";
            }
            else
            {
                // The box is still updated when the runway has no ILS data, so text from a
                // previously selected runway does not remain.
                IlsInfoBox.Text = "This runway does not have an ILS localizer frequency.";
            }
        }
    }
}
