/*
 * Looks up an airport's procedures in the navigation database and prints the legs of a chosen
 * procedure and transition as text. Pressing Enter in AirportInput lists distinct approach
 * identifiers from Iaps. Each combo box then fills the next: selecting an approach refills
 * ProcedureComboBox with the airport's distinct STAR identifiers, and selecting a procedure
 * refills TransitionComboBox, each step preselecting index 0 so the next handler runs at once.
 * SearchButton_Click reads the three choices plus the airport text, merges matching Stars and Iaps
 * rows by Seqno and formats one line per leg with the Describe helpers. Each handler opens and
 * disposes its own NavdataContext, so only the controls' contents carry state between calls.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using obvanex.Properties.Data.Navdata;


namespace App.Views
{
    /// <summary>
    /// Lógica de interacción para ProcedureSearchControl.xaml
    /// </summary>
    public sealed partial class ProcedureSearchControl : UserControl
    {
        public ProcedureSearchControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Sets the host window's title when the control sits inside a window (GetWindow returns
        /// null otherwise), then puts keyboard focus on AirportInput.
        /// </summary>
        private async void UserControl_Loaded(object H, RoutedEventArgs P)
        {
            var window = Window.GetWindow(this);
            if (window != null)
            {
                window.Title = StringLookup.elq(1164212871);
            }
            AirportInput.Focus();
        }
        private void AirportInput_PreviewKeyDown(object H, KeyEventArgs P)
        {
            // Only Enter starts a lookup; other keys pass through untouched.
            if (P.Key == System.Windows.Input.Key.Enter)
            {
                // Empty input shows a notice and clears all three boxes so no choices from an
                // earlier airport remain. Whitespace-only text passes this check and reaches the
                // query after trimming.
                if (string.IsNullOrEmpty(AirportInput.Text))
                {
                    Dialogs.ShowNotice(StringLookup.elq(1164199193), false, false);
                    ApproachComboBox.Items.Clear();
                    ProcedureComboBox.Items.Clear();
                    TransitionComboBox.Items.Clear();
                    return;
                }

                using (var navdata = new NavdataContext())
                {
                    // The airport filter runs in the database; ToList brings the rows into memory,
                    // so GroupBy and First run there and keep one row per ProcedureIdentifier in
                    // first-seen order. For example, rows with identifiers P1, P1, P2 give two
                    // entries, P1 then P2.
                    var iaps = navdata.Iaps
                        .Where(ilas => ilas.AirportIdentifier.Equals(AirportInput.Text.Trim().ToUpper()))
                        .ToList()
                        .GroupBy(ilvnvf => ilvnvf.ProcedureIdentifier).Select(bcvov => bcvov.First()).ToList();

                    // No rows for the airport: notify and clear the boxes, as in the empty-input
                    // branch.
                    if (iaps.Count == 0)
                    {
                        Dialogs.ShowNotice(StringLookup.elq(1164212883), false, false);
                        ApproachComboBox.Items.Clear();
                        ProcedureComboBox.Items.Clear();
                        TransitionComboBox.Items.Clear();
                        return;
                    }

                    // The notice text starts with the count of distinct approaches found.
                    Dialogs.ShowNotice($"{iaps.Count}{StringLookup.elq(1164212908)}", false, false);
                    // Clearing resets each box's selection, which raises the SelectionChanged
                    // handlers with a null SelectedItem; their null checks make that do nothing.
                    ApproachComboBox.Items.Clear();
                    ProcedureComboBox.Items.Clear();
                    TransitionComboBox.Items.Clear();
                    foreach (var iap in iaps)
                    {
                        ApproachComboBox.Items.Add(iap.ProcedureIdentifier);
                    }
                    // Selecting index 0 raises ApproachComboBox_SelectionChanged, which fills
                    // ProcedureComboBox and, through it, TransitionComboBox, so one Enter press
                    // populates all three boxes.
                    ApproachComboBox.SelectedIndex = 0;
                }
            }
        }
        private void ProcedureComboBox_SelectionChanged(object H, SelectionChangedEventArgs P)
        {
            // As in ProcedureView: the chosen STAR's transitions, once each, the first preselected.
            if (ProcedureComboBox.SelectedItem != null)
            {
                string procedureId = ProcedureComboBox.SelectedItem.ToString();
                // The airport is read from AirportInput at this moment, so text edited after the
                // last Enter is used here.
                string airportId = AirportInput.Text.Trim().ToUpper();
                using (var navdata = new NavdataContext())
                {
                    // Both identifier filters run in the database; grouping by
                    // TransitionIdentifier runs in memory after ToList, keeping the first row the
                    // query returned for each group.
                    var transitions = navdata.Stars.Where(s => s.ProcedureIdentifier == procedureId && s.AirportIdentifier == airportId).ToList().GroupBy(s => s.TransitionIdentifier).Select(s => s.First());
                    TransitionComboBox.Items.Clear();
                    foreach (var transition in transitions)
                    {
                        TransitionComboBox.Items.Add(transition.TransitionIdentifier);
                    }
                    // Preselecting index 0 leaves SearchButton_Click able to run without further
                    // input.
                    TransitionComboBox.SelectedIndex = 0;
                }
            }
        }
        private void SearchButton_Click(object H, RoutedEventArgs P)
        {

            // The checks run in the order procedure, transition, airport, and only the first
            // failing one writes its message to ResultTextBox before returning.
            if (ProcedureComboBox.SelectedItem == null || string.IsNullOrWhiteSpace(ProcedureComboBox.SelectedItem.ToString()))
            {
                ResultTextBox.Text = StringLookup.elq(1164213225);
                return;
            }

            if (TransitionComboBox.SelectedItem == null || string.IsNullOrWhiteSpace(TransitionComboBox.SelectedItem.ToString()))
            {
                ResultTextBox.Text = StringLookup.elq(1164213124);
                return;
            }

            if (string.IsNullOrWhiteSpace(AirportInput.Text))
            {
                ResultTextBox.Text = StringLookup.elq(1164213154);
                return;
            }

            // The airport is trimmed and upper-cased as in the other handlers, so the search
            // matches the rows the combo box lists came from.
            string soulieefals = ProcedureComboBox.SelectedItem.ToString();
            string yuiteffes = TransitionComboBox.SelectedItem.ToString();
            string vciytses = AirportInput.Text.Trim().ToUpper();

            using (var navdata = new NavdataContext())
            {
                // Both sources are projected to anonymous objects with the same member names,
                // types and order, which lets Concat join them into one sequence; OrderBy then
                // sorts across both by Seqno, so Iaps legs interleave with Stars legs. Example:
                // Stars rows with Seqno 10 and 30 and an Iaps row with Seqno 20 come out 10, 20,
                // 30. The whole query runs once at ToList.
                var stars = navdata.Stars
                    .Where(xcozstar => xcozstar.ProcedureIdentifier == soulieefals && xcozstar.TransitionIdentifier == yuiteffes && xcozstar.AirportIdentifier == vciytses)
                    .Select(xczstar => new
                    {
                        xczstar.Seqno,
                        xczstar.WaypointIdentifier,
                        xczstar.MagneticCourse,
                        xczstar.TurnDirection,
                        xczstar.PathTermination,
                        xczstar.AltitudeDescription,
                        xczstar.Altitude1,
                        xczstar.Altitude2,
                        xczstar.SpeedLimitDescription,
                        xczstar.SpeedLimit
                    })
                    .Concat(navdata.Iaps
                    .Where(bcviap => bcviap.ProcedureIdentifier == soulieefals && bcviap.TransitionIdentifier == yuiteffes && bcviap.AirportIdentifier == vciytses)
                    .Select(bciap => new
                    {
                        bciap.Seqno,
                        bciap.WaypointIdentifier,
                        bciap.MagneticCourse,
                        bciap.TurnDirection,
                        bciap.PathTermination,
                        bciap.AltitudeDescription,
                        bciap.Altitude1,
                        bciap.Altitude2,
                        bciap.SpeedLimitDescription,
                        bciap.SpeedLimit
                    }))
                    .OrderBy(mvosrid => mvosrid.Seqno)
                    .ToList();

                // Neither table has a leg for this procedure, transition and airport.
                if (stars.Count == 0)
                {
                    ResultTextBox.Text = StringLookup.elq(1164213089);
                    return;
                }

                var rows = new List<string>();

                foreach (var star in stars)
                {
                    // Each leg collects only the fields it has, so rows can differ in length; a
                    // leg with none of them still adds an empty line.
                    var parts = new List<string>();

                    if (!string.IsNullOrWhiteSpace(star.WaypointIdentifier))
                        parts.Add($"{StringLookup.elq(1164213031)}{star.WaypointIdentifier}");

                    if (star.MagneticCourse != null)
                        parts.Add($"{StringLookup.elq(1164391154)}{star.MagneticCourse}{StringLookup.elq(1164354027)}");

                    // Two turn codes get their own labels; any other non-blank value gets the same
                    // fallback text that DescribePathTermination returns for unknown codes.
                    if (!string.IsNullOrWhiteSpace(star.TurnDirection))
                        parts.Add($"{StringLookup.elq(1164213046)}{(star.TurnDirection == StringLookup.elq(1164373860) ? StringLookup.elq(1164334238) : (star.TurnDirection == StringLookup.elq(1164373868) ? StringLookup.elq(1164331418) : StringLookup.elq(1164201829)))}");

                    if (!string.IsNullOrWhiteSpace(star.PathTermination))
                        parts.Add($"{StringLookup.elq(1164212933)}{DescribePathTermination(star.PathTermination)}");

                    if (!string.IsNullOrWhiteSpace(star.AltitudeDescription))
                        parts.Add($"{StringLookup.elq(1164391120)}{DescribeAltitude(star.AltitudeDescription, star.Altitude1, star.Altitude2)}");

                    // Unlike the other fields, speed shows when either the description or the
                    // number is present; a null description with a number reaches
                    // DescribeSpeedLimit's bare-number branch.
                    if (!string.IsNullOrWhiteSpace(star.SpeedLimitDescription) || star.SpeedLimit != null)
                        parts.Add($"{StringLookup.elq(1164360895)}{DescribeSpeedLimit(star.SpeedLimitDescription, star.SpeedLimit)}");

                    // Fields are joined with a looked-up separator, and rows below with
                    // Environment.NewLine, giving one line per leg in Seqno order.
                    rows.Add(string.Join(StringLookup.elq(1164368562), parts));
                }

                ResultTextBox.Text = string.Join(Environment.NewLine, rows);
            }
        }
        /// <summary>
        /// Maps a path termination code to a label by comparing opLa against looked-up codes in
        /// turn, so the first match wins. Null, any length other than two, or no match all return
        /// the shared fallback text.
        /// </summary>
        private string DescribePathTermination(string opLa)
        {
            if (opLa == null || opLa.Length != 2)
                return StringLookup.elq(1164201829);
            if (opLa == StringLookup.elq(1164199136))
                return StringLookup.elq(1164198961);
            if (opLa == StringLookup.elq(1164199147))
                return StringLookup.elq(1164199875);
            if (opLa == StringLookup.elq(1164199154))
                return StringLookup.elq(1164199894);
            if (opLa == StringLookup.elq(1164199165))
                return StringLookup.elq(1164199701);
            if (opLa == StringLookup.elq(1164199044))
                return StringLookup.elq(1164199729);
            if (opLa == StringLookup.elq(1164199055))
                return StringLookup.elq(1164199630);
            if (opLa == StringLookup.elq(1164199062))
                return StringLookup.elq(1164199661);
            if (opLa == StringLookup.elq(1164199073))
                return StringLookup.elq(1164199916);
            if (opLa == StringLookup.elq(1164199080))
                return StringLookup.elq(1164199810);
            if (opLa == StringLookup.elq(1164199091))
                return StringLookup.elq(1164199837);
            if (opLa == StringLookup.elq(1164199098))
                return StringLookup.elq(1164199747);
            if (opLa == StringLookup.elq(1164198981))
                return StringLookup.elq(1164199786);
            if (opLa == StringLookup.elq(1164198988))
                return StringLookup.elq(1164199568);
            if (opLa == StringLookup.elq(1164198999))
                return StringLookup.elq(1164199594);
            if (opLa == StringLookup.elq(1164199006))
                return StringLookup.elq(1164199613);
            if (opLa == StringLookup.elq(1164199017))
                return StringLookup.elq(1164199512);
            if (opLa == StringLookup.elq(1164199024))
                return StringLookup.elq(1164199428);
            if (opLa == StringLookup.elq(1164199035))
                return StringLookup.elq(1164199458);
            if (opLa == StringLookup.elq(1164198914))
                return StringLookup.elq(1164212680);
            if (opLa == StringLookup.elq(1164198925))
                return StringLookup.elq(1164212718);
            // These three codes share one label.
            if (opLa == StringLookup.elq(1164198932))
                return StringLookup.elq(1164212621);
            if (opLa == StringLookup.elq(1164198943))
                return StringLookup.elq(1164212621);
            if (opLa == StringLookup.elq(1164198950))
                return StringLookup.elq(1164212621);
            return StringLookup.elq(1164201829);
        }
        /// <summary>
        /// Builds altitude text from the code in opLa and the values tres and cuatro; a null value
        /// interpolates as nothing, leaving only the surrounding text.
        /// </summary>
        private string DescribeAltitude(string opLa, long? tres, long? cuatro)
        {
            if (opLa == StringLookup.elq(1164331177))
                return $"{StringLookup.elq(1164212669)}{tres}{StringLookup.elq(1164212558)}";
            if (opLa == StringLookup.elq(1164212661))
                return $"{StringLookup.elq(1164212568)}{tres}{StringLookup.elq(1164212558)}";
            // A null opLa prints tres alone with the suffix; SearchButton_Click calls this only
            // with a non-blank description, so that case does not come from there.
            if (opLa == StringLookup.elq(1164370302) || opLa == null)
                return $"{tres}{StringLookup.elq(1164212558)}";
            switch (opLa)
            {
                case "B":
                    return $"{StringLookup.elq(1164212589)}{tres}{StringLookup.elq(1164212602)}{cuatro}{StringLookup.elq(1164212558)}";
                // C uses the same leading text as the first lookup check but prints cuatro instead
                // of tres.
                case "C":
                    return $"{StringLookup.elq(1164212669)}{cuatro}{StringLookup.elq(1164212558)}";
                case "G":
                    return $"{StringLookup.elq(1164212491)}{tres}{StringLookup.elq(1164212602)}{cuatro}{StringLookup.elq(1164212558)}";
                case "H":
                    return $"{StringLookup.elq(1164212513)}{tres}{StringLookup.elq(1164212602)}{cuatro}{StringLookup.elq(1164212558)}";
                case "I":
                    return $"{StringLookup.elq(1164212542)}{tres}{StringLookup.elq(1164212602)}{cuatro}{StringLookup.elq(1164212558)}";
                case "J":
                    return $"{StringLookup.elq(1164212446)}{tres}{StringLookup.elq(1164212602)}{cuatro}{StringLookup.elq(1164212558)}";
                // V, X and Y share their leading text and differ in the text placed between the
                // two values.
                case "V":
                    return $"{StringLookup.elq(1164212361)}{tres}{StringLookup.elq(1164212378)}{cuatro}{StringLookup.elq(1164212558)}";
                case "X":
                    return $"{StringLookup.elq(1164212361)}{tres}{StringLookup.elq(1164212299)}{cuatro}{StringLookup.elq(1164212558)}";
                case "Y":
                    return $"{StringLookup.elq(1164212361)}{tres}{StringLookup.elq(1164212337)}{cuatro}{StringLookup.elq(1164212558)}";
                // Unknown codes give a fixed text with neither value.
                default:
                    return StringLookup.elq(1164212254);
            }
        }
        /// <summary>
        /// Compares opLa against the same three looked-up codes that open DescribeAltitude, here
        /// with a different suffix after tres; any other non-null code yields a fixed text without
        /// the number.
        /// </summary>
        private string DescribeSpeedLimit(string opLa, long? tres)
        {
            if (opLa == StringLookup.elq(1164331177))
                return $"{StringLookup.elq(1164212279)}{tres}{StringLookup.elq(1164368403)}";
            if (opLa == StringLookup.elq(1164212661))
                return $"{StringLookup.elq(1164213188)}{tres}{StringLookup.elq(1164368403)}";
            if (opLa == StringLookup.elq(1164370302) || opLa == null)
                return $"{tres}{StringLookup.elq(1164368403)}";
            return StringLookup.elq(1164213205);
        }
        /// <summary>
        /// The procedure list depends only on the airport text, not on which approach is selected,
        /// so changing the approach rebuilds the same list and resets the transition box.
        /// </summary>
        private void ApproachComboBox_SelectionChanged(object H, System.Windows.Controls.SelectionChangedEventArgs P)
        {
            // As ProcedureView lists its SIDs: the airport's STARs, once each. Selecting the first
            // fills the transitions.
            if (ApproachComboBox.SelectedItem != null)
            {
                string airportId = AirportInput.Text.Trim().ToUpper();
                using (var navdata = new NavdataContext())
                {
                    var procedures = navdata.Stars.Where(s => s.AirportIdentifier == airportId).ToList().GroupBy(s => s.ProcedureIdentifier).Select(s => s.First());
                    ProcedureComboBox.Items.Clear();
                    TransitionComboBox.Items.Clear();
                    foreach (var procedure in procedures)
                    {
                        ProcedureComboBox.Items.Add(procedure.ProcedureIdentifier);
                    }
                    // Selecting index 0 raises ProcedureComboBox_SelectionChanged, which fills
                    // TransitionComboBox for that first procedure.
                    ProcedureComboBox.SelectedIndex = 0;
                }
            }
        }
    }
}
