/*
 * A WPF control that lets the user enter an airport identifier, choose a procedure and then a
 * transition from combo boxes filled from the navdata database, and list the legs of that route as
 * text. Pressing Enter in the airport box loads the distinct procedures from the Sids rows for
 * that airport. Selecting the first procedure fires the selection handler, which loads its
 * distinct transitions. The search button then reads the matching rows from both Sids and Iaps,
 * orders them by Seqno and formats each leg with the three Describe helpers. Each handler opens
 * and disposes its own NavdataContext, and the airport text is read again at every step.
 */
using System;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using obvanex.Properties;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using obvanex.Properties.Data.Navdata;

namespace App.Views
{
    public sealed partial class ProcedureView : UserControl
    {
        /// <summary>
        /// Holds one Sid row per distinct procedure identifier from the last Enter lookup that
        /// found any.
        /// </summary>
        List<Sid> procedures;

        public ProcedureView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Window.GetWindow returns null when the control is not hosted in a window, so the title
        /// is only set when there is one. Focus then goes to the airport box so typing can start at
        /// once.
        /// </summary>
        async void OnLoaded(object sender, RoutedEventArgs e)
        {
            Window win = Window.GetWindow(this);
            if (win != null) win.Title = StringLookup.elq(1164199180);
            AirportTextBox.Focus();
        }

        void AirportTextBox_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Only Enter starts a lookup; other keys reach the text box as usual.
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                // Both lists are cleared so entries from an earlier airport do not stay
                // selectable. Whitespace-only text passes this check, trims to empty and reaches
                // the no-procedures branch below.
                if (string.IsNullOrEmpty(AirportTextBox.Text))
                {
                    Dialogs.ShowNotice(StringLookup.elq(1164199193), false, false);
                    ProcedureComboBox.Items.Clear();
                    TransitionComboBox.Items.Clear();
                    return;
                }

                using var db = new NavdataContext();
                // The identifier is trimmed and upper-cased, so " kjfk " is looked up as "KJFK".
                // Rows are materialized with ToList, so the grouping on the next line runs in
                // memory.
                var airportSids = db.Sids.Where(s => s.AirportIdentifier.Equals(AirportTextBox.Text.Trim().ToUpper())).ToList();
                // A procedure has one row per leg and transition, so grouping keeps only the first
                // row of each identifier, in the order the rows were returned.
                procedures = airportSids.GroupBy(s => s.ProcedureIdentifier).Select(s => s.First()).ToList();
                if (!procedures.Any())
                {
                    Dialogs.ShowNotice(StringLookup.elq(1164199214), false, false);
                    ProcedureComboBox.Items.Clear();
                    TransitionComboBox.Items.Clear();
                    return;
                }

