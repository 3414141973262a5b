/*
 * Dialog for choosing a destination airport and one of its runways, with status messages spoken
 * through Tolk. On load it fills the ICAO box and runway list from AirportSelection's current
 * airport and selects the runway that the user's location reports. Pressing Enter in the ICAO box
 * looks up another airport in the FSUIPC airports database and rebuilds the list. On OK the chosen
 * airport and runway go to ServiceLocator, and also into Settings when SaveDestination is on.
 */
using DavyKager;
using FSUIPC;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using obvanex.Properties;

namespace App.Views
{
    /// <summary>
    /// Interaction logic for RunwaySelectWindow.xaml
    /// </summary>
    public sealed partial class RunwaySelectWindow : Window
    {
        /// <summary>
        /// Holds the last airport found by the ICAO search. It is handed to AirportSelection, and
        /// the rest of the window reads it back from there.
        /// </summary>
        private FsAirport _tempport;

        public RunwaySelectWindow()
        {
            this.InitializeComponent();
            this.IcaoTextBox.Focus();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Tolk.Load();

            // Both values must exist before filling the form, because the list is built from the
            // airport and the default runway comes from the location's RunwayID.
            if (AirportSelection.UserAircraftInformation() != null && AirportSelection.UserLocation() != null)
            {
                this.IcaoTextBox.Text = AirportSelection.UserAircraftInformation().ICAO;

                // Only landing/takeoff runways are listed. A runway is labelled ILS when it has
                // ILS data with a nonzero glideslope, otherwise VOR, so an ILS record with Slope
                // 0.0 still shows as VOR. The runway object is kept in Tag for later lookups.
                foreach (var runway in AirportSelection.UserAircraftInformation().Runways.Where(t => t.RunwayType == FsRunwayType.LandingTakeoff))
                {
                    var cbItem = new ComboBoxItem();

                    if (runway.ILSInfo != null && runway.ILSInfo.Slope != 0.0)
                    {
                        cbItem.Content = $"ILS for {runway.ID}";
                    }
                    else
                    {
                        cbItem.Content = $"VOR for {runway.ID}";
                    }

                    cbItem.Tag = runway;

                    this.RunwayComboBox.Items.Add(cbItem);
                }

                // When no listed runway matches the location's runway ID, nothing is selected and
                // the details box stays empty until the user picks one.
                var defaultRunway = this.RunwayComboBox.Items.Cast<ComboBoxItem>().FirstOrDefault(cb => (cb.Tag as FsRunway).ID == AirportSelection.UserLocation().RunwayID.Value);

                if (defaultRunway != null)
                {
                    this.RunwayComboBox.SelectedItem = defaultRunway;
                }
            }
        }

        private void TxtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                AirportsDatabase airportsDatabase = FSUIPCConnection.AirportsDatabase;

                // The typed code is upper-cased before the lookup, so "abcd" is looked up as
                // "ABCD". A null result is treated as not found.
                _tempport = airportsDatabase.Airports[this.IcaoTextBox.Text.ToUpper()];
                if (_tempport == null)
                {
                    Tolk.Output("Airport cannot be Found!", false);
                    this.IcaoTextBox.Text = string.Empty;
                    return;
                }
                _tempport.LoadComponents(AirportComponents.Runways);

                try
                {
                    AirportSelection.UserAircraftInformation(_tempport);
                    var runways = AirportSelection.UserAircraftInformation().Runways.Where(t => t.RunwayType == FsRunwayType.LandingTakeoff).ToList();

                    // Clearing first drops the previous airport's runways. The empty selection
                    // this leaves is why the selection handler checks for null.
                    this.RunwayComboBox.Items.Clear();

                    foreach (var runway in runways)
                    {
                        var cbItem = new ComboBoxItem();

                        if (runway.ILSInfo != null && runway.ILSInfo.Slope != 0.0)
                        {
                            cbItem.Content = $"ILS for {runway.ID}";
                        }
                        else
                        {
                            cbItem.Content = $"VOR for {runway.ID}";
                        }

                        cbItem.Tag = runway;

                        this.RunwayComboBox.Items.Add(cbItem);
                    }

                    // Selecting the first entry fires the selection handler, which fills the
                    // details box for that runway.
                    this.RunwayComboBox.SelectedIndex = 0;

                    Tolk.Output($"{this.RunwayComboBox.Items.Count} items populated for selection. Select your runway", false);
                }
                catch (IndexOutOfRangeException)
                {
                    Tolk.Output("Airport cannot be Found!", false);
                    this.IcaoTextBox.Text = string.Empty;
                }
            }
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.RunwayComboBox.SelectedItem == null)
            {
                Tolk.Output("You need to select a runway to continue", false);
                return;
            }

            try
            {
                var runway = (this.RunwayComboBox.SelectedItem as ComboBoxItem).Tag as FsRunway;

                // The runway is looked up again in the current airport's Runways by its ID string,
                // so ServiceLocator receives the entry from that collection. An ID with no match
                // lands in the catch below and the window stays open.
                ServiceLocator.Destination(AirportSelection.UserAircraftInformation());
                ServiceLocator.DestinationRunway(AirportSelection.UserAircraftInformation().Runways[runway.ID.ToString()]);

                if (Settings.Default.SaveDestination)
                {
                    // Saved as the upper-cased text of the ICAO box, together with the runway's ID
                    // string.
                    Settings.Default.DestinationAirport = this.IcaoTextBox.Text.ToUpper();
                    Settings.Default.DestinationRunway = runway.ID.ToString();

                    Settings.Default.Save();
                }

                this.Close();
            }
            catch (IndexOutOfRangeException)
            {
                Tolk.Output("You need to select a runway to continue", false);
            }
        }

        private void CbRunways_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.RunwayComboBox.SelectedItem != null)
            {
                var runway = (this.RunwayComboBox.SelectedItem as ComboBoxItem).Tag as FsRunway;

                System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();

                // For a runway without ILS data, the ?. lookups leave these lines blank after the
                // label, as in "Frequency: ".
                strBuilder.AppendLine($"Frequency name: {runway.ILSInfo?.Name}");
                strBuilder.AppendLine($"Frequency ID: {runway.ILSInfo?.ID}");
                strBuilder.AppendLine($"Frequency: {runway.ILSInfo?.Frequency}");
                strBuilder.AppendLine($"Frequency heading: {runway.ILSInfo?.Heading}");
                strBuilder.AppendLine($"Glideslope: {runway.ILSInfo?.Slope}");
                strBuilder.AppendLine($"Traffic pattern: {runway.PatternInfo.DirectionLanding} at {runway.PatternInfo.AltitudeFeet} altitude");

                this.DetailsTextBox.Text = strBuilder.ToString();
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
