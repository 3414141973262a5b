/*
 * Binds a panel to a ChannelViewModel obtained from ServiceLocator: the toggles FirstToggle to
 * FourthToggle, the text box NameBox, and start and stop actions. On load it attaches one handler
 * to each of eleven view-model change events, then raises them with the current values so the
 * controls start filled. Every change event and toggle click takes the same route: a Task.Run hop
 * to the thread pool, then Dispatcher.InvokeAsync back to the UI thread, where the control is
 * actually written. A toggle click flips a model value and reads it back, and the change event for
 * that value sets the same toggle, so view and model agree whichever side changed.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace App.Views
{
    public sealed partial class ControlPanel : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Set only in OnLoaded, when the locator returns a ChannelViewModel; the click handlers
        /// and Toggle methods use it without a null check, so they depend on that load having
        /// succeeded.
        /// </summary>
        private ChannelViewModel viewModel;

        public ControlPanel()
        {
            InitializeComponent();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // GetAircraftData is called twice, once for the type test and once for the cast. For
            // any other result the method returns before subscribing, before raising the events
            // and before queuing the focus step, and viewModel keeps whatever it held before.
            if (ServiceLocator.GetAircraftData() is ChannelViewModel)
            {
                viewModel = ServiceLocator.GetAircraftData() as ChannelViewModel;
            }
            else
            {
                return;
            }
            // Removing each handler before adding it keeps one subscription from this control per
            // event, even though WPF can raise Loaded again when the control is re-added to the
            // visual tree. Removing a handler that is not attached does nothing, so the first load
            // is unaffected.
            viewModel.FirstValueChanged -= new EventHandler<SelectionEventArgs>(OnFirstValueChanged);
            viewModel.SecondValueChanged -= new EventHandler<SelectionEventArgs>(OnSecondValueChanged);
            viewModel.ThirdValueChanged -= new EventHandler<SelectionEventArgs>(OnThirdValueChanged);
            viewModel.FourthValueChanged -= new EventHandler<SelectionEventArgs>(OnFourthValueChanged);
            viewModel.FifthValueChanged -= new EventHandler<SelectionEventArgs>(OnFifthValueChanged);
            viewModel.SixthValueChanged -= new EventHandler<SelectionEventArgs>(OnSixthValueChanged);
            viewModel.SeventhValueChanged -= new EventHandler<SelectionEventArgs>(OnSeventhValueChanged);
            viewModel.EighthValueChanged -= new EventHandler<SelectionEventArgs>(OnEighthValueChanged);
            viewModel.NinthValueChanged -= new EventHandler<SelectionEventArgs>(OnNinthValueChanged);
            viewModel.TenthValueChanged -= new EventHandler<SelectionEventArgs>(OnTenthValueChanged);
            viewModel.ApuRunningChanged -= new EventHandler<SelectionEventArgs>(OnApuRunningChanged);
            viewModel.FirstValueChanged += new EventHandler<SelectionEventArgs>(OnFirstValueChanged);
            viewModel.SecondValueChanged += new EventHandler<SelectionEventArgs>(OnSecondValueChanged);
            viewModel.ThirdValueChanged += new EventHandler<SelectionEventArgs>(OnThirdValueChanged);
            viewModel.FourthValueChanged += new EventHandler<SelectionEventArgs>(OnFourthValueChanged);
            viewModel.FifthValueChanged += new EventHandler<SelectionEventArgs>(OnFifthValueChanged);
            viewModel.SixthValueChanged += new EventHandler<SelectionEventArgs>(OnSixthValueChanged);
            viewModel.SeventhValueChanged += new EventHandler<SelectionEventArgs>(OnSeventhValueChanged);
            viewModel.EighthValueChanged += new EventHandler<SelectionEventArgs>(OnEighthValueChanged);
            viewModel.NinthValueChanged += new EventHandler<SelectionEventArgs>(OnNinthValueChanged);
            viewModel.TenthValueChanged += new EventHandler<SelectionEventArgs>(OnTenthValueChanged);
            viewModel.ApuRunningChanged += new EventHandler<SelectionEventArgs>(OnApuRunningChanged);
            // Raising the change events from here pushes each current value through the same
            // handlers as a live change, which is how the controls get their first values. Every
            // subscriber on these delegates receives the call, not only this panel. Each raise
            // starts its own thread-pool task, so the resulting UI writes can land in any order.
            viewModel.FirstValueChanged?.Invoke(this, new SelectionEventArgs(viewModel.FirstValue));
            viewModel.SecondValueChanged?.Invoke(this, new SelectionEventArgs(viewModel.SecondValue));
            viewModel.ThirdValueChanged?.Invoke(this, new SelectionEventArgs(viewModel.ThirdValue));
            viewModel.FourthValueChanged?.Invoke(this, new SelectionEventArgs(viewModel.FourthValue));
            viewModel.FifthValueChanged?.Invoke(this, new SelectionEventArgs(viewModel.FifthValue));
            viewModel.SixthValueChanged?.Invoke(this, new SelectionEventArgs(viewModel.SixthValue));
            viewModel.SeventhValueChanged?.Invoke(this, new SelectionEventArgs(viewModel.SeventhValue));
            viewModel.EighthValueChanged?.Invoke(this, new SelectionEventArgs(viewModel.EighthValue));
            viewModel.NinthValueChanged?.Invoke(this, new SelectionEventArgs(viewModel.NinthValue));
            viewModel.TenthValueChanged?.Invoke(this, new SelectionEventArgs(viewModel.TenthValue));
            viewModel.ApuRunningChanged?.Invoke(this, new SelectionEventArgs(viewModel.APURunning));
            // ContextIdle priority defers the focus and title step until the dispatcher has
            // finished higher-priority work such as layout and rendering, so FirstToggle exists on
            // screen when it is focused.
            Dispatcher.InvokeAsync(FocusFirstToggle, DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// Each change handler wraps its event arguments in a worker object and starts the worker
        /// on the thread pool. The worker only queues a callback on the dispatcher, because WPF
        /// controls may be touched only from their own thread. The handler returns at once, so the
        /// code raising the event never waits for the UI.
        /// </summary>
        private void OnFirstValueChanged(object sender, SelectionEventArgs e)
        {
            Task.Run(new FirstValueWorker { Owner = this, Args = e }.Run);
        }

        private void OnSecondValueChanged(object sender, SelectionEventArgs e)
        {
            Task.Run(new SecondValueWorker { Owner = this, Args = e }.Run);
        }

        private void OnThirdValueChanged(object sender, SelectionEventArgs e)
        {
            Task.Run(new ThirdValueWorker { Owner = this, Args = e }.Run);
        }

        private void OnFourthValueChanged(object sender, SelectionEventArgs e)
        {
            Task.Run(new FourthValueWorker { Owner = this, Args = e }.Run);
        }

        private void OnFifthValueChanged(object sender, SelectionEventArgs e)
        {
            Task.Run(new FifthValueWorker { Owner = this, Args = e }.Run);
        }

        private void OnSixthValueChanged(object sender, SelectionEventArgs e)
        {
            Task.Run(new SixthValueWorker { Owner = this, Args = e }.Run);
        }

        private void OnSeventhValueChanged(object sender, SelectionEventArgs e)
        {
            Task.Run(new SeventhValueWorker { Owner = this, Args = e }.Run);
        }

        private void OnEighthValueChanged(object sender, SelectionEventArgs e)
        {
            Task.Run(new EighthValueWorker { Owner = this, Args = e }.Run);
        }

        private void OnNinthValueChanged(object sender, SelectionEventArgs e)
        {
            Task.Run(new NinthValueWorker { Owner = this, Args = e }.Run);
        }

        private void OnTenthValueChanged(object sender, SelectionEventArgs e)
        {
            Task.Run(new TenthValueWorker { Owner = this, Args = e }.Run);
        }

        /// <summary>
        /// ApuRunningChanged is served by EleventhValueWorker, which writes into NameBox like most
        /// of the value workers.
        /// </summary>
        private void OnApuRunningChanged(object sender, SelectionEventArgs e)
        {
            Task.Run(new EleventhValueWorker { Owner = this, Args = e }.Run);
        }

        /// <summary>
        /// The click hops to the thread pool only to queue ToggleFirst back on the dispatcher, so
        /// the model change runs after this click handler has returned.
        /// </summary>
        private void OnFirstToggleClick(object sender, RoutedEventArgs e)
        {
            Task.Run(QueueFirstToggle);
        }

        /// <summary>
        /// SecondToggle drives FifthValue, not SecondValue; see ToggleSecond.
        /// </summary>
        private void OnSecondToggleClick(object sender, RoutedEventArgs e)
        {
            Task.Run(QueueSecondToggle);
        }

        private void OnThirdToggleClick(object sender, RoutedEventArgs e)
        {
            Task.Run(QueueThirdToggle);
        }

        private void OnFourthToggleClick(object sender, RoutedEventArgs e)
        {
            Task.Run(QueueFourthToggle);
        }

        /// <summary>
        /// Start and Stop run directly on the UI thread, without the thread-pool hop the toggles
        /// use.
        /// </summary>
        private void OnStartClick(object sender, RoutedEventArgs e)
        {
            viewModel.Start();
        }

        private void OnStopClick(object sender, RoutedEventArgs e)
        {
            viewModel.Stop();
        }

        /// <summary>
        /// Window.GetWindow returns null when the control is not hosted in a Window; in that case
        /// only the focus is set and no title is written.
        /// </summary>
        private void FocusFirstToggle()
        {
            this.FirstToggle.Focus();
            var window = Window.GetWindow(this);
            if (window != null)
            {
                window.Title = StringLookup.elq(1164203100);
            }
        }

        private void QueueFirstToggle()
        {
            this.Dispatcher.InvokeAsync(ToggleFirst);
        }

        private void ToggleFirst()
        {
            // The model value is flipped first, and the toggle is then set from the model's new
            // value compared with a fixed StringLookup string. This overwrites the checked state
            // the click itself left, so the toggle always shows what the model now holds.
            viewModel.ToggleFirstValue();
            FirstToggle.IsChecked = viewModel.FirstValue.Value == StringLookup.elq(1164365845);
        }

        private void QueueSecondToggle()
        {
            this.Dispatcher.InvokeAsync(ToggleSecond);
        }

        private void ToggleSecond()
        {
            // Toggle mapping: SecondToggle flips and reads FifthValue, ThirdToggle SixthValue and
            // FourthToggle NinthValue. FifthValueWorker, SixthValueWorker and NinthValueWorker
            // write those same toggles when the model reports a change.
            viewModel.ToggleFifthValue();
            SecondToggle.IsChecked = viewModel.FifthValue.Value == StringLookup.elq(1164365845);
        }

        private void QueueThirdToggle()
        {
            this.Dispatcher.InvokeAsync(ToggleThird);
        }

        private void ToggleThird()
        {
            viewModel.ToggleSixthValue();
            ThirdToggle.IsChecked = viewModel.SixthValue.Value == StringLookup.elq(1164365845);
        }

        private void QueueFourthToggle()
        {
            this.Dispatcher.InvokeAsync(ToggleFourth);
        }

        private void ToggleFourth()
        {
            viewModel.ToggleNinthValue();
            FourthToggle.IsChecked = viewModel.NinthValue.Value == StringLookup.elq(1164365845);
        }

        private sealed partial class FirstValueWorker
        {
            /// <summary>
            /// Owner and Args are filled by the event handler before Run is started on the thread
            /// pool.
            /// </summary>
            public ControlPanel Owner;
            public SelectionEventArgs Args;
            /// <summary>
            /// Callback is kept in a field only to hand it to the dispatcher; each Run builds it
            /// again.
            /// </summary>
            public Action Callback;

            public void Run()
            {
                // The toggle is checked only when the value equals the fixed StringLookup string;
                // any other value unchecks it.
                Callback = () => Owner.FirstToggle.IsChecked = Args.Value == StringLookup.elq(1164365845);
                Owner.Dispatcher.InvokeAsync(Callback);
            }
        }

        private sealed partial class EighthValueWorker
        {
            public ControlPanel Owner;
            public SelectionEventArgs Args;
            public Action Callback;

            /// <summary>
            /// A value that no toggle drives is shown in NameBox.
            /// </summary>
            public void Run()
            {
                // NameBox is also written by the Second, Third, Fourth, Seventh, Tenth and
                // Eleventh workers, so the box shows whichever of these callbacks the dispatcher
                // ran last.
                Callback = () => Owner.NameBox.Text = Args.Value;
                Owner.Dispatcher.InvokeAsync(Callback);
            }
        }

        private sealed partial class FourthValueWorker
        {
            public ControlPanel Owner;
            public SelectionEventArgs Args;
            public Action Callback;

            public void Run()
            {
                // Writes the shared NameBox; see EighthValueWorker.
                Callback = () => Owner.NameBox.Text = Args.Value;
                Owner.Dispatcher.InvokeAsync(Callback);
            }
        }

        private sealed partial class ThirdValueWorker
        {
            public ControlPanel Owner;
            public SelectionEventArgs Args;
            public Action Callback;

            public void Run()
            {
                // Writes the shared NameBox; a later callback from another worker replaces this
                // text.
                Callback = () => Owner.NameBox.Text = Args.Value;
                Owner.Dispatcher.InvokeAsync(Callback);
            }
        }

        private sealed partial class TenthValueWorker
        {
            public ControlPanel Owner;
            public SelectionEventArgs Args;
            public Action Callback;

            public void Run()
            {
                // Writes the shared NameBox, like the other unmapped value workers.
                Callback = () => Owner.NameBox.Text = Args.Value;
                Owner.Dispatcher.InvokeAsync(Callback);
            }
        }

        private sealed partial class SixthValueWorker
        {
            public ControlPanel Owner;
            public SelectionEventArgs Args;
            public Action Callback;

            public void Run()
            {
                // SixthValue drives ThirdToggle, matching ToggleThird.
                Callback = () => Owner.ThirdToggle.IsChecked = Args.Value == StringLookup.elq(1164365845);
                Owner.Dispatcher.InvokeAsync(Callback);
            }
        }

        private sealed partial class SecondValueWorker
        {
            public ControlPanel Owner;
            public SelectionEventArgs Args;
            public Action Callback;

            public void Run()
            {
                // Writes the shared NameBox.
                Callback = () => Owner.NameBox.Text = Args.Value;
                Owner.Dispatcher.InvokeAsync(Callback);
            }
        }

        private sealed partial class EleventhValueWorker
        {
            public ControlPanel Owner;
            public SelectionEventArgs Args;
            public Action Callback;

            public void Run()
            {
                // Writes the ApuRunningChanged value into the shared NameBox, where a later value
                // from another worker can replace it.
                Callback = () => Owner.NameBox.Text = Args.Value;
                Owner.Dispatcher.InvokeAsync(Callback);
            }
        }

        private sealed partial class SeventhValueWorker
        {
            public ControlPanel Owner;
            public SelectionEventArgs Args;
            public Action Callback;

            public void Run()
            {
                // Writes the shared NameBox.
                Callback = () => Owner.NameBox.Text = Args.Value;
                Owner.Dispatcher.InvokeAsync(Callback);
            }
        }

        private sealed partial class NinthValueWorker
        {
            public ControlPanel Owner;
            public SelectionEventArgs Args;
            public Action Callback;

            public void Run()
            {
                // NinthValue drives FourthToggle, matching ToggleFourth.
                Callback = () => Owner.FourthToggle.IsChecked = Args.Value == StringLookup.elq(1164365845);
                Owner.Dispatcher.InvokeAsync(Callback);
            }
        }

        private sealed partial class FifthValueWorker
        {
            public ControlPanel Owner;
            public SelectionEventArgs Args;
            public Action Callback;

            public void Run()
            {
                // FifthValue drives SecondToggle, matching ToggleSecond.
                Callback = () => Owner.SecondToggle.IsChecked = Args.Value == StringLookup.elq(1164365845);
                Owner.Dispatcher.InvokeAsync(Callback);
            }
        }
    }
}
