/*
 * Keeps a panel of sixteen checkable option buttons in step with a ChannelViewModel that
 * ServiceLocator supplies when the panel loads. On load the panel sets its window's title and
 * focuses the first button. If the located object is a ChannelViewModel, the panel stores it and
 * queues AttachViewModel on the dispatcher. AttachViewModel subscribes one handler per change
 * event and then raises every event with the model's current value so the buttons start out
 * showing the present state. Each handler queues a small context object's Apply, which sets one
 * button's IsChecked. Clicks flow the other way, queuing the matching SelectOption call on the
 * view model.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
    /// <summary>
    /// Interaction logic for GenericDialog.xaml
    /// </summary>
    public sealed partial class ModeSelectorPanel : UserControl
    {
        /// <summary>
        /// Set only in the Loaded handler. AttachViewModel and every ApplyOption method dereference
        /// it without a check, so they rely on Loaded having found a ChannelViewModel first.
        /// </summary>
        private ChannelViewModel _viewModel;

        /// <summary>
        /// The constructor only builds the visual tree; the view model is looked up and attached
        /// later, in the Loaded handler.
        /// </summary>
        public ModeSelectorPanel()
        {
            // Creates the named OptionButton fields from the markup; every context's Apply and the
            // focus call in the Loaded handler need them to exist.
            InitializeComponent();
        }

        /// <summary>
        /// Declared async but contains no await, so the whole body runs synchronously on the UI
        /// thread when the panel loads.
        /// </summary>
        private async void ModeSelectorPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // Window.GetWindow returns null when the panel is not hosted inside a Window, in which
            // case the title is left alone.
            Window window = Window.GetWindow(this);
            if (window != null)
            {
                // The title text comes from the StringLookup table by numeric key.
                window.Title = StringLookup.elq(1164417883);
            }

            // Gives keyboard focus to the first button even when no view model is found, since
            // this runs before the type check.
            OptionButton1.Focus();
            // When the active view model is null or of another type, nothing is subscribed.
            if (ServiceLocator.GetAircraftData() is ChannelViewModel viewModel)
            {
                // Stored so that the click handlers and the AttachViewModel call queued below can
                // reach the same instance later.
                _viewModel = viewModel;
            }
            else
            {
                // Leaving here skips queuing AttachViewModel, so no events are subscribed or
                // raised, and _viewModel keeps whatever it held before (null on a first load).
                return;
            }

            // Queued rather than called inline, and not awaited, so subscription and the initial
            // state push run after this handler returns. Loaded can fire again when the panel
            // re-enters the visual tree; AttachViewModel unsubscribes first, so a repeat leaves a
            // single subscription per event.
            base.Dispatcher.InvokeAsync(AttachViewModel);
        }

        /// <summary>
        /// Every change handler follows this shape: the sender is ignored, the args are captured in
        /// a context object, and Apply is queued on this panel's dispatcher, so the button update
        /// happens on the dispatcher's thread whichever thread raised the event.
        /// </summary>
        private void OnModelChanged(object sender, SelectionEventArgs e)
        {
            // The context exists because InvokeAsync takes a parameterless action; Apply reads
            // Owner and Args from the context's fields instead of from parameters.
            ModelChangedContext context = new ModelChangedContext();
            context.Owner = this;
            context.Args = e;
            // The queued operation is not awaited, so events raised in quick succession are
            // applied later, in dispatcher order.
            base.Dispatcher.InvokeAsync(context.Apply);
        }

        /// <summary>
        /// Ends in OptionButton1 via Option1ChangedContext. The handlers alternate between the low
        /// and high option numbers; they are independent, so their order in the class has no
        /// effect.
        /// </summary>
        private void OnOption1Changed(object sender, SelectionEventArgs e)
        {
            Option1ChangedContext context = new Option1ChangedContext();
            context.Owner = this;
            context.Args = e;
            base.Dispatcher.InvokeAsync(context.Apply);
        }

        private void OnOption9Changed(object sender, SelectionEventArgs e)
        {
            Option9ChangedContext context = new Option9ChangedContext();
            context.Owner = this;
            context.Args = e;
            base.Dispatcher.InvokeAsync(context.Apply);
        }

        private void OnOption2Changed(object sender, SelectionEventArgs e)
        {
            Option2ChangedContext context = new Option2ChangedContext();
            context.Owner = this;
            context.Args = e;
            base.Dispatcher.InvokeAsync(context.Apply);
        }

        /// <summary>
        /// Same pattern, routing the value of Option10Changed to OptionButton10.
        /// </summary>
        private void OnOption10Changed(object sender, SelectionEventArgs e)
        {
            Option10ChangedContext context = new Option10ChangedContext();
            context.Owner = this;
            context.Args = e;
            base.Dispatcher.InvokeAsync(context.Apply);
        }

        private void OnOption3Changed(object sender, SelectionEventArgs e)
        {
            Option3ChangedContext context = new Option3ChangedContext();
            context.Owner = this;
            context.Args = e;
            base.Dispatcher.InvokeAsync(context.Apply);
        }

        private void OnOption11Changed(object sender, SelectionEventArgs e)
        {
            Option11ChangedContext context = new Option11ChangedContext();
            context.Owner = this;
            context.Args = e;
            base.Dispatcher.InvokeAsync(context.Apply);
        }

        private void OnOption4Changed(object sender, SelectionEventArgs e)
        {
            Option4ChangedContext context = new Option4ChangedContext();
            context.Owner = this;
            context.Args = e;
            base.Dispatcher.InvokeAsync(context.Apply);
        }

        private void OnOption12Changed(object sender, SelectionEventArgs e)
        {
            Option12ChangedContext context = new Option12ChangedContext();
            context.Owner = this;
            context.Args = e;
            base.Dispatcher.InvokeAsync(context.Apply);
        }

        private void OnOption5Changed(object sender, SelectionEventArgs e)
        {
            Option5ChangedContext context = new Option5ChangedContext();
            context.Owner = this;
            context.Args = e;
            base.Dispatcher.InvokeAsync(context.Apply);
        }

        private void OnOption13Changed(object sender, SelectionEventArgs e)
        {
            Option13ChangedContext context = new Option13ChangedContext();
            context.Owner = this;
            context.Args = e;
            base.Dispatcher.InvokeAsync(context.Apply);
        }

        private void OnOption6Changed(object sender, SelectionEventArgs e)
        {
            Option6ChangedContext context = new Option6ChangedContext();
            context.Owner = this;
            context.Args = e;
            base.Dispatcher.InvokeAsync(context.Apply);
        }

        private void OnOption14Changed(object sender, SelectionEventArgs e)
        {
            Option14ChangedContext context = new Option14ChangedContext();
            context.Owner = this;
            context.Args = e;
            base.Dispatcher.InvokeAsync(context.Apply);
        }

        private void OnOption7Changed(object sender, SelectionEventArgs e)
        {
            Option7ChangedContext context = new Option7ChangedContext();
            context.Owner = this;
            context.Args = e;
            base.Dispatcher.InvokeAsync(context.Apply);
        }

        private void OnOption15Changed(object sender, SelectionEventArgs e)
        {
            Option15ChangedContext context = new Option15ChangedContext();
            context.Owner = this;
            context.Args = e;
            base.Dispatcher.InvokeAsync(context.Apply);
        }

        /// <summary>
        /// Last of the change handlers; there is no Option16 handler, because button sixteen's
        /// state arrives through OnModelChanged.
        /// </summary>
        private void OnOption8Changed(object sender, SelectionEventArgs e)
        {
            Option8ChangedContext context = new Option8ChangedContext();
            context.Owner = this;
            context.Args = e;
            base.Dispatcher.InvokeAsync(context.Apply);
        }

        /// <summary>
        /// Click handlers only queue a forwarding call. What the button finally shows depends on
        /// the change events the view model raises after it handles the selection.
        /// </summary>
        private void OptionButton1_Click(object sender, RoutedEventArgs e)
        {
            // Deferring the call lets the click event finish before the view model is touched.
            base.Dispatcher.InvokeAsync(ApplyOption1);
        }

        private void OptionButton9_Click(object sender, RoutedEventArgs e)
        {
            base.Dispatcher.InvokeAsync(ApplyOption9);
        }

        private void OptionButton2_Click(object sender, RoutedEventArgs e)
        {
            base.Dispatcher.InvokeAsync(ApplyOption2);
        }

        private void OptionButton10_Click(object sender, RoutedEventArgs e)
        {
            base.Dispatcher.InvokeAsync(ApplyOption10);
        }

        private void OptionButton3_Click(object sender, RoutedEventArgs e)
        {
            base.Dispatcher.InvokeAsync(ApplyOption3);
        }

        private void OptionButton11_Click(object sender, RoutedEventArgs e)
        {
            base.Dispatcher.InvokeAsync(ApplyOption11);
        }

        private void OptionButton4_Click(object sender, RoutedEventArgs e)
        {
            base.Dispatcher.InvokeAsync(ApplyOption4);
        }

        private void OptionButton12_Click(object sender, RoutedEventArgs e)
        {
            base.Dispatcher.InvokeAsync(ApplyOption12);
        }

        private void OptionButton5_Click(object sender, RoutedEventArgs e)
        {
            base.Dispatcher.InvokeAsync(ApplyOption5);
        }

        private void OptionButton13_Click(object sender, RoutedEventArgs e)
        {
            base.Dispatcher.InvokeAsync(ApplyOption13);
        }

        private void OptionButton6_Click(object sender, RoutedEventArgs e)
        {
            base.Dispatcher.InvokeAsync(ApplyOption6);
        }

        private void OptionButton14_Click(object sender, RoutedEventArgs e)
        {
            base.Dispatcher.InvokeAsync(ApplyOption14);
        }

        private void OptionButton7_Click(object sender, RoutedEventArgs e)
        {
            base.Dispatcher.InvokeAsync(ApplyOption7);
        }

        private void OptionButton15_Click(object sender, RoutedEventArgs e)
        {
            base.Dispatcher.InvokeAsync(ApplyOption15);
        }

        private void OptionButton8_Click(object sender, RoutedEventArgs e)
        {
            base.Dispatcher.InvokeAsync(ApplyOption8);
        }

        /// <summary>
        /// The only click handler whose button is refreshed by ModelChanged rather than by a
        /// matching OptionChanged event.
        /// </summary>
        private void OptionButton16_Click(object sender, RoutedEventArgs e)
        {
            base.Dispatcher.InvokeAsync(ApplyOption16);
        }

        /// <summary>
        /// Runs on the dispatcher after a successful load. It first clears and then re-adds this
        /// panel's sixteen handlers, and then raises each event once so the panel picks up the
        /// current values.
        /// </summary>
        private void AttachViewModel()
        {
            // Removing a handler that was never added does nothing, so this block is harmless on
            // the first call. On later calls it prevents the same handler from being added twice,
            // which would queue every Apply twice.
            _viewModel.ModelChanged -= OnModelChanged;
            _viewModel.Option1Changed -= OnOption1Changed;
            _viewModel.Option9Changed -= OnOption9Changed;
            _viewModel.Option2Changed -= OnOption2Changed;
            _viewModel.Option10Changed -= OnOption10Changed;
            _viewModel.Option3Changed -= OnOption3Changed;
            _viewModel.Option11Changed -= OnOption11Changed;
            _viewModel.Option4Changed -= OnOption4Changed;
            _viewModel.Option12Changed -= OnOption12Changed;
            _viewModel.Option5Changed -= OnOption5Changed;
            _viewModel.Option13Changed -= OnOption13Changed;
            _viewModel.Option6Changed -= OnOption6Changed;
            _viewModel.Option14Changed -= OnOption14Changed;
            _viewModel.Option7Changed -= OnOption7Changed;
            _viewModel.Option15Changed -= OnOption15Changed;
            _viewModel.Option8Changed -= OnOption8Changed;
            // ModelChanged plus Option1Changed through Option15Changed makes sixteen
            // subscriptions, one for each button.
            _viewModel.ModelChanged += OnModelChanged;
            _viewModel.Option1Changed += OnOption1Changed;
            _viewModel.Option9Changed += OnOption9Changed;
            _viewModel.Option2Changed += OnOption2Changed;
            _viewModel.Option10Changed += OnOption10Changed;
            _viewModel.Option3Changed += OnOption3Changed;
            _viewModel.Option11Changed += OnOption11Changed;
            _viewModel.Option4Changed += OnOption4Changed;
            _viewModel.Option12Changed += OnOption12Changed;
            _viewModel.Option5Changed += OnOption5Changed;
            _viewModel.Option13Changed += OnOption13Changed;
            _viewModel.Option6Changed += OnOption6Changed;
            _viewModel.Option14Changed += OnOption14Changed;
            _viewModel.Option7Changed += OnOption7Changed;
            _viewModel.Option15Changed += OnOption15Changed;
            _viewModel.Option8Changed += OnOption8Changed;
            // Raising each event seeds the buttons with the view model's current values. For
            // example, if Option3Value equals the lookup string, Option3Changed reaches
            // OnOption3Changed, and the queued Apply checks OptionButton3. Any other value
            // unchecks it. These invocations reach every subscriber of each event, not just this
            // panel.
            _viewModel.ModelChanged?.Invoke(this, new SelectionEventArgs(_viewModel.ModelValue));
            _viewModel.Option1Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Option1Value));
            _viewModel.Option9Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Option9Value));
            _viewModel.Option2Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Option2Value));
            _viewModel.Option10Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Option10Value));
            _viewModel.Option3Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Option3Value));
            _viewModel.Option11Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Option11Value));
            _viewModel.Option4Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Option4Value));
            _viewModel.Option12Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Option12Value));
            _viewModel.Option5Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Option5Value));
            _viewModel.Option13Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Option13Value));
            _viewModel.Option6Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Option6Value));
            // Option7 is raised before Option14 here, unlike the subscription order; each event
            // drives a different button, so the order does not change the result.
            _viewModel.Option7Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Option7Value));
            _viewModel.Option14Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Option14Value));
            _viewModel.Option15Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Option15Value));
            // The Apply calls queued by these invocations run only after AttachViewModel returns,
            // so the buttons update just after this method finishes.
            _viewModel.Option8Changed?.Invoke(this, new SelectionEventArgs(_viewModel.Option8Value));
        }

        /// <summary>
        /// Each ApplyOption method forwards to the one SelectOption method with the same number.
        /// They run on the dispatcher because the click handlers queue them.
        /// </summary>
        private void ApplyOption1()
        {
            _viewModel.SelectOption1();
        }

        private void ApplyOption9()
        {
            _viewModel.SelectOption9();
        }

        private void ApplyOption2()
        {
            _viewModel.SelectOption2();
        }

        private void ApplyOption10()
        {
            _viewModel.SelectOption10();
        }

        private void ApplyOption3()
        {
            _viewModel.SelectOption3();
        }

        private void ApplyOption11()
        {
            _viewModel.SelectOption11();
        }

        private void ApplyOption4()
        {
            _viewModel.SelectOption4();
        }

        private void ApplyOption12()
        {
            _viewModel.SelectOption12();
        }

        private void ApplyOption5()
        {
            _viewModel.SelectOption5();
        }

        private void ApplyOption13()
        {
            _viewModel.SelectOption13();
        }

        private void ApplyOption6()
        {
            _viewModel.SelectOption6();
        }

        private void ApplyOption14()
        {
            _viewModel.SelectOption14();
        }

        private void ApplyOption7()
        {
            _viewModel.SelectOption7();
        }

        private void ApplyOption15()
        {
            _viewModel.SelectOption15();
        }

        private void ApplyOption8()
        {
            _viewModel.SelectOption8();
        }

        /// <summary>
        /// Reached from OptionButton16's click handler; the result shows on that button only
        /// through a later ModelChanged event.
        /// </summary>
        private void ApplyOption16()
        {
            _viewModel.SelectOption16();
        }

        private sealed partial class Option14ChangedContext
        {
            /// <summary>
            /// The panel whose button Apply sets. It is filled in just before Apply is queued.
            /// </summary>
            public ModeSelectorPanel Owner;

            /// <summary>
            /// Holds the value as it was when the event fired, so a later change to the view model
            /// does not alter what this queued Apply writes.
            /// </summary>
            public SelectionEventArgs Args;

            public void Apply()
            {
                // Assigning the result of == stores only true or false, so the button is never
                // left in the indeterminate null state. Every context compares against the same
                // lookup key.
                Owner.OptionButton14.IsChecked = Args.Value == StringLookup.elq(1164365845);
            }
        }

        private sealed partial class Option2ChangedContext
        {
            /// <summary>
            /// Same fields and use as the other contexts; only the target button differs.
            /// </summary>
            public ModeSelectorPanel Owner;

            public SelectionEventArgs Args;

            public void Apply()
            {
                // Checked only when the value equals the shared lookup string; any other value
                // unchecks OptionButton2.
                Owner.OptionButton2.IsChecked = Args.Value == StringLookup.elq(1164365845);
            }
        }

        private sealed partial class Option4ChangedContext
        {
            public ModeSelectorPanel Owner;

            public SelectionEventArgs Args;

            public void Apply()
            {
                // Same comparison, applied to OptionButton4.
                Owner.OptionButton4.IsChecked = Args.Value == StringLookup.elq(1164365845);
            }
        }

        private sealed partial class Option3ChangedContext
        {
            public ModeSelectorPanel Owner;

            public SelectionEventArgs Args;

            public void Apply()
            {
                // Same comparison, applied to OptionButton3.
                Owner.OptionButton3.IsChecked = Args.Value == StringLookup.elq(1164365845);
            }
        }

        private sealed partial class Option15ChangedContext
        {
            public ModeSelectorPanel Owner;

            public SelectionEventArgs Args;

            public void Apply()
            {
                // Same comparison, applied to OptionButton15.
                Owner.OptionButton15.IsChecked = Args.Value == StringLookup.elq(1164365845);
            }
        }

        private sealed partial class Option7ChangedContext
        {
            public ModeSelectorPanel Owner;

            public SelectionEventArgs Args;

            public void Apply()
            {
                // Same comparison, applied to OptionButton7.
                Owner.OptionButton7.IsChecked = Args.Value == StringLookup.elq(1164365845);
            }
        }

        private sealed partial class Option10ChangedContext
        {
            public ModeSelectorPanel Owner;

            public SelectionEventArgs Args;

            public void Apply()
            {
                // Same comparison, applied to OptionButton10.
                Owner.OptionButton10.IsChecked = Args.Value == StringLookup.elq(1164365845);
            }
        }

        private sealed partial class Option5ChangedContext
        {
            public ModeSelectorPanel Owner;

            public SelectionEventArgs Args;

            public void Apply()
            {
                // Same comparison, applied to OptionButton5.
                Owner.OptionButton5.IsChecked = Args.Value == StringLookup.elq(1164365845);
            }
        }

        private sealed partial class ModelChangedContext
        {
            /// <summary>
            /// Filled in by OnModelChanged; Apply writes to OptionButton16 rather than to an option
            /// button with a matching number.
            /// </summary>
            public ModeSelectorPanel Owner;

            public SelectionEventArgs Args;

            /// <summary>
            /// ModelChanged carries the state of the sixteenth button, which has no OptionChanged event.
            /// </summary>
            public void Apply()
            {
                Owner.OptionButton16.IsChecked = Args.Value == StringLookup.elq(1164365845);
            }
        }

        private sealed partial class Option6ChangedContext
        {
            public ModeSelectorPanel Owner;

            public SelectionEventArgs Args;

            public void Apply()
            {
                // Same comparison, applied to OptionButton6.
                Owner.OptionButton6.IsChecked = Args.Value == StringLookup.elq(1164365845);
            }
        }

        private sealed partial class Option9ChangedContext
        {
            public ModeSelectorPanel Owner;

            public SelectionEventArgs Args;

            public void Apply()
            {
                // Same comparison, applied to OptionButton9.
                Owner.OptionButton9.IsChecked = Args.Value == StringLookup.elq(1164365845);
            }
        }

        private sealed partial class Option13ChangedContext
        {
            public ModeSelectorPanel Owner;

            public SelectionEventArgs Args;

            public void Apply()
            {
                // Same comparison, applied to OptionButton13.
                Owner.OptionButton13.IsChecked = Args.Value == StringLookup.elq(1164365845);
            }
        }

        private sealed partial class Option1ChangedContext
        {
            public ModeSelectorPanel Owner;

            public SelectionEventArgs Args;

            public void Apply()
            {
                // Same comparison, applied to OptionButton1, the button that receives focus on
                // load.
                Owner.OptionButton1.IsChecked = Args.Value == StringLookup.elq(1164365845);
            }
        }

        private sealed partial class Option12ChangedContext
        {
            public ModeSelectorPanel Owner;

            public SelectionEventArgs Args;

            public void Apply()
            {
                // Same comparison, applied to OptionButton12.
                Owner.OptionButton12.IsChecked = Args.Value == StringLookup.elq(1164365845);
            }
        }

        private sealed partial class Option11ChangedContext
        {
            public ModeSelectorPanel Owner;

            public SelectionEventArgs Args;

            public void Apply()
            {
                // Same comparison, applied to OptionButton11.
                Owner.OptionButton11.IsChecked = Args.Value == StringLookup.elq(1164365845);
            }
        }

        private sealed partial class Option8ChangedContext
        {
            public ModeSelectorPanel Owner;

            public SelectionEventArgs Args;

            public void Apply()
            {
                // Same comparison, applied to OptionButton8, the last of the fifteen buttons that
                // have their own OptionChanged event.
                Owner.OptionButton8.IsChecked = Args.Value == StringLookup.elq(1164365845);
            }
        }
    }
}
