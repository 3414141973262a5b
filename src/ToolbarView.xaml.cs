/*
 * Mirrors ten string flags of a view model onto nine toggle buttons and one button's Tag, and
 * forwards clicks and keyboard shortcuts to that view model. On load it fetches the view model
 * from the service locator, subscribes one handler per flag event, then fires each event once with
 * the current value so the controls start in sync. Click handlers call a view-model method and
 * then read the flag back, while Executed handlers raise Click on the matching control so
 * shortcuts take the same path as the mouse. Flag-change handlers hand their updates to the
 * Dispatcher, so the controls are changed on the UI thread.
 */
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Input;

namespace App.Views
{
    /// <summary>
    /// Interaction logic for ToolbarView.xaml
    /// </summary>
    public sealed partial class ToolbarView : UserControl
    {
        #region commands
        /// <summary>
        /// Each command carries its key gesture in its InputGestureCollection, so the keystroke
        /// maps to the command wherever a binding for it is in the route; the first two constructor
        /// arguments are the display text and the name, both taken from the lookup table.
        /// </summary>
        public static readonly RoutedUICommand ControlLCommand = new RoutedUICommand(StringLookup.elq(1164426520),StringLookup.elq(1164426520),typeof(ToolbarView), new InputGestureCollection() { new KeyGesture(Key.L, ModifierKeys.Control) } );
        public static readonly RoutedUICommand ControlRCommand = new RoutedUICommand(StringLookup.elq(1164426538), StringLookup.elq(1164426538), typeof(ToolbarView), new InputGestureCollection() { new KeyGesture(Key.R, ModifierKeys.Control) } );
        public static readonly RoutedUICommand ControlShiftACommand = new RoutedUICommand(StringLookup.elq(1164426556), StringLookup.elq(1164426556), typeof(ToolbarView), new InputGestureCollection() { new KeyGesture(Key.A, ModifierKeys.Control | ModifierKeys.Shift) } );
        public static readonly RoutedUICommand ControlBCommand = new RoutedUICommand(StringLookup.elq(1164426449), StringLookup.elq(1164426449), typeof(ToolbarView), new InputGestureCollection() { new KeyGesture(Key.B, ModifierKeys.Control) } );
        /// <summary>
        /// Here, as for the Ctrl+Shift+L and Ctrl+D commands, the text and the name come from
        /// different lookup entries; the other commands use one entry for both.
        /// </summary>
        public static readonly RoutedUICommand ControlPCommand = new RoutedUICommand(StringLookup.elq(1164426466), StringLookup.elq(1164426488), typeof(ToolbarView), new InputGestureCollection() { new KeyGesture(Key.P, ModifierKeys.Control) } );
        public static readonly RoutedUICommand ControlKCommand = new RoutedUICommand(StringLookup.elq(1164426389), StringLookup.elq(1164426389), typeof(ToolbarView), new InputGestureCollection() { new KeyGesture(Key.K, ModifierKeys.Control) } );
        public static readonly RoutedUICommand ControlShiftLCommand = new RoutedUICommand(StringLookup.elq(1164426410), StringLookup.elq(1164426305), typeof(ToolbarView), new InputGestureCollection() { new KeyGesture(Key.L, ModifierKeys.Control | ModifierKeys.Shift) } );
        public static readonly RoutedUICommand ControlVCommand = new RoutedUICommand(StringLookup.elq(1164426331), StringLookup.elq(1164426331), typeof(ToolbarView), new InputGestureCollection() { new KeyGesture(Key.W, ModifierKeys.Control) } );
        public static readonly RoutedUICommand ControlShiftVCommand = new RoutedUICommand(StringLookup.elq(1164426348), StringLookup.elq(1164426348), typeof(ToolbarView), new InputGestureCollection() { new KeyGesture(Key.W, ModifierKeys.Control | ModifierKeys.Shift) } );
        public static readonly RoutedUICommand ControlICommand = new RoutedUICommand(StringLookup.elq(1164426241), StringLookup.elq(1164426241), typeof(ToolbarView), new InputGestureCollection() { new KeyGesture(Key.I, ModifierKeys.Control) } );
        public static readonly RoutedUICommand ControlDCommand = new RoutedUICommand(StringLookup.elq(1164426266), StringLookup.elq(1164426295), typeof(ToolbarView), new InputGestureCollection() { new KeyGesture(Key.D, ModifierKeys.Control) } );
        #endregion
        /// <summary>
        /// Null until OnLoaded finds a ToolbarViewModel; every click, flag and replay path below
        /// dereferences it, so they rely on Loaded having run first.
        /// </summary>
        private ToolbarViewModel viewModel;
        public ToolbarView()
        {
            InitializeComponent();
        }
        private async void OnLoaded(object n, System.Windows.RoutedEventArgs p)
        {
            // The field is assigned only when the located object is a ToolbarViewModel; otherwise
            // it keeps whatever value it already had.
            if(ServiceLocator.GetAircraftData() is ToolbarViewModel i) viewModel = i;
            // Handlers are subscribed before the replay below so that each one receives the
            // initial value of its flag.
            viewModel.cax += OnFirstToggleFlagChanged;
            viewModel.cay += OnSecondToggleFlagChanged;
            viewModel.cbk += OnThirdToggleFlagChanged;
            viewModel.cbm += OnFourthToggleFlagChanged;
            viewModel.cbh += OnFifthToggleFlagChanged;
            viewModel.cav += OnSecondButtonFlagChanged;
            viewModel.cbg += OnSixthToggleFlagChanged;
            viewModel.cbl += OnSeventhToggleFlagChanged;
            viewModel.cbn += OnEighthToggleFlagChanged;
            viewModel.caw += OnNinthToggleFlagChanged;
            // Replays each flag's current value through its own event so the controls start
            // matching the view model; for example, if xre.Value equals the lookup string the
            // handlers compare against, FirstToggle starts checked. Any other subscribers to these
            // events receive the replay as well.
            viewModel.cax?.Invoke(this, new FlagChangedEventArgs(viewModel.xre));
            viewModel.cay?.Invoke(this, new FlagChangedEventArgs(viewModel.xrf));
            viewModel.cbk?.Invoke(this, new FlagChangedEventArgs(viewModel.xrr));
            viewModel.cbm?.Invoke(this, new FlagChangedEventArgs(viewModel.xrt));
            viewModel.cbh?.Invoke(this, new FlagChangedEventArgs(viewModel.xro));
            viewModel.cav?.Invoke(this, new FlagChangedEventArgs(viewModel.xrc));
            viewModel.cbg?.Invoke(this, new FlagChangedEventArgs(viewModel.xrn));
            viewModel.cbl?.Invoke(this, new FlagChangedEventArgs(viewModel.xrs));
            viewModel.cbn?.Invoke(this, new FlagChangedEventArgs(viewModel.xru));
            viewModel.caw?.Invoke(this, new FlagChangedEventArgs(viewModel.xrd));
            // Queued on the Dispatcher instead of being called directly, so focus is requested
            // after the current Loaded handling has returned.
            Dispatcher.InvokeAsync(FocusFirstToggle);
        }

