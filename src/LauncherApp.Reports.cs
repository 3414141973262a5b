/*
 * Builds short status reports from flight simulator data read through FSUIPC and hands each
 * finished text to rbg with the same fixed trailing arguments. Weather reports fetch the weather
 * at the aircraft from WeatherServices, or for wind on FSUIPC 7 and later read SimVariables
 * offsets. They then pick the relevant wind or cloud layer by altitude and append one fragment per
 * option enabled in the Weather settings. Payload and fuel reports refresh PayloadServices or read
 * station offsets before formatting. The AI traffic report refreshes the traffic lists and opens a
 * modal dialog, and each report builds and sends its text within a single call.
 */
namespace App.Views
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using DavyKager;
    using FSUIPC;
    using System.Speech.Synthesis;
    using System.Text.Json;
    using Properties = obvanex.Properties;

    public sealed partial class LauncherApp : Application
    {
        #region Weather
        /// <summary>
        /// Chooses its data source by FSUIPC major version: 7 and later reads three values straight
        /// from SimVariables offsets, while earlier versions query WeatherServices and build the
        /// text from one selected wind layer.
        /// </summary>
        private void ReportWind()
        {
            FSUIPCVersion fsuipcVersion = FSUIPCConnection.FSUIPCVersion;
            if (fsuipcVersion.Major >= 7)
            {
                double num3 = SimVariables.Offset15C0.Value;
                // The raw value is scaled so that 65536 maps to 360 and is then rounded to a whole
                // number; for example 16384 gives 16384 * 360 / 65536 = 90.
                double num2 = ((double)SimVariables.Offset15C2.Value) * 360.0 / 65536.0;
                num2 = Math.Round(num2);
                double num2b = SimVariables.Offset15C4.Value;
                // This branch ignores every WindLayer setting and always speaks the same three
                // values.
                this.rbg(string.Empty, string.Empty, false, $"Winds; {num2} at {num3} knots, temperature: {num2b}", true, false, false);
            }
            else
            {
                // pull weather
                FsWeather weather = FSUIPCConnection.WeatherServices.GetWeatherAtAircraft();
                StringBuilder stringBuilder = new StringBuilder();
                // Keeps only layers accepted by ShouldIncludeLayer and takes the one with the
                // lowest upper altitude, so among several qualifying layers the one nearest the
                // ground wins.
                FsWindLayer selectedL = weather.WindLayers.Where(e => ShouldIncludeLayer(e)).OrderBy(x => x.UpperAltitudeFeet).FirstOrDefault();
                if (selectedL == null)
                {
                    selectedL = weather.WindLayers[0]; // Default to the first layer if no valid layer found.
                }

                // Each enabled setting appends one fragment ending in a comma and space, in this
                // fixed order; only the shear fragment has no separator, so text that ends on any
                // other fragment keeps a trailing comma.
                if (obvanex.Properties.Weather.Default.WindLayer_UpperAltitude)
                {
                    stringBuilder = stringBuilder.Append($"alt: {selectedL.UpperAltitudeFeet}f, ");
                }

                if (obvanex.Properties.Weather.Default.WindLayer_Direction)
                {
                    stringBuilder = stringBuilder.Append($"d: {(int)selectedL.Direction}, ");
                }

                if (obvanex.Properties.Weather.Default.WindLayer_Speed)
                {
                    stringBuilder = stringBuilder.Append($"s {selectedL.SpeedKnots}kts, ");
                }

                if (obvanex.Properties.Weather.Default.WindLayer_Gust)
                {
                    stringBuilder = stringBuilder.Append($"G{selectedL.GustKnots}, ");
                }

                if (obvanex.Properties.Weather.Default.WindLayer_Visibility)
                {
                    // Visibility comes from the overall weather rather than from the selected
                    // layer, even though a WindLayer setting gates it.
                    stringBuilder = stringBuilder.Append($"v{weather.Visibility.RangeNauticalMiles}nm, ");
                }

                if (obvanex.Properties.Weather.Default.WindLayer_Turbulence)
                {
                    stringBuilder = stringBuilder.Append($"t{selectedL.Turbulence}, ");
                }

                if (obvanex.Properties.Weather.Default.WindLayer_Shear)
                {
                    stringBuilder = stringBuilder.Append($"sh{selectedL.Shear}kts");
                }

                // With every setting off nothing was appended, so a fixed message is spoken
                // instead of an empty string.
                if (stringBuilder.Length == 0)
                {
                    stringBuilder.Append("No wind selected");
                }

                this.rbg(string.Empty, string.Empty, false, stringBuilder.ToString(), true, false, false);
            }
        }
        /// <summary>
        /// A vertical speed of exactly zero, as in level flight, takes the ascending report.
        /// </summary>
        private void ReportClouds()
        {
            if (this.Options.VerticalSpeed() >= 0)
            {
                ReportCloudsAscending();
            }
            else
            {
                ReportCloudsDescending();
            }
        }

        /// <summary>
        /// Reports the cloud layer that contains the aircraft, or, when outside cloud, the gaps to
        /// the nearest layers above and below.
        /// </summary>
        private void ReportCloudsAscending()
        {
            StringBuilder stringBuilder = new StringBuilder();
            FsWeather weather = FSUIPCConnection.WeatherServices.GetWeatherAtAircraft();

            // A layer contains the aircraft only when the altitude lies strictly between its
            // bottom and top, so sitting exactly on a boundary counts as out of cloud; among
            // overlapping layers the one with the lowest top is chosen. Example: at 5000 ft with
            // layers 2000–3000, 4000–6000 and 8000–9000, the 4000–6000 layer is selected.
            FsCloudLayer selectedL = weather.CloudLayers.Where(e => e.LowerAltitudeFeet < this.Options.AircraftAltitudeMSL() && this.Options.AircraftAltitudeMSL() < e.UpperAltitudeFeet).OrderBy(x => x.UpperAltitudeFeet).FirstOrDefault();
            // The nearest layer wholly above is the one with the lowest base above the aircraft;
            // at 5000 ft in the example that is 8000–9000.
            FsCloudLayer aboveSel = weather.CloudLayers.Where(x => x.LowerAltitudeFeet > this.Options.AircraftAltitudeMSL()).OrderBy(x => x.LowerAltitudeFeet).FirstOrDefault();
            // The nearest layer wholly below is the one with the highest top under the aircraft;
            // in the example that is 2000–3000.
            FsCloudLayer belowSel = weather.CloudLayers.Where(x => this.Options.AircraftAltitudeMSL() > x.UpperAltitudeFeet).OrderByDescending(x => x.UpperAltitudeFeet).FirstOrDefault();

            if (selectedL != null)
            {
                if (obvanex.Properties.Weather.Default.CloudLayer_InCloud)
                {
                    // Only the ascending report adds this in-cloud marker; the descending report
                    // starts straight with the layer details.
                    stringBuilder.Append($"in cloud, ");
                }

                if (obvanex.Properties.Weather.Default.CloudLayer_CloudType)
                {
                    stringBuilder = stringBuilder.Append($"cltype: {selectedL.CloudType}, ");
                }

                if (obvanex.Properties.Weather.Default.CloudLayer_CloudCoverage)
                {
                    stringBuilder = stringBuilder.Append($"cover: {selectedL.CoverageOctas}, ");
                }

                if (obvanex.Properties.Weather.Default.CloudLayer_Icing)
                {
                    stringBuilder = stringBuilder.Append($"ice: {selectedL.Icing}, ");
                }

                // The rate is spoken only when some precipitation type is set, whereas the type
                // itself is spoken whenever its setting is on, including when it is None.
                if (selectedL.PrecipitationType != FsPrecipitationType.None &&
                    obvanex.Properties.Weather.Default.CloudLayer_PrecipitationRate)
                {
                    stringBuilder = stringBuilder.Append($"rate: {selectedL.PrecipitationRate}, ");
                }

                if (obvanex.Properties.Weather.Default.CloudLayer_PrecipitationType)
                {
                    stringBuilder = stringBuilder.Append($"prec: {selectedL.PrecipitationType}, ");
                }

                if (obvanex.Properties.Weather.Default.CloudLayer_Turbulence)
                {
                    stringBuilder = stringBuilder.Append($"turb: {selectedL.Turbulence}, ");
                }

                if (obvanex.Properties.Weather.Default.CloudLayer_DistanceToTop)
                {
                    // Distances are differences in feet from the aircraft's MSL altitude; in the
                    // example, 6000 - 5000 = 1000 ft to the top and 5000 - 4000 = 1000 ft to the
                    // bottom.
                    stringBuilder = stringBuilder.Append($"distToTop: {selectedL.UpperAltitudeFeet - this.Options.AircraftAltitudeMSL()}ft, ");
                }

                if (obvanex.Properties.Weather.Default.CloudLayer_DistanceToBottom)
                {
                    stringBuilder = stringBuilder.Append($"distToBottom: {this.Options.AircraftAltitudeMSL() - selectedL.LowerAltitudeFeet}ft");
                }
            }
            else
            {
                if (obvanex.Properties.Weather.Default.CloudLayer_OutOfCloud)
                {
                    stringBuilder = stringBuilder.Append($"out of cloud, ");
                }

                // If a layer exists above but its distance setting is off, nothing is said about
                // it; the no-cloud-above text appears only when no such layer exists. Example: at
                // 7000 ft with the layers above, this gives 8000 - 7000 = 1000 ft to the cloud
                // above and 7000 - 6000 = 1000 ft to the cloud below.
                if (aboveSel != null)
                {
                    if (obvanex.Properties.Weather.Default.CloudLayer_DistanceToCloudAbove)
                    {
                        stringBuilder = stringBuilder.Append($"distToCloudAbove: {aboveSel.LowerAltitudeFeet - this.Options.AircraftAltitudeMSL()}ft, ");
                    }
                }
                else if (obvanex.Properties.Weather.Default.CloudLayer_NoCloudsAbove)
                {
                    stringBuilder = stringBuilder.Append($"no cloud above, ");
                }

                if (belowSel != null)
                {
                    if (obvanex.Properties.Weather.Default.CloudLayer_DistanceToCloudBelow)
                    {
                        stringBuilder = stringBuilder.Append($"distToCloudBelow: {this.Options.AircraftAltitudeMSL() - belowSel.UpperAltitudeFeet}ft");
                    }
                }
                else if (obvanex.Properties.Weather.Default.CloudLayer_NoCloudsBelow)
                {
                    stringBuilder = stringBuilder.Append($"no cloud below");
                }
            }

            // If no enabled setting produced any text, a fixed message replaces the empty string.
            if (stringBuilder.Length == 0)
            {
                stringBuilder.Append("No cloud selected");
            }

            this.rbg(string.Empty, string.Empty, false, stringBuilder.ToString(), true, false, false);
        }

        /// <summary>
        /// Mirrors ReportCloudsAscending with two differences: the containing layer is chosen by
        /// highest top, and no in-cloud marker is added; the out-of-cloud branch is the same.
        /// </summary>
        private void ReportCloudsDescending()
        {
            StringBuilder stringBuilder = new StringBuilder();
            FsWeather weather = FSUIPCConnection.WeatherServices.GetWeatherAtAircraft();
            FsCloudLayer aboveSel = weather.CloudLayers.Where(x => x.LowerAltitudeFeet > this.Options.AircraftAltitudeMSL()).OrderBy(x => x.LowerAltitudeFeet).FirstOrDefault();
            FsCloudLayer belowSel = weather.CloudLayers.Where(x => this.Options.AircraftAltitudeMSL() > x.UpperAltitudeFeet).OrderByDescending(x => x.UpperAltitudeFeet).FirstOrDefault();
            // As in the ascending case, only a layer containing the aircraft is chosen; if layers
            // overlap, the one with the highest top is taken, and otherwise the else branch runs.
            FsCloudLayer selectedL = weather.CloudLayers.Where(x => x.LowerAltitudeFeet < this.Options.AircraftAltitudeMSL() && this.Options.AircraftAltitudeMSL() < x.UpperAltitudeFeet).OrderByDescending(x => x.UpperAltitudeFeet).FirstOrDefault();

            if (selectedL != null)
            {
                if (obvanex.Properties.Weather.Default.CloudLayer_CloudType)
                {
                    stringBuilder = stringBuilder.Append($"cltype: {selectedL.CloudType}, ");
                }

                if (obvanex.Properties.Weather.Default.CloudLayer_CloudCoverage)
                {
                    stringBuilder = stringBuilder.Append($"cover: {selectedL.CoverageOctas}, ");
                }

                if (obvanex.Properties.Weather.Default.CloudLayer_Icing)
                {
                    stringBuilder = stringBuilder.Append($"ice: {selectedL.Icing}, ");
                }

                if (selectedL.PrecipitationType != FsPrecipitationType.None &&
                    obvanex.Properties.Weather.Default.CloudLayer_PrecipitationRate)
                {
                    stringBuilder = stringBuilder.Append($"rate: {selectedL.PrecipitationRate}, ");
                }

                if (obvanex.Properties.Weather.Default.CloudLayer_PrecipitationType)
                {
                    stringBuilder = stringBuilder.Append($"prec: {selectedL.PrecipitationType}, ");
                }

                if (obvanex.Properties.Weather.Default.CloudLayer_Turbulence)
                {
                    stringBuilder = stringBuilder.Append($"turb: {selectedL.Turbulence}, ");
                }

                if (obvanex.Properties.Weather.Default.CloudLayer_DistanceToTop)
                {
                    // Uses the same distance arithmetic as the ascending report, measured from the
                    // current MSL altitude.
                    stringBuilder = stringBuilder.Append($"distToTop: {selectedL.UpperAltitudeFeet - this.Options.AircraftAltitudeMSL()}ft, ");
                }

                if (obvanex.Properties.Weather.Default.CloudLayer_DistanceToBottom)
                {
                    stringBuilder = stringBuilder.Append($"distToBottom: {this.Options.AircraftAltitudeMSL() - selectedL.LowerAltitudeFeet}ft");
                }
            }
            else
            {
                if (obvanex.Properties.Weather.Default.CloudLayer_OutOfCloud)
                {
                    stringBuilder = stringBuilder.Append($"out of cloud, ");
                }

                if (aboveSel != null)
                {
                    if (obvanex.Properties.Weather.Default.CloudLayer_DistanceToCloudAbove)
                    {
                        stringBuilder = stringBuilder.Append($"distToCloudAbove: {aboveSel.LowerAltitudeFeet - this.Options.AircraftAltitudeMSL()}ft, ");
                    }
                }
                else if (obvanex.Properties.Weather.Default.CloudLayer_NoCloudsAbove)
                {
                    stringBuilder = stringBuilder.Append($"no cloud above, ");
                }

                if (belowSel != null)
                {
                    if (obvanex.Properties.Weather.Default.CloudLayer_DistanceToCloudBelow)
                    {
                        stringBuilder = stringBuilder.Append($"distToCloudBelow: {this.Options.AircraftAltitudeMSL() - belowSel.UpperAltitudeFeet}ft");
                    }
                }
                else if (obvanex.Properties.Weather.Default.CloudLayer_NoCloudsBelow)
                {
                    stringBuilder = stringBuilder.Append($"no cloud below");
                }
            }

            if (stringBuilder.Length == 0)
            {
                stringBuilder.Append("No cloud selected");
            }

            this.rbg(string.Empty, string.Empty, false, stringBuilder.ToString(), true, false, false);
        }
        #endregion

        #region AI Traffic
        /// <summary>
        /// Refreshes AI traffic from FSUIPC and shows it in a dialog, or speaks a message when
        /// there is none.
        /// </summary>
        private void ReportAiTraffic()
        {
            var aiTrafficServices = FSUIPCConnection.AITrafficServices;
            // The identifier flags are set before the refresh so that the refreshed lists are
            // built with them.
            aiTrafficServices.UpdateExtendedPlaneIndentifiers(false, true, true, false);
            // The notice is output before the refresh call starts.
            Tolk.Output("Updating AI Traffic", false);
            aiTrafficServices.RefreshAITrafficInformation();
            List<AIPlaneInfo> allGroundAircraft = aiTrafficServices.GroundTraffic;
            List<AIPlaneInfo> allAirborneAircraft = aiTrafficServices.AirborneTraffic;

            // The dialog is skipped only when both lists are empty; traffic in either list alone
            // is enough to open it.
            if (allGroundAircraft.Count == 0 && allAirborneAircraft.Count == 0)
            {
                this.rbg(string.Empty, string.Empty, false, "No AI traffic found", true, false, false);
                return;
            }

            AiTrafficDialog displayWindow = new AiTrafficDialog(allGroundAircraft, allAirborneAircraft);
            // ShowDialog is modal, so this method does not return until the user closes the
            // window.
            displayWindow.ShowDialog();
        }
        private void SpeakStatus()
        {
            Tolk.Output(Localization.Strings.RingBuoy, false);
        }
        #endregion

        #region Payload
        /// <summary>
        /// Reports one entry of fuelTanks, where st is a 1-based station number: with four tanks,
        /// st = 4 reads index 3 and st = 5 is answered with the invalid-station message.
        /// </summary>
        private void ReportFuelTank(int st)
        {
            // Payload data is refreshed before any tank value is read.
            FSUIPCConnection.PayloadServices.RefreshData();

            if (st > fuelTanks.Count)
            {
                this.rbg(string.Empty, string.Empty, false, "invalid station number", true, false, false);
                return;
            }

            FsFuelTank tankInfo = fuelTanks[st - 1];

            FSFuelTanks tankCode = tankInfo.Tank;
            // The tank's enum name is spoken as the station description.
            string stationDescription = tankCode.ToString();
            // tankLevelRaw is reused as scratch for percentage, weight and gallons in turn; each
            // value is formatted to a string before it is overwritten.
            double tankLevelRaw = tankInfo.LevelPercentage;
            // N1 gives one decimal place with group separators for the current culture; for
            // example 1234.56 becomes 1,234.6 under an English culture.
            string stationLevelPercentage = tankLevelRaw.ToString("N1");

            string stationWeight = null;
            // The weight follows the UseMetric setting, choosing kilograms or pounds.
            if (obvanex.Properties.Settings.Default.UseMetric)
            {
                tankLevelRaw = tankInfo.WeightKgs;
                stationWeight = tankLevelRaw.ToString("N1");
            }
            else
            {
                tankLevelRaw = tankInfo.WeightLbs;
                stationWeight = tankLevelRaw.ToString("N1");
            }

            // The fluid quantity is always in US gallons, whatever the UseMetric setting.
            tankLevelRaw = tankInfo.LevelUSGallons;
            string stationFluidQty = tankLevelRaw.ToString("N1");

            // The unit label is chosen by the same UseMetric check as the weight above, which
            // keeps number and label in step.
            if (obvanex.Properties.Settings.Default.UseMetric)
            {
                this.rbg(
                string.Empty,
                string.Empty,
                false,
                $"{stationDescription}: {stationLevelPercentage}%, {stationWeight}, Kgs, ({stationFluidQty} USG)",
                true, false, false);
            }
            else
            {
                this.rbg(
                string.Empty,
                string.Empty,
                false,
                $"{stationDescription}: {stationLevelPercentage}%, {stationWeight} Lbs ({stationFluidQty} USG)",
                true, false, false);
            }
        }
        /// <summary>
        /// Reads the station count and four station weights from SimVariables offsets, rounds each
        /// weight to a whole number, and speaks a header followed by one line per station.
        /// </summary>
        private void ReportPayloadStations()
        {
            ushort stationCount = SimVariables.Offset0AD0.Value; // number of stations

            // All four weights are read and rounded up front, even for stations that the count
            // later leaves out.
            double stationWeight0AF4 = Math.Round(SimVariables.Offset0AF4.Value);
            double stationWeight0B6C = Math.Round(SimVariables.Offset0B6C.Value);
            double stationWeight0BE4 = Math.Round(SimVariables.Offset0BE4.Value);
            double stationWeight0C5C = Math.Round(SimVariables.Offset0C5C.Value);

            this.rbg(
                string.Empty,
                string.Empty,
                false,
                "Station Weights:",
                true, false, false);

            // Station one is spoken whatever the station count, even zero; stations two to four
            // each need a count at least equal to their number, so a count of 3 yields lines for
            // stations one, two and three.
            this.rbg(
                string.Empty,
                string.Empty,
                false,
                $"Station One : {stationWeight0AF4} lbs",
                true, false, false);

            if (stationCount >= 2)
            {
                this.rbg(
                    string.Empty,
                    string.Empty,
                    false,
                    $"Station Two : {stationWeight0B6C} lbs",
                    true, false, false);
            }

            if (stationCount >= 3)
            {
                this.rbg(
                    string.Empty,
                    string.Empty,
                    false,
                    $"Station Three : {stationWeight0BE4} lbs",
                    true, false, false);
            }

            if (stationCount >= 4)
            {
                this.rbg(
                    string.Empty,
                    string.Empty,
                    false,
                    $"Station Four : {stationWeight0C5C} lbs",
                    true, false, false);
            }
        }
        /// <summary>
        /// Speaks three lines: fuel weight in pounds, fuel volume in US gallons, and the sum of the
        /// four station weights.
        /// </summary>
        private void ReportFuelTotals()
        {
            PayloadServices payloadServices = FSUIPCConnection.PayloadServices;
            payloadServices.RefreshData();
            // N0 rounds to a whole number with group separators, so 2345.6 is spoken as 2,346
            // under an English culture.
            string payloadWeight = payloadServices.FuelWeightLbs.ToString("N0");
            string fluidWeight = payloadServices.FuelLevelUSGallons.ToString("N0");

            this.rbg(
                string.Empty,
                string.Empty,
                false,
                $"Payload international weight = {payloadWeight} Lbs",
                true, false, false);

            this.rbg(
                string.Empty,
                string.Empty,
                false,
                $"{fluidWeight} USG",
                true, false, false);

            // The cast makes the first operand a double, so the whole sum is done in double
            // arithmetic; all four station offsets are added whatever the station count. For
            // example, weights of 170.4, 190.3, 0 and 0 sum to 360.7, which is rounded to 361
            // below.
            double totalWeightLbs = (double)SimVariables.Offset0AF4.Value +
                                    SimVariables.Offset0B6C.Value +
                                    SimVariables.Offset0BE4.Value +
                                    SimVariables.Offset0C5C.Value;
            totalWeightLbs = Math.Round(totalWeightLbs);

            this.rbg(
                string.Empty,
                string.Empty,
                false,
                $"Total Fuel and Payload = {totalWeightLbs}",
                true, false, false);
        }
        #endregion
    }
}
