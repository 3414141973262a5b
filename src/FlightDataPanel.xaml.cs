/*
 * Shows flight values from the AircraftData returned by ServiceLocator in text boxes. OnLoaded
 * attaches one handler per value to delegates on GetFlightData(). It then calls each delegate once
 * with the current values, so the boxes fill at once instead of waiting for the next update. Rate
 * and speed-change values are shown as a magnitude with a suffix picked by sign, and zero is shown
 * as a fixed text. Altitudes follow a user setting that picks one of two readings. For
 * ToolbarViewModel or ChannelViewModel data, two boxes get fixed text instead of live values.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace App.Views
{
    public sealed partial class FlightDataPanel : UserControl
    {
        /// <summary>
        /// Set in OnLoaded from ServiceLocator.GetAircraftData(); every event subscription in this panel is made on
        /// it.
        /// </summary>
        private AircraftData aircraft;


        public FlightDataPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The sign chooses the suffix and only the magnitude is printed. An ebo() of -5 gives "5"
        /// plus the negative-side lookup, and 0 gives a separate lookup with no number.
        /// </summary>
        private void OnRateUpdated(object sender, RateChangedArgs e)
        {
            var rate = Math.Abs(e.ebo());
            var direction = e.ebo() < 0 ? StringLookup.elq(1164331213) : StringLookup.elq(1164333645);
            RateBox.Text = rate == 0 ? StringLookup.elq(1164230263) : $"{rate}{direction}";
        }

        /// <summary>
        /// Same formatting as OnRateUpdated, written to SecondaryRateBox.
        /// </summary>
        private void OnSecondaryRateUpdated(object sender, RateChangedArgs e)
        {
            var rate = Math.Abs(e.ebo());
            var direction = e.ebo() < 0 ? StringLookup.elq(1164331213) : StringLookup.elq(1164333645);
            SecondaryRateBox.Text = rate == 0 ? StringLookup.elq(1164230263) : $"{rate}{direction}";
        }

        /// <summary>
        /// A positive value takes the first suffix and a negative one the second. Zero never
        /// reaches a suffix, because the test on ewy() == 0 replaces the text. For example, 3 gives
        /// "3" plus the first lookup, and -3 gives "3" plus the second.
        /// </summary>
        private void OnSpeedChangeUpdated(object sender, SpeedChangedArgs e)
        {
            var speed = Math.Abs(e.ewy());
            var trend = e.ewy() > 0 ? StringLookup.elq(1164373860) : StringLookup.elq(1164373868);
            SpeedChangeBox.Text = e.ewy() == 0 ? StringLookup.elq(1164230263) : $"{speed}{trend}";
        }

        /// <summary>
        /// Same formatting as OnSpeedChangeUpdated, written to SpeedBox.
        /// </summary>
        private void OnSpeedUpdated(object sender, SpeedChangedArgs e)
        {
            var speed = Math.Abs(e.ewy());
            var trend = e.ewy() > 0 ? StringLookup.elq(1164373860) : StringLookup.elq(1164373868);
            SpeedBox.Text = e.ewy() == 0 ? StringLookup.elq(1164230263) : $"{speed}{trend}";
        }


        private void OnCoordinatesUpdated(object sender, CoordinatesChangedArgs e)
        {
            // Joins mhq() and mhr() with one lookup string between them and another after them.
            CoordinatesBox.Text = $"{e.mhq()}{StringLookup.elq(1164230608)}{e.mhr()}{StringLookup.elq(1164369027)}";
        }

        private void OnAltitudeMetricUpdated(object sender, AltitudeChangedArgs e)
        {
            // The setting is read on every event, so changing it takes effect at the next update.
            // True shows hzl() and false shows hzk().
            AltitudeMetricBox.Text = obvanex.Properties.Settings.Default.DisplayAltitudesInMeters ? e.hzl().ToString() : e.hzk().ToString();
        }

        private void OnAltitudeUpdated(object sender, AltitudeChangedArgs e)
        {
            AltitudeBox.Text = obvanex.Properties.Settings.Default.DisplayAltitudesInMeters ? e.hzl().ToString() : e.hzk().ToString();
        }

        private void OnSecondaryAltitudeUpdated(object sender, AltitudeChangedArgs e)
        {
            SecondaryAltitudeBox.Text = obvanex.Properties.Settings.Default.DisplayAltitudesInMeters ? e.hzl().ToString() : e.hzk().ToString();
        }

        private void OnDistanceUpdated(object sender, DistanceArgs e)
        {
            DistanceBox.Text = e.dtf().ToString();
        }

        private void OnHeadingUpdated(object sender, HeadingChangedArgs e)
        {
            HeadingBox.Text = e.dtc().ToString();
        }

        private void OnSecondaryHeadingUpdated(object sender, HeadingChangedArgs e)
        {
            SecondaryHeadingBox.Text = e.dtc().ToString();
        }

        private void OnCounterUpdated(object sender, CounterChangedArgs e)
        {
            CounterBox.Text = e.eon().ToString();
        }

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            var data = ServiceLocator.GetAircraftData();
            if (data == null)
            {
                return;
            }
            this.aircraft = data;
            // Each handler is removed before it is added, so a second Loaded event does not attach
            // it twice. Removing a handler that was never attached does nothing.
            this.aircraft.GetFlightData().bfi -= this.OnSpeedUpdated;
            this.aircraft.GetFlightData().bfh -= this.OnSecondaryRateUpdated;
            this.aircraft.GetFlightData().bfl -= this.OnCoordinatesUpdated;
            this.aircraft.GetFlightData().bfg -= this.OnAltitudeMetricUpdated;
            this.aircraft.GetFlightData().bfc -= this.OnDistanceUpdated;
            this.aircraft.GetFlightData().bfa -= this.OnAltitudeUpdated;
            this.aircraft.GetFlightData().bfb -= this.OnSecondaryAltitudeUpdated;
            this.aircraft.GetFlightData().bfd -= this.OnHeadingUpdated;
            this.aircraft.GetFlightData().bfe -= this.OnSecondaryHeadingUpdated;
            this.aircraft.GetFlightData().bff -= this.OnCounterUpdated;
            this.aircraft.GetFlightData().bfi += this.OnSpeedUpdated;
            this.aircraft.GetFlightData().bfh += this.OnSecondaryRateUpdated;
            this.aircraft.GetFlightData().bfl += this.OnCoordinatesUpdated;
            this.aircraft.GetFlightData().bfg += this.OnAltitudeMetricUpdated;
            this.aircraft.GetFlightData().bfc += this.OnDistanceUpdated;
            this.aircraft.GetFlightData().bfa += this.OnAltitudeUpdated;
            this.aircraft.GetFlightData().bfb += this.OnSecondaryAltitudeUpdated;
            this.aircraft.GetFlightData().bfd += this.OnHeadingUpdated;
            this.aircraft.GetFlightData().bfe += this.OnSecondaryHeadingUpdated;
            this.aircraft.GetFlightData().bff += this.OnCounterUpdated;
            // For these two types, the rate and speed-change handlers are not attached, and both
            // boxes keep a fixed text.
            if (this.aircraft is ToolbarViewModel || this.aircraft is ChannelViewModel)
            {
                this.SpeedChangeBox.Text = StringLookup.elq(1164230253);
                this.RateBox.Text = StringLookup.elq(1164230253);
            }
            else
            {
                this.aircraft.GetFlightData().bfj -= this.OnRateUpdated;
                this.aircraft.GetFlightData().bfk -= this.OnSpeedChangeUpdated;
                this.aircraft.GetFlightData().bfj += this.OnRateUpdated;
                this.aircraft.GetFlightData().bfk += this.OnSpeedChangeUpdated;
            }
            // These calls come from outside the owning class, so bfa through bfl are delegate
            // members, not events. Each call reaches every subscriber, not only this panel.
            this.aircraft.GetFlightData().bfi?.Invoke(this, new SpeedChangedArgs(this.aircraft.GetFlightData().bgt()));
            this.aircraft.GetFlightData().bfh?.Invoke(this, new RateChangedArgs(this.aircraft.GetFlightData().bgs()));
            this.aircraft.GetFlightData().bfl?.Invoke(this, new CoordinatesChangedArgs(this.aircraft.GetFlightData().bgv()));
            this.aircraft.GetFlightData().bfg?.Invoke(this, new AltitudeChangedArgs(this.aircraft.GetFlightData().bgu()));
            this.aircraft.GetFlightData().bfc?.Invoke(this, new DistanceArgs(this.aircraft.GetFlightData().bgp()));
            this.aircraft.GetFlightData().bfa?.Invoke(this, new AltitudeChangedArgs(this.aircraft.GetFlightData().bgl()));
            this.aircraft.GetFlightData().bfb?.Invoke(this, new AltitudeChangedArgs(this.aircraft.GetFlightData().bgm()));
            this.aircraft.GetFlightData().bfd?.Invoke(this, new HeadingChangedArgs(this.aircraft.GetFlightData().bgn()));
            // GroundSpeed is wrapped in HeadingChangedArgs, so SecondaryHeadingBox shows that
            // value through OnSecondaryHeadingUpdated.
            this.aircraft.GetFlightData().bfe?.Invoke(this, new HeadingChangedArgs(this.aircraft.GetFlightData().GroundSpeed));
            this.aircraft.GetFlightData().bff?.Invoke(this, new CounterChangedArgs(this.aircraft.GetFlightData().bgo()));
            // For ToolbarViewModel or ChannelViewModel data, this panel adds no handler to bfj or
            // bfk. The fixed texts set above therefore stay in place.
            this.aircraft.GetFlightData().bfj?.Invoke(this, new RateChangedArgs(this.aircraft.GetFlightData().bgq()));
            this.aircraft.GetFlightData().bfk?.Invoke(this, new SpeedChangedArgs(this.aircraft.GetFlightData().bgr()));
            // Queued on the dispatcher, so it runs after the rest of this Loaded handling has
            // finished.
            this.Dispatcher.InvokeAsync(this.SetTitleAndFocus);
        }

        private void SetTitleAndFocus()
        {
            var window = Window.GetWindow(this);
            // When the panel has no hosting Window, the title is skipped, but AltitudeBox still
            // receives focus.
            if (window != null)
            {
                window.Title = StringLookup.elq(1164373633);
            }
            this.AltitudeBox.Focus();
        }

    }
    
}