        private void OnFirstToggleClick(object n, System.Windows.RoutedEventArgs p)
        {
            // The view-model method runs first and the flag is read back afterwards, so the toggle
            // shows the view model's state rather than the state the click flipped it to; any
            // value other than the lookup string leaves it unchecked.
            viewModel.ylw();
            FirstToggle.IsChecked = viewModel.xre.Value== StringLookup.elq(1164365845);
        }

        private void OnSecondToggleClick(object n, System.Windows.RoutedEventArgs p)
        {
            // Same call-then-read-back order as OnFirstToggleClick, here for the xrf flag.
            viewModel.ylx();
            SecondToggle.IsChecked = viewModel.xrf.Value== StringLookup.elq(1164365845);
        }

        private void OnThirdToggleClick(object n, System.Windows.RoutedEventArgs p)
        {
            // Same call-then-read-back order, for the xrr flag.
            viewModel.yly();
            ThirdToggle.IsChecked =viewModel.xrr.Value== StringLookup.elq(1164365845);
        }

        private void OnFourthToggleClick(object n, System.Windows.RoutedEventArgs p)
        {
            // Same call-then-read-back order, for the xrt flag.
            viewModel.ylz();
            FourthToggle.IsChecked = viewModel.xrt.Value== StringLookup.elq(1164365845);
        }

        private void OnFifthToggleClick(object n, System.Windows.RoutedEventArgs p)
        {
            // Same call-then-read-back order, for the xro flag.
            viewModel.yma();
            FifthToggle.IsChecked = viewModel.xro.Value== StringLookup.elq(1164365845);
        }

