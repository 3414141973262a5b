/*
 * Lets the user type an airport code, loads that airport's gates from the FSUIPC airports
 * database, and lists them, reporting each result count through Tolk.Output. Pressing Enter on a
 * listed gate moves the aircraft to that gate and closes the window. The filter menu items rebind
 * the list to the subset whose Type text contains a given resource string. A search must succeed
 * first, because gates and gatesAirportCode, which all other handlers read, are set only there.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DavyKager;
using FSUIPC;
using Strings = OBVANEX.Properties.Resources;

namespace App.Views;

public sealed partial class AirportGatesWindow : Window
{
    /// <summary>
    /// Full, unfiltered gate list for the current airport. The filters query it without changing
    /// it.
    /// </summary>
    private readonly ObservableCollection<GateItem> gates = [];

    /// <summary>
    /// Code the current list was built from. It is kept separately so that later edits to SearchBox
    /// don't change which airport a gate ID is looked up in.
    /// </summary>
    private string gatesAirportCode = string.Empty;

    public AirportGatesWindow()
    {
        InitializeComponent();
        SearchBox.Focus();
    }

    private void SearchBox_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Enter)
        {
            // Upper-casing lets any typed case reach the same entry. A null result is treated as
            // no database information.
            FsAirport fsAirport = FSUIPCConnection.AirportsDatabase.Airports[SearchBox.Text.ToUpper()];
            if (fsAirport != null)
            {
                gatesAirportCode = SearchBox.Text.ToUpper();
                // Gates are loaded before fsAirport.Gates is enumerated below.
                fsAirport.LoadComponents(AirportComponents.Gates);
                // The list is detached while gates is rebuilt, then bound to the full collection
                // again, which also undoes any filter left from an earlier search.
                GatesList.ItemsSource = null;
                gates.Clear();
                foreach (FsGate gate in fsAirport.Gates)
                {
                    // InUse is No only when neither an AI plane nor the player is at the gate. A
                    // gate holding just the player shows Yes.
                    GateItem item = new GateItem
                    {
                        ID = gate.ID.ToString(),
                        Type = LauncherApp.rbg(gate),
                        RadiusFeet = Math.Round(gate.RadiusFeet, 2),
                        InUse = ((!gate.IsAIPlaneAtGate && !gate.IsPlayerAtGate) ? Strings.No : Strings.Yes)
                    };
                    gates.Add(item);
                }
                GatesList.ItemsSource = gates;
                // Selecting the first row and focusing the list lets the next Enter act on a gate
                // straight away.
                GatesList.SelectedIndex = 0;
                Keyboard.Focus(GatesList);
                // With 12 gates, this outputs "12 " followed by the GatesFound text.
                Tolk.Output($"{gates.Count} {Strings.GatesFound}");
            }
            else
            {
                // An unknown code leaves the previous list and gatesAirportCode as they were.
                Tolk.Output(Strings.NoDatabaseInfo);
            }
        }
    }

    private void GatesList_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        // Handled in the preview phase, so it runs before the list reacts to Enter. The window
        // closes on Enter even when no item is selected or the airport is not found.
        if (e.Key == Key.Enter)
        {
            GateItem gateItem = GatesList.SelectedItem as GateItem;
            if (gateItem != null)
            {
                // The airport is looked up again from the code the list was built from, so the
                // ID matches.
                FsAirport fsAirport = FSUIPCConnection.AirportsDatabase.Airports[gatesAirportCode];
                if (fsAirport != null)
                {
                    fsAirport.LoadComponents(AirportComponents.Gates);
                    // The ID string from GateItem is used as the key into the reloaded gate
                    // collection.
                    fsAirport.Gates[gateItem.ID.ToString()].MoveAircraftHere(false);
                }
            }
            Close();
        }
    }

    private void FilterMenuItem1_Click(object sender, RoutedEventArgs e)
    {
        // A filter's query runs over gates each time the list reads it, and the count enumerates
        // it again. Matching is by substring of Type.
        IEnumerable<GateItem> items = gates.Where((GateItem r) => r.Type.Contains(Strings.GateFilterMilitary));
        GatesList.ItemsSource = items;
        Tolk.Output($"{items.Count()} {Strings.GatesFound}");
    }

    private void FilterMenuItem2_Click(object sender, RoutedEventArgs e)
    {
        IEnumerable<GateItem> items = gates.Where((GateItem r) => r.Type.Contains(Strings.GateFilterNonJetway));
        GatesList.ItemsSource = items;
        Tolk.Output($"{items.Count()} {Strings.GatesFound}");
    }

    private void FilterMenuItem3_Click(object sender, RoutedEventArgs e)
    {
        IEnumerable<GateItem> items = gates.Where((GateItem r) => r.Type.Contains(Strings.GateFilterJetwayRampGA));
        GatesList.ItemsSource = items;
        Tolk.Output($"{items.Count()} {Strings.GatesFound}");
    }

    private void FilterMenuItem4_Click(object sender, RoutedEventArgs e)
    {
        IEnumerable<GateItem> items = gates.Where((GateItem r) => r.Type.Contains(Strings.GateFilterCargo));
        GatesList.ItemsSource = items;
        Tolk.Output($"{items.Count()} {Strings.GatesFound}");
    }

    private void FilterMenuItem5_Click(object sender, RoutedEventArgs e)
    {
        IEnumerable<GateItem> items = gates.Where((GateItem r) => r.Type.Contains(Strings.GateFilterRampGA));
        GatesList.ItemsSource = items;
        Tolk.Output($"{items.Count()} {Strings.GatesFound}");
    }

    private void FilterMenuItem6_Click(object sender, RoutedEventArgs e)
    {
        IEnumerable<GateItem> items = gates.Where((GateItem r) => r.Type.Contains(Strings.GateFilterGate));
        GatesList.ItemsSource = items;
        Tolk.Output($"{items.Count()} {Strings.GatesFound}");
    }

    private void FilterMenuItem7_Click(object sender, RoutedEventArgs e)
    {
        IEnumerable<GateItem> items = gates.Where((GateItem r) => r.Type.Contains(Strings.GateFilterParking));
        GatesList.ItemsSource = items;
        Tolk.Output($"{items.Count()} {Strings.GatesFound}");
    }

    private void FilterMenuItem8_Click(object sender, RoutedEventArgs e)
    {
        // Keeps any gate whose Type contains the Strings.Space resource text.
        IEnumerable<GateItem> items = gates.Where((GateItem r) => r.Type.Contains(Strings.Space));
        GatesList.ItemsSource = items;
        Tolk.Output($"{items.Count()} {Strings.GatesFound}");
    }

    private void FilterMenuItem9_Click(object sender, RoutedEventArgs e)
    {
        IEnumerable<GateItem> items = gates.Where((GateItem r) => r.Type.Contains(Strings.GateFilterTerminal));
        GatesList.ItemsSource = items;
        Tolk.Output($"{items.Count()} {Strings.GatesFound}");
    }

    private void FilterMenuItem10_Click(object sender, RoutedEventArgs e)
    {
        // Matches the resource text within Type, not the InUse value.
        IEnumerable<GateItem> items = gates.Where((GateItem r) => r.Type.Contains(Strings.GateFilterAvailable));
        GatesList.ItemsSource = items;
        Tolk.Output($"{items.Count()} {Strings.GatesFound}");
    }
}