                Dialogs.ShowNotice($"{procedures.Count}{StringLookup.elq(1164199109)}", false, false);
                // The transition list is cleared too, because its entries belong to the previously
                // chosen procedure. Clearing sets SelectedItem to null and raises
                // SelectionChanged, which the guard in that handler absorbs.
                ProcedureComboBox.Items.Clear();
                TransitionComboBox.Items.Clear();
                foreach (var procedure in procedures)
                {
                    ProcedureComboBox.Items.Add(procedure.ProcedureIdentifier);
                }
                // Setting index 0 raises SelectionChanged, which fills the transition box for the
                // first procedure without another click.
                ProcedureComboBox.SelectedIndex = 0;
            }
        }

        void ProcedureComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedItem is null while the list is being cleared or is empty.
            if (ProcedureComboBox.SelectedItem != null)
            {
                var procedureId = ProcedureComboBox.SelectedItem.ToString();
                using var db = new NavdataContext();
                var airportId = AirportTextBox.Text.Trim().ToUpper();
                // The airport and procedure filter runs in the database. Duplicates per transition
                // are then removed in memory, keeping the first row of each.
                var transitions = db.Sids.Where(s => s.AirportIdentifier == airportId && s.ProcedureIdentifier == procedureId).ToList().GroupBy(s => s.TransitionIdentifier).Select(s => s.First()).ToList();
                if (!transitions.Any())
                {
                    // With no transitions the box stays empty, and the search button later stops
                    // at its transition check.
                    TransitionComboBox.Items.Clear();
                    return;
                }

                TransitionComboBox.Items.Clear();
                foreach (var transition in transitions)
                {
                    TransitionComboBox.Items.Add(transition.TransitionIdentifier);
                }
                TransitionComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Compares the code against each known code in turn, and the first match decides the text.
        /// Codes with no match, including null, get the fallback text. The last three codes share
        /// one description.
        /// </summary>
        string DescribePathTermination(string code)
        {
            if (code == StringLookup.elq(1164199136)) return StringLookup.elq(1164198961);
            if (code == StringLookup.elq(1164199147)) return StringLookup.elq(1164199875);
            if (code == StringLookup.elq(1164199154)) return StringLookup.elq(1164199894);
            if (code == StringLookup.elq(1164199165)) return StringLookup.elq(1164199701);
            if (code == StringLookup.elq(1164199044)) return StringLookup.elq(1164199729);
            if (code == StringLookup.elq(1164199055)) return StringLookup.elq(1164199630);
            if (code == StringLookup.elq(1164199062)) return StringLookup.elq(1164199661);
            if (code == StringLookup.elq(1164199073)) return StringLookup.elq(1164199916);
            if (code == StringLookup.elq(1164199080)) return StringLookup.elq(1164199810);
            if (code == StringLookup.elq(1164199091)) return StringLookup.elq(1164199837);
            if (code == StringLookup.elq(1164199098)) return StringLookup.elq(1164199747);
            if (code == StringLookup.elq(1164198981)) return StringLookup.elq(1164199786);
            if (code == StringLookup.elq(1164198988)) return StringLookup.elq(1164199568);
            if (code == StringLookup.elq(1164198999)) return StringLookup.elq(1164199594);
            if (code == StringLookup.elq(1164199006)) return StringLookup.elq(1164199613);
            if (code == StringLookup.elq(1164199017)) return StringLookup.elq(1164199512);
            if (code == StringLookup.elq(1164199024)) return StringLookup.elq(1164199428);
            if (code == StringLookup.elq(1164199035)) return StringLookup.elq(1164199458);
            if (code == StringLookup.elq(1164198914)) return StringLookup.elq(1164212680);
            if (code == StringLookup.elq(1164198925)) return StringLookup.elq(1164212718);
            if (code == StringLookup.elq(1164198932)) return StringLookup.elq(1164212621);
            if (code == StringLookup.elq(1164198943)) return StringLookup.elq(1164212621);
            if (code == StringLookup.elq(1164198950)) return StringLookup.elq(1164212621);
            return StringLookup.elq(1164201829);
        }

        string DescribeAltitude(string description, long? altitude1, long? altitude2)
        {
            if (description == StringLookup.elq(1164331177)) return $"{StringLookup.elq(1164212669)}{altitude1}{StringLookup.elq(1164212558)}";
            if (description == StringLookup.elq(1164212661)) return $"{StringLookup.elq(1164212568)}{altitude1}{StringLookup.elq(1164212558)}";
            if (description == StringLookup.elq(1164370302) || description == null) return $"{altitude1}{StringLookup.elq(1164212558)}";
            switch (description)
            {
                case "B": return $"{StringLookup.elq(1164212589)}{altitude1}{StringLookup.elq(1164212602)}{altitude2}{StringLookup.elq(1164212558)}";
                case "C": return $"{StringLookup.elq(1164212669)}{altitude2}{StringLookup.elq(1164212558)}";
                case "G": return $"{StringLookup.elq(1164212491)}{altitude1}{StringLookup.elq(1164212602)}{altitude2}{StringLookup.elq(1164212558)}";
                case "H": return $"{StringLookup.elq(1164212513)}{altitude1}{StringLookup.elq(1164212602)}{altitude2}{StringLookup.elq(1164212558)}";
                case "I": return $"{StringLookup.elq(1164212542)}{altitude1}{StringLookup.elq(1164212602)}{altitude2}{StringLookup.elq(1164212558)}";
                case "J": return $"{StringLookup.elq(1164212446)}{altitude1}{StringLookup.elq(1164212602)}{altitude2}{StringLookup.elq(1164212558)}";
                case "V": return $"{StringLookup.elq(1164212361)}{altitude1}{StringLookup.elq(1164212378)}{altitude2}{StringLookup.elq(1164212558)}";
                case "X": return $"{StringLookup.elq(1164212361)}{altitude1}{StringLookup.elq(1164212299)}{altitude2}{StringLookup.elq(1164212558)}";
                case "Y": return $"{StringLookup.elq(1164212361)}{altitude1}{StringLookup.elq(1164212337)}{altitude2}{StringLookup.elq(1164212558)}";
                default: return StringLookup.elq(1164212254);
            }
        }

        string DescribeSpeed(string description, long? speed)
        {
            if (description == StringLookup.elq(1164331177)) return $"{StringLookup.elq(1164212279)}{speed}{StringLookup.elq(1164368403)}";
            if (description == StringLookup.elq(1164212661)) return $"{StringLookup.elq(1164213188)}{speed}{StringLookup.elq(1164368403)}";
            if (description == StringLookup.elq(1164370302) || description == null) return $"{speed}{StringLookup.elq(1164368403)}";
            return StringLookup.elq(1164213205);
        }

        void SearchButton_Click(object sender, RoutedEventArgs e)
        {
            // The checks run in order (procedure, transition, airport), and the first failure
            // writes its message into the result box and stops.
            if (ProcedureComboBox.SelectedItem == null || string.IsNullOrWhiteSpace(ProcedureComboBox.SelectedItem.ToString())) { ResultTextBox.Text = StringLookup.elq(1164213225); return; }
            if (TransitionComboBox.SelectedItem == null || string.IsNullOrWhiteSpace(TransitionComboBox.SelectedItem.ToString())) { ResultTextBox.Text = StringLookup.elq(1164213124); return; }
            if (string.IsNullOrWhiteSpace(AirportTextBox.Text)) { ResultTextBox.Text = StringLookup.elq(1164213154); return; }
            var procedureId = ProcedureComboBox.SelectedItem.ToString();
            var transitionId = TransitionComboBox.SelectedItem.ToString();
            // The identifier is normalized the same way as in the other handlers, so all three
            // queries look for the same airport.
            var airportId = AirportTextBox.Text.Trim().ToUpper();
            using var db = new NavdataContext();
            // Both tables are projected to the same anonymous shape so Concat can merge them.
            // Ordering by Seqno after the merge interleaves rows from both tables into one
            // sequence.
            var legs = db.Sids
                .Where(s => s.ProcedureIdentifier == procedureId && s.TransitionIdentifier == transitionId && s.AirportIdentifier == airportId)
                .Select(s => new { s.Seqno, s.WaypointIdentifier, s.MagneticCourse, s.TurnDirection, s.PathTermination, s.AltitudeDescription, s.Altitude1, s.Altitude2, s.SpeedLimitDescription, s.SpeedLimit })
                .Concat(db.Iaps
                    .Where(i => i.ProcedureIdentifier == procedureId && i.TransitionIdentifier == transitionId && i.AirportIdentifier == airportId)
                    .Select(i => new { i.Seqno, i.WaypointIdentifier, i.MagneticCourse, i.TurnDirection, i.PathTermination, i.AltitudeDescription, i.Altitude1, i.Altitude2, i.SpeedLimitDescription, i.SpeedLimit })
                )
                .OrderBy(s => s.Seqno)
                .ToList();

            if (!legs.Any())
            {
                ResultTextBox.Text = StringLookup.elq(1164213089);
                return;
            }

            List<string> lines = new List<string>();
            // Each leg becomes one line. A part is added only when its field has a value, so lines
            // differ in how many parts they hold.
            foreach (var leg in legs)
            {
                var parts = new List<string>();
                if (!string.IsNullOrWhiteSpace(leg.WaypointIdentifier)) parts.Add($"{StringLookup.elq(1164213031)}{leg.WaypointIdentifier}");
                if (leg.MagneticCourse.HasValue) parts.Add($"{StringLookup.elq(1164391154)}{leg.MagneticCourse}{StringLookup.elq(1164354027)}");
                // The two known turn codes map to their own texts. Any other non-blank value gets
                // the same fallback text that DescribePathTermination uses.
                if (!string.IsNullOrWhiteSpace(leg.TurnDirection)) parts.Add($"{StringLookup.elq(1164213046)}{(leg.TurnDirection == StringLookup.elq(1164373860) ? StringLookup.elq(1164334238) : leg.TurnDirection == StringLookup.elq(1164373868) ? StringLookup.elq(1164331418) : StringLookup.elq(1164201829))}");
                if (!string.IsNullOrWhiteSpace(leg.PathTermination)) parts.Add($"{StringLookup.elq(1164212933)}{DescribePathTermination(leg.PathTermination)}");
                if (!string.IsNullOrWhiteSpace(leg.AltitudeDescription)) parts.Add($"{StringLookup.elq(1164391120)}{DescribeAltitude(leg.AltitudeDescription, leg.Altitude1, leg.Altitude2)}");
                // The speed part is added when either the description or the value is present.
                if (!string.IsNullOrWhiteSpace(leg.SpeedLimitDescription) || leg.SpeedLimit.HasValue) parts.Add($"{StringLookup.elq(1164360895)}{DescribeSpeed(leg.SpeedLimitDescription, leg.SpeedLimit)}");
                lines.Add(string.Join(StringLookup.elq(1164368562), parts));
            }

            // The new lines replace whatever the result box showed before.
            ResultTextBox.Text = string.Join(Environment.NewLine, lines);
        }
    }
}