        private void OnFirstButtonClick(object n, System.Windows.RoutedEventArgs p)
        {
            // FirstButton has no flag event in this view, so nothing is read back after the call.
            viewModel.ymg();
        }

        private void OnSecondButtonClick(object n, System.Windows.RoutedEventArgs p)
        {
            // No read-back here; the resulting state reaches SecondButton's Tag through
            // OnSecondButtonFlagChanged when the cav event is raised.
            viewModel.ymb();
        }

        private void OnSixthToggleClick(object n, System.Windows.RoutedEventArgs p)
        {
            // Same call-then-read-back order, for the xrn flag.
            viewModel.ymc();
            SixthToggle.IsChecked = viewModel.xrn.Value== StringLookup.elq(1164365845);
        }

        private void OnSeventhToggleClick(object n, System.Windows.RoutedEventArgs p)
        {
            // Same call-then-read-back order, for the xrs flag.
            viewModel.ymd();
            SeventhToggle.IsChecked = viewModel.xrs.Value== StringLookup.elq(1164365845);
        }

        private void OnEighthToggleClick(object n, System.Windows.RoutedEventArgs p)
        {
            // Same call-then-read-back order, for the xru flag.
            viewModel.yme();
            EighthToggle.IsChecked = viewModel.xru.Value== StringLookup.elq(1164365845);
        }

        private void OnNinthToggleClick(object n, System.Windows.RoutedEventArgs p)
        {
            // Same call-then-read-back order, for the xrd flag.
            viewModel.ymf();
            NinthToggle.IsChecked = viewModel.xrd.Value== StringLookup.elq(1164365845);
        }

        /// <summary>
        /// Raising Click runs the Click handlers attached to the control, so a shortcut goes
        /// through the same view-model call and read-back as a mouse click. RaiseEvent does not
        /// toggle IsChecked by itself; the read-back in the click handler sets it.
        /// </summary>
        private void OnFirstToggleExecuted(object n, ExecutedRoutedEventArgs p)
        {
            FirstToggle.RaiseEvent(new System.Windows.RoutedEventArgs(Button.ClickEvent));
        }

        private void OnSecondToggleExecuted(object n, ExecutedRoutedEventArgs p)
        {
            SecondToggle.RaiseEvent(new System.Windows.RoutedEventArgs(Button.ClickEvent));
        }

        private void OnThirdToggleExecuted(object n, ExecutedRoutedEventArgs p)
        {
            ThirdToggle.RaiseEvent(new System.Windows.RoutedEventArgs(Button.ClickEvent));
        }

        private void OnFourthToggleExecuted(object n, ExecutedRoutedEventArgs p)
        {
            FourthToggle.RaiseEvent(new System.Windows.RoutedEventArgs(Button.ClickEvent));
        }

        private void OnFifthToggleExecuted(object n, ExecutedRoutedEventArgs p)
        {
            FifthToggle.RaiseEvent(new System.Windows.RoutedEventArgs(Button.ClickEvent));
        }

        /// <summary>
        /// SecondButton is a button with no IsChecked, so the shortcut only triggers its click
        /// path.
        /// </summary>
        private void OnSecondButtonExecuted(object n, ExecutedRoutedEventArgs p)
        {
            SecondButton.RaiseEvent(new System.Windows.RoutedEventArgs(Button.ClickEvent));
        }

        private void OnSixthToggleExecuted(object n, ExecutedRoutedEventArgs p)
        {
            SixthToggle.RaiseEvent(new System.Windows.RoutedEventArgs(Button.ClickEvent));
        }

        private void OnSeventhToggleExecuted(object n, ExecutedRoutedEventArgs p)
        {
            SeventhToggle.RaiseEvent(new System.Windows.RoutedEventArgs(Button.ClickEvent));
        }

        private void OnEighthToggleExecuted(object n, ExecutedRoutedEventArgs p)
        {
            EighthToggle.RaiseEvent(new System.Windows.RoutedEventArgs(Button.ClickEvent));
        }

        private void OnNinthToggleExecuted(object n, ExecutedRoutedEventArgs p)
        {
            NinthToggle.RaiseEvent(new System.Windows.RoutedEventArgs(Button.ClickEvent));
        }

