/*
 * Shows and edits server settings taken from the locator's aircraft data: two text and number
 * pairs, a third text box and a range display. On load it attaches handlers to six settings events
 * and raises each with the current value. Every handler writes its box through a thread-pool hop
 * back onto the dispatcher. An edit reaches settings only when Return is pressed in its box, and a
 * box's whole text is selected when it gains focus.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace App.Views
{
    public sealed partial class ValuesPanel : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Set only when the locator returns data; the Apply methods use it without a check, so
        /// they depend on that load.
        /// </summary>
        private ServerSettings settings;

        public ValuesPanel()
        {
            InitializeComponent();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // GetAircraftData is called twice. The focus and title step at the end is queued
            // whether or not settings were found.
            if (ServiceLocator.GetAircraftData() != null)
            {
                settings = ServiceLocator.GetAircraftData().GetServerSettings();
                // Handlers are only added here, never removed. If GetServerSettings hands back the
                // same object on a later Loaded, each handler is attached again and then runs once
                // per attachment.
                settings.PrimaryStatusChanged += new EventHandler<StatusEventArgs>(OnPrimaryStatusChanged);
                settings.PrimaryInfoChanged += new EventHandler<InfoEventArgs>(OnPrimaryInfoChanged);
                settings.SecondaryStatusChanged += new EventHandler<StatusEventArgs>(OnSecondaryStatusChanged);
                settings.SecondaryInfoChanged += new EventHandler<InfoEventArgs>(OnSecondaryInfoChanged);
                settings.DataChanged += new EventHandler<DataEventArgs>(OnDataChanged);
                settings.RangeChanged += new EventHandler<RangeEventArgs>(OnRangeChanged);
                // Raising the events with the current values fills every box at load through the
                // same workers as live changes. The range event carries start and end together.
                settings.PrimaryStatusChanged?.Invoke(this, new StatusEventArgs(settings.Primary()));
                settings.PrimaryInfoChanged?.Invoke(this, new InfoEventArgs(settings.PrimaryInfo()));
                settings.SecondaryStatusChanged?.Invoke(this, new StatusEventArgs(settings.Secondary()));
                settings.SecondaryInfoChanged?.Invoke(this, new InfoEventArgs(settings.SecondaryInfo()));
                settings.DataChanged?.Invoke(this, new DataEventArgs(settings.Data()));
                settings.RangeChanged?.Invoke(this, new RangeEventArgs(settings.RangeStart(), settings.RangeEnd()));
            }
            // ContextIdle defers focusing until layout and rendering are done, so FirstTextBox can
            // take focus.
            Dispatcher.InvokeAsync(FocusFirstTextBox, DispatcherPriority.ContextIdle);
        }

        private void OnPrimaryStatusChanged(object sender, StatusEventArgs e)
        {
            // As in the other handlers, the worker runs on the thread pool only to queue a
            // UI-thread write.
            Task.Run(new PrimaryStatusWorker { Owner = this, Args = e }.Run);
        }

        private void OnPrimaryInfoChanged(object sender, InfoEventArgs e)
        {
            Task.Run(new PrimaryInfoWorker { Owner = this, Args = e }.Run);
        }

        private void OnSecondaryStatusChanged(object sender, StatusEventArgs e)
        {
            Task.Run(new SecondaryStatusWorker { Owner = this, Args = e }.Run);
        }

        private void OnSecondaryInfoChanged(object sender, InfoEventArgs e)
        {
            Task.Run(new SecondaryInfoWorker { Owner = this, Args = e }.Run);
        }

        private void OnDataChanged(object sender, DataEventArgs e)
        {
            Task.Run(new DataWorker { Owner = this, Args = e }.Run);
        }

        private void OnRangeChanged(object sender, RangeEventArgs e)
        {
            Task.Run(new RangeWorker { Owner = this, Args = e }.Run);
        }

        private void OnFirstTextBoxKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Only Return commits. Other keys just edit the box, and nothing reaches settings
            // until Return is pressed.
            if (e.Key == System.Windows.Input.Key.Return)
            {
                Task.Run(QueueFirstText);
            }
        }

        private void OnFirstNumberBoxKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                Task.Run(QueueFirstNumber);
            }
        }

        private void OnSecondTextBoxKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                Task.Run(QueueSecondText);
            }
        }

        private void OnSecondNumberBoxKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                Task.Run(QueueSecondNumber);
            }
        }

        private void OnThirdTextBoxKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                Task.Run(QueueThirdText);
            }
        }

        private void OnFirstTextBoxGotFocus(object sender, RoutedEventArgs e)
        {
            // Selecting on a later dispatcher turn, not inside GotFocus, applies the selection
            // after the input event that gave focus has been handled.
            Task.Run(QueueSelectFirstText);
        }

        private void OnFirstNumberBoxGotFocus(object sender, RoutedEventArgs e)
        {
            Task.Run(QueueSelectFirstNumber);
        }

        private void OnSecondTextBoxGotFocus(object sender, RoutedEventArgs e)
        {
            Task.Run(QueueSelectSecondText);
        }

        private void OnSecondNumberBoxGotFocus(object sender, RoutedEventArgs e)
        {
            Task.Run(QueueSelectSecondNumber);
        }

        private void OnThirdTextBoxGotFocus(object sender, RoutedEventArgs e)
        {
            Task.Run(QueueSelectThirdText);
        }

        private void FocusFirstTextBox() {
            Window window = Window.GetWindow(this);
            if (!(window is null))
            {
                window.Title = StringLookup.elq(1164369916);
            }

            // Focusing FirstTextBox raises its GotFocus, which in turn selects its whole text.
            FirstTextBox.Focus();
        }

        private void QueueFirstText() {
            this.Dispatcher.InvokeAsync(ApplyFirstText);
        }

        private void ApplyFirstText() {
            // Primary has a text overload and a port overload; this one passes the box text
            // unchanged, even when it is empty.
            settings.Primary(FirstTextBox.Text);
        }

        private void QueueFirstNumber() {
            this.Dispatcher.InvokeAsync(ApplyFirstNumber);
        }

        private void ApplyFirstNumber() {
            // TryParse accepts only whole numbers from 0 to 65535. For example, "8080" sends 8080,
            // while "70000", "-1", "abc" or an empty box send nothing and the typed text stays in
            // place.
            if (ushort.TryParse(FirstNumberBox.Text, out ushort port))
            {
                settings.Primary(port);
            }
        }

        private void QueueSecondText() {
            this.Dispatcher.InvokeAsync(ApplySecondText);
        }

        private void ApplySecondText() {
            // Passes the box text unchanged to the text overload of Secondary.
            settings.Secondary(SecondTextBox.Text);
        }

        private void QueueSecondNumber() {
            this.Dispatcher.InvokeAsync(ApplySecondNumber);
        }

        private void ApplySecondNumber() {
            // Same range rule as ApplyFirstNumber; invalid text leaves Secondary unchanged.
            if (ushort.TryParse(SecondNumberBox.Text, out ushort port))
            {
                settings.Secondary(port);
            }
        }

        private void QueueThirdText() {
            this.Dispatcher.InvokeAsync(ApplyThirdText);
        }

        private void ApplyThirdText() {
            // The third text box commits through Data, and no key handler writes the range box.
            settings.Data(ThirdTextBox.Text);
        }

        private void QueueSelectFirstText() {
            this.Dispatcher.InvokeAsync(SelectFirstText);
        }

        private void SelectFirstText() {
            // Runs on the UI thread, after focus has settled.
            FirstTextBox.SelectAll();
        }

        private void QueueSelectFirstNumber() {
            this.Dispatcher.InvokeAsync(SelectFirstNumber);
        }

        private void SelectFirstNumber() {
            FirstNumberBox.SelectAll();
        }

        private void QueueSelectSecondText() {
            this.Dispatcher.InvokeAsync(SelectSecondText);
        }

        private void SelectSecondText() {
            SecondTextBox.SelectAll();
        }

        private void QueueSelectSecondNumber() {
            this.Dispatcher.InvokeAsync(SelectSecondNumber);
        }

        private void SelectSecondNumber() {
            SecondNumberBox.SelectAll();
        }

        private void QueueSelectThirdText() {
            this.Dispatcher.InvokeAsync(SelectThirdText);
        }

        private void SelectThirdText() {
            ThirdTextBox.SelectAll();
        }

        private sealed partial class RangeWorker
        {
            public ValuesPanel Owner;
            public RangeEventArgs Args;
            public Action Callback;

            public void Run()
            {
                // Start and end are joined by one space; for example, 10 and 20 show as "10 20".
                Callback = () => Owner.ThirdAuxBox.Text = $"{Args.Start} {Args.End}";
                Owner.Dispatcher.InvokeAsync(Callback);
            }
        }

        private sealed partial class PrimaryStatusWorker
        {
            public ValuesPanel Owner;
            public StatusEventArgs Args;
            public Action Callback;

            public void Run()
            {
                // The primary status text fills FirstTextBox, the box that commits through
                // Primary(string).
                Callback = () => Owner.FirstTextBox.Text = Args.Value;
                Owner.Dispatcher.InvokeAsync(Callback);
            }
        }

        private sealed partial class SecondaryStatusWorker
        {
            public ValuesPanel Owner;
            public StatusEventArgs Args;
            public Action Callback;

            public void Run()
            {
                Callback = () => Owner.SecondTextBox.Text = Args.Value;
                Owner.Dispatcher.InvokeAsync(Callback);
            }
        }

        private sealed partial class DataWorker
        {
            public ValuesPanel Owner;
            public DataEventArgs Args;
            public Action Callback;

            public void Run()
            {
                Callback = () => Owner.ThirdTextBox.Text = Args.Value;
                Owner.Dispatcher.InvokeAsync(Callback);
            }
        }

        private sealed partial class SecondaryInfoWorker
        {
            public ValuesPanel Owner;
            public InfoEventArgs Args;
            public Action Callback;

            public void Run()
            {
                // The value is shown as its ToString text, in the box that commits through
                // Secondary(ushort).
                Callback = () => Owner.SecondNumberBox.Text = Args.Value.ToString();
                Owner.Dispatcher.InvokeAsync(Callback);
            }
        }

        private sealed partial class PrimaryInfoWorker
        {
            public ValuesPanel Owner;
            public InfoEventArgs Args;
            public Action Callback;

            public void Run()
            {
                // The value is shown as its ToString text, in the box that commits through
                // Primary(ushort).
                Callback = () => Owner.FirstNumberBox.Text = Args.Value.ToString();
                Owner.Dispatcher.InvokeAsync(Callback);
            }
        }
    }
}
