/*
 * These WPF user controls keep combo boxes and toggle buttons in step with a shared view model
 * taken from ServiceLocator.GetAircraftData. When a control loads, it stores that model and queues
 * Init on the dispatcher. Init removes and re-adds the control's handlers on the model's delegate
 * members, then invokes each one with the model's current value so the controls show the present
 * state at once. Incoming values reach the controls through dispatcher-queued updates, and user
 * selections and clicks are also queued before they are forwarded to model methods. The remaining
 * controls only load their markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class PlaceholderView9 : UserControl
    {
        public PlaceholderView9()
        {
            InitializeComponent();
        }
    }
    public sealed partial class ComboFilterView2 : UserControl
    {
        /// <summary>
        /// Set only in OnLoaded when the located object is a ChannelViewModel; Init, the Apply
        /// methods and the other handlers all read it.
        /// </summary>
        ChannelViewModel viewModel;

        public ComboFilterView2()
        {
            InitializeComponent();
        }

        async void OnLoaded(object sender, RoutedEventArgs e)
        {
            // If the located object is not a ChannelViewModel, the method returns here, so Init is
            // never queued and no handlers are attached.
            if (ServiceLocator.GetAircraftData() is ChannelViewModel model)
            {
                this.viewModel = model;
            }
            else
            {
                return;
            }
            // Init is queued, not called directly, so it runs in a later dispatcher pass after the
            // Loaded handler has returned.
            Dispatcher.InvokeAsync(Init);
        }

        private void Init()
        {
            // Removing each handler before adding it keeps exactly one subscription per handler if
            // Loaded fires again for the same control; removing a handler that is not attached
            // does nothing.
            viewModel.izm -= OnCategoryValueChanged;
            viewModel.izn -= OnRegionValueChanged;
            viewModel.izm += OnCategoryValueChanged;
            viewModel.izn += OnRegionValueChanged;
            // Calling these delegates from the view replays the model's stored values, xwt for the
            // category and xwu for the region, so the boxes are set on first load; every
            // subscriber receives the call, not only this view.
            viewModel.izm?.Invoke(this, new SelectionEventArgs(viewModel.xwt));
            viewModel.izn?.Invoke(this, new SelectionEventArgs(viewModel.xwu));
        }

        private void OnCategoryValueChanged(object? sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() =>
            {
                // When nothing is selected yet and this control is both loaded and focused, the
                // incoming key is dropped and the box stays empty; in every other case the key is
                // looked up below.
                if (CategoryBox.SelectedItem == null){
                    if(this.IsLoaded && this.IsFocused){
                        return;
                    }
                }
                // foreach casts each entry to ChoiceItem, so every entry in Items must be one. The
                // first item whose Key equals e.Key is selected and the loop stops; when no key
                // matches, the current selection is left unchanged.
                foreach (ChoiceItem item in CategoryBox.Items)
                {
                    if (item.Key == e.Key)
                    {
                        CategoryBox.SelectedItem = item;
                        return;
                    }
                }
            });
        }
        private void OnRegionValueChanged(object? sender, SelectionEventArgs e)
        {
            // Same handling as the category box above, applied to RegionBox for values arriving
            // through izn.
            Dispatcher.InvokeAsync(() =>
            {
                if (RegionBox.SelectedItem == null){
                    if(this.IsLoaded && this.IsFocused){
                        return;
                    }
                }
                foreach (ChoiceItem item in RegionBox.Items)
                {
                    if (item.Key == e.Key)
                    {
                        RegionBox.SelectedItem = item;
                        return;
                    }
                }
            });
        }

        private void OnCategorySelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The model is updated in a later dispatcher pass, which reads SelectedIndex when it
            // runs rather than using the event arguments.
            Dispatcher.InvokeAsync(ApplyCategory);
        }

        private void OnRegionSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Dispatcher.InvokeAsync(ApplyRegion);
        }

        private void ApplyCategory()
        {
            // Each position maps to one model method: 0 calls yuv, 1 calls yuw, 2 calls yux. For
            // example, choosing the second entry gives SelectedIndex 1 and calls yuw. An index of
            // -1 (nothing selected) or any index above 2 does nothing.
            switch (CategoryBox.SelectedIndex)
            {
                case 0:
                    viewModel.yuv();
                    break;
                case 1:
                    viewModel.yuw();
                    break;
                case 2:
                    viewModel.yux();
                    break;
            }
        }
        private void ApplyRegion()
        {
            // Same positional mapping for the region box: 0 calls yuy, 1 calls yuz, 2 calls yva;
            // any other index does nothing.
            switch (RegionBox.SelectedIndex)
            {
                case 0:
                    viewModel.yuy();
                    break;
                case 1:
                    viewModel.yuz();
                    break;
                case 2:
                    viewModel.yva();
                    break;
            }
        }

    }
    public sealed partial class EmptyView2 : UserControl
    {
        public EmptyView2()
        {
            InitializeComponent();
        }
    }
    public sealed partial class ToggleOptionsView : UserControl
    {
        ChannelViewModel viewModel;

        public ToggleOptionsView()
        {
            InitializeComponent();
        }

        async void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (ServiceLocator.GetAircraftData() is ChannelViewModel model)
            {
                this.viewModel = model;
            }
            Dispatcher.InvokeAsync(Init);
        }

        private void Init()
        {
            // All eight handlers are detached first, so a repeated load leaves each attached once.
            viewModel.jlm -= OnFirstValueChanged;
            viewModel.jlq -= OnSecondValueChanged;
            viewModel.jln -= OnThirdValueChanged;
            viewModel.jlr -= OnFourthValueChanged;
            viewModel.jlo -= OnFifthValueChanged;
            viewModel.jls -= OnSixthValueChanged;
            viewModel.jlp -= OnSeventhValueChanged;
            viewModel.jlt -= OnEighthValueChanged;
            viewModel.jlm += OnFirstValueChanged;
            viewModel.jlq += OnSecondValueChanged;
            viewModel.jln += OnThirdValueChanged;
            viewModel.jlr += OnFourthValueChanged;
            viewModel.jlo += OnFifthValueChanged;
            viewModel.jls += OnSixthValueChanged;
            viewModel.jlp += OnSeventhValueChanged;
            viewModel.jlt += OnEighthValueChanged;
            // Each delegate is replayed with its own model value: jlm with yhz, jlq with yid, jln
            // with yia, jlr with yie, jlo with yib, jls with yif, jlp with yic and jlt with yig.
            // So jlm and jlq both drive FirstToggle, and jlt and jlp both drive FourthToggle.
            viewModel.jlm?.Invoke(this, new SelectionEventArgs(viewModel.yhz));
            viewModel.jlq?.Invoke(this, new SelectionEventArgs(viewModel.yid));
            viewModel.jln?.Invoke(this, new SelectionEventArgs(viewModel.yia));
            viewModel.jlr?.Invoke(this, new SelectionEventArgs(viewModel.yie));
            viewModel.jlo?.Invoke(this, new SelectionEventArgs(viewModel.yib));
            viewModel.jls?.Invoke(this, new SelectionEventArgs(viewModel.yif));
            viewModel.jlp?.Invoke(this, new SelectionEventArgs(viewModel.yic));
            viewModel.jlt?.Invoke(this, new SelectionEventArgs(viewModel.yig));
        }

        private void OnFirstValueChanged(object? sender, SelectionEventArgs e)
        {
            // The captured arguments are applied when the queued call runs, so FirstToggle is
            // changed only on the control's dispatcher thread, whatever thread raised the
            // delegate.
            Dispatcher.InvokeAsync(() => UpdateFirstValue(e));
        }
        private void OnSecondValueChanged(object? sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateSecondValue(e));
        }
        private void OnThirdValueChanged(object? sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateThirdValue(e));
        }
        private void OnFourthValueChanged(object? sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateFourthValue(e));
        }
        private void OnFifthValueChanged(object? sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateFifthValue(e));
        }
        private void OnSixthValueChanged(object? sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateSixthValue(e));
        }
        private void OnSeventhValueChanged(object? sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateSeventhValue(e));
        }
        private void OnEighthValueChanged(object? sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateEighthValue(e));
        }

        /// <summary>
        /// Only calls zgm; FirstToggle's checked state is not set here and changes only when the
        /// handler attached to jlm runs.
        /// </summary>
        private void ToggleFirst()
        {
            viewModel.zgm();
        }
        private void OnFirstToggleClick(object sender, RoutedEventArgs e)
        {
            // The model call is queued and runs after the click handler returns.
            Dispatcher.InvokeAsync(ToggleFirst);
        }

        private void ToggleSecond()
        {
            viewModel.zgn();
        }
        private void OnSecondToggleClick(object sender, RoutedEventArgs e)
        {
            Dispatcher.InvokeAsync(ToggleSecond);
        }

        private void ToggleThird()
        {
            viewModel.jxq();
        }
        private void OnThirdToggleClick(object sender, RoutedEventArgs e)
        {
            Dispatcher.InvokeAsync(ToggleThird);
        }

        private void ToggleFourth()
        {
            viewModel.jxr();
        }
        private void OnFourthToggleClick(object sender, RoutedEventArgs e)
        {
            Dispatcher.InvokeAsync(ToggleFourth);
        }

        /// <summary>
        /// The events come in pairs per toggle, as subscribed above: the first of a pair checks the
        /// toggle and the second gives its caption.
        /// </summary>
        private void UpdateFirstValue(SelectionEventArgs e)
        {
            // IsChecked becomes true only when the value equals the string returned by
            // StringLookup.elq for this fixed argument; any other value, including null, unchecks
            // the toggle.
            FirstToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
        }

        private void UpdateSecondValue(SelectionEventArgs e)
        {
            // The raw value becomes the toggle's caption with no conversion.
            FirstToggle.Content = e.Value;
        }

        private void UpdateThirdValue(SelectionEventArgs e)
        {
            SecondToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
        }

        private void UpdateFourthValue(SelectionEventArgs e)
        {
            SecondToggle.Content = e.Value;
        }

        private void UpdateFifthValue(SelectionEventArgs e)
        {
            ThirdToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
        }

        private void UpdateSixthValue(SelectionEventArgs e)
        {
            ThirdToggle.Content = e.Value;
        }

        private void UpdateSeventhValue(SelectionEventArgs e)
        {
            FourthToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
        }

        private void UpdateEighthValue(SelectionEventArgs e)
        {
            FourthToggle.Content = e.Value;
        }
    }
    public sealed partial class ToggleStatusView : UserControl
    {
        ChannelViewModel viewModel;

        public ToggleStatusView()
        {
            InitializeComponent();
        }

        async void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (ServiceLocator.GetAircraftData() is ChannelViewModel model)
            {
                this.viewModel = model;
            }
            Dispatcher.InvokeAsync(Init);
        }

        private void Init()
        {
            // The five status handlers are detached before being attached, so each stays
            // subscribed once across reloads.
            viewModel.jgs -= OnFirstStatusChanged;
            viewModel.jgt -= OnSecondStatusChanged;
            viewModel.jgu -= OnThirdStatusChanged;
            viewModel.jgv -= OnFourthStatusChanged;
            viewModel.jgw -= OnFifthStatusChanged;
            viewModel.jgs += OnFirstStatusChanged;
            viewModel.jgt += OnSecondStatusChanged;
            viewModel.jgu += OnThirdStatusChanged;
            viewModel.jgv += OnFourthStatusChanged;
            viewModel.jgw += OnFifthStatusChanged;

            // Replays the current values: jgs with ydd drives EnableToggle, jgt with yde drives
            // ActiveToggle, jgu with ydf drives PinnedToggle, jgv with ydg drives HiddenToggle,
            // and jgw with ydh drives ArchivedToggle.
            viewModel.jgs?.Invoke(this, new SelectionEventArgs(viewModel.ydd));
            viewModel.jgt?.Invoke(this, new SelectionEventArgs(viewModel.yde));
            viewModel.jgu?.Invoke(this, new SelectionEventArgs(viewModel.ydf));
            viewModel.jgv?.Invoke(this, new SelectionEventArgs(viewModel.ydg));
            viewModel.jgw?.Invoke(this, new SelectionEventArgs(viewModel.ydh));
        }

        private void OnFirstStatusChanged(object? sender, SelectionEventArgs e)
        {
            // Each status update is queued on the dispatcher before it touches a toggle.
            Dispatcher.InvokeAsync(() => UpdateFirstStatus(e));
        }
        private void OnSecondStatusChanged(object? sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateSecondStatus(e));
        }
        private void OnThirdStatusChanged(object? sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateThirdStatus(e));
        }
        private void OnFourthStatusChanged(object? sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateFourthStatus(e));
        }
        private void OnFifthStatusChanged(object? sender, SelectionEventArgs e)
        {
            Dispatcher.InvokeAsync(() => UpdateFifthStatus(e));
        }

        private void ToggleEnable()
        {
            // Only calls zag; EnableToggle is updated through the jgs handler, not here.
            viewModel.zag();
        }
        private void OnEnableToggleClick(object sender, RoutedEventArgs e)
        {
            Dispatcher.InvokeAsync(ToggleEnable);
        }

        private void ToggleActive()
        {
            viewModel.zah();
        }
        private void OnActiveToggleClick(object sender, RoutedEventArgs e)
        {
            Dispatcher.InvokeAsync(ToggleActive);
        }

        private void TogglePinned()
        {
            viewModel.zai();
        }
        private void OnPinnedToggleClick(object sender, RoutedEventArgs e)
        {
            Dispatcher.InvokeAsync(TogglePinned);
        }

        private void ToggleHidden()
        {
            // After zaj runs, HiddenToggle is set directly from ydg.Value, the same property Init
            // replays through jgv, using the same "North" test as UpdateFourthStatus, so the box
            // reflects the model as soon as this queued call finishes.
            viewModel.zaj();
            HiddenToggle.IsChecked = viewModel.ydg.Value == "North";
        }
        private void OnHiddenToggleClick(object sender, RoutedEventArgs e)
        {
            Dispatcher.InvokeAsync(ToggleHidden);
        }

        private void ToggleArchived()
        {
            viewModel.zak();
            // Same pattern as ToggleHidden: after zak, ArchivedToggle is read straight from
            // ydh.Value and checked only when it equals "South".
            ArchivedToggle.IsChecked = viewModel.ydh.Value == "South";
        }
        private void OnArchivedToggleClick(object sender, RoutedEventArgs e)
        {
            Dispatcher.InvokeAsync(ToggleArchived);
        }

        private void UpdateFirstStatus(SelectionEventArgs e)
        {
            // The first three statuses compare against the StringLookup.elq result; the last two
            // use the literal strings "North" and "South" instead.
            EnableToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
        }

        private void UpdateSecondStatus(SelectionEventArgs e)
        {
            ActiveToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
        }

        private void UpdateThirdStatus(SelectionEventArgs e)
        {
            PinnedToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
        }

        private void UpdateFourthStatus(SelectionEventArgs e)
        {
            // Checked only for an exact, case-sensitive match with "North"; any other value, null
            // included, unchecks the toggle.
            HiddenToggle.IsChecked = e.Value == "North";
        }

        private void UpdateFifthStatus(SelectionEventArgs e)
        {
            // Checked only for an exact, case-sensitive match with "South", matching the test in
            // ToggleArchived.
            ArchivedToggle.IsChecked = e.Value == "South";
        }
    }
    public sealed partial class IdleView : UserControl
    {
        public IdleView()
        {
            InitializeComponent();
        }
    }
}