        /// <summary>
        /// FirstButton's shortcut leads to a click path with no state read-back.
        /// </summary>
        private void OnFirstButtonExecuted(object n, ExecutedRoutedEventArgs p)
        {
            FirstButton.RaiseEvent(new System.Windows.RoutedEventArgs(Button.ClickEvent));
        }
        /// <summary>
        /// Task.Run only moves the queueing onto the thread pool; the IsChecked write happens in
        /// the Dispatcher callback on the UI thread, because WPF controls may only be changed
        /// there. The await completes once the callback is queued, not once it has run, so the
        /// update can land after this method returns.
        /// </summary>
        private async void OnFirstToggleFlagChanged(object n, FlagChangedEventArgs p)
        {
            await Task.Run(() =>
            {
                Dispatcher.InvokeAsync(() =>
                {
                    // The checked state is recomputed from the event's value, not from xre, so the
                    // toggle shows the value that was carried by this event.
                    FirstToggle.IsChecked = p.Value== StringLookup.elq(1164365845);
                });
            });
        }
        private async void OnSecondToggleFlagChanged(object n, FlagChangedEventArgs p)
        {
            await Task.Run(() =>
            {
                Dispatcher.InvokeAsync(() =>
                {
                    // Same marshalling pattern as OnFirstToggleFlagChanged; checked only when the
                    // value equals the lookup string.
                    SecondToggle.IsChecked = p.Value== StringLookup.elq(1164365845);
                });
            });
        }
        private async void OnThirdToggleFlagChanged(object n, FlagChangedEventArgs p)
        {
            await Task.Run(() =>
            {
                Dispatcher.InvokeAsync(() =>
                {
                    // Same marshalling pattern, applied to ThirdToggle.
                    ThirdToggle.IsChecked = p.Value== StringLookup.elq(1164365845);
                });
            });
        }
        private async void OnFourthToggleFlagChanged(object n, FlagChangedEventArgs p)
        {
            await Task.Run(() =>
            {
                Dispatcher.InvokeAsync(() =>
                {
                    // Same marshalling pattern, applied to FourthToggle.
                    FourthToggle.IsChecked = p.Value== StringLookup.elq(1164365845);
                });
            });
        }
        private async void OnFifthToggleFlagChanged(object n, FlagChangedEventArgs p)
        {
            await Task.Run(() =>
            {
                Dispatcher.InvokeAsync(() =>
                {
                    // Same marshalling pattern, applied to FifthToggle.
                    FifthToggle.IsChecked = p.Value== StringLookup.elq(1164365845);
                });
            });
        }
        private async void OnSecondButtonFlagChanged(object n, FlagChangedEventArgs p)
        {
            await Task.Run(() =>
            {
                Dispatcher.InvokeAsync(() =>
                {
                    // Stores a bool in Tag instead of IsChecked, so how this state shows on the
                    // button depends on whatever reads Tag.
                    SecondButton.Tag = p.Value== StringLookup.elq(1164365845);
                });
            });
        }
        private async void OnSixthToggleFlagChanged(object n, FlagChangedEventArgs p)
        {
            await Task.Run(() =>
            {
                Dispatcher.InvokeAsync(() =>
                {
                    // Same marshalling pattern, applied to SixthToggle.
                    SixthToggle.IsChecked = p.Value== StringLookup.elq(1164365845);
                });
            });
        }
        private async void OnSeventhToggleFlagChanged(object n, FlagChangedEventArgs p)
        {
            await Task.Run(() =>
            {
                Dispatcher.InvokeAsync(() =>
                {
                    // Same marshalling pattern, applied to SeventhToggle.
                    SeventhToggle.IsChecked = p.Value== StringLookup.elq(1164365845);
                });
            });
        }
        private async void OnEighthToggleFlagChanged(object n, FlagChangedEventArgs p)
        {
            await Task.Run(() =>
            {
                Dispatcher.InvokeAsync(() =>
                {
                    // Same marshalling pattern, applied to EighthToggle.
                    EighthToggle.IsChecked = p.Value== StringLookup.elq(1164365845);
                });
            });
        }
        private async void OnNinthToggleFlagChanged(object n, FlagChangedEventArgs p)
        {
            await Task.Run(() =>
            {
                Dispatcher.InvokeAsync(() =>
                {
                    // Same marshalling pattern, applied to NinthToggle.
                    NinthToggle.IsChecked = p.Value== StringLookup.elq(1164365845);
                });
            });
        }
        /// <summary>
        /// Returns whether focus was taken; the queued call in OnLoaded discards this result, so a
        /// refused focus request goes unnoticed.
        /// </summary>
        private bool FocusFirstToggle()
        {
            return FirstToggle.Focus();
        }
    }
}
