/*
 * Connects a text box, toggle button and apply button to the PanelViewModel that the service
 * locator returns when the control loads. Three view-model events push values into those controls.
 * Each handler hands a closure to the thread pool, and the closure queues the control update back
 * onto the dispatcher. Enter in the box sends its text to jmh or jmi, chosen by yfh. An
 * ActivationException restores the box from yex and shows a notice after a delay. The key and
 * click handlers read the field that OnLoaded sets, so they depend on a load that found a view
 * model.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using NLog;

namespace App.Views
{
    public sealed partial class EntryEditorView : UserControl
    {
        /// <summary>
        /// Set only by OnLoaded. It stays null if the locator returns anything other than a
        /// PanelViewModel.
        /// </summary>
        private PanelViewModel viewModel;
        private readonly Logger logger = LogManager.GetCurrentClassLogger();

        public EntryEditorView()
        {
            InitializeComponent();
        }

        private async void OnEntryChanged(object sender, ValueChangedEventArgs e)
        {
            // InvokeAsync inside nvq returns at once, so this await finishes as soon as the update
            // is queued, before the text is set.
            await Task.Run(new RunTaskClosure { View = this, Args = e }.nvq);
        }

        private async void OnStatusChanged(object sender, ValueChangedEventArgs e)
        {
            await Task.Run(new StatusChangedClosure { View = this, Args = e }.nwu);
        }

        private async void OnValueChanged(object sender, ValueChangedEventArgs e)
        {
            await Task.Run(new ValueChangedClosure { View = this, Args = e }.nwf);
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (ServiceLocator.GetAircraftData() is PanelViewModel found)
            {
                viewModel = found;
            }
            else
            {
                return;
            }
            // Removing before adding keeps each handler attached once if Loaded fires again.
            // Removing a handler that is not attached does nothing.
            viewModel.jil -= OnEntryChanged;
            viewModel.jin -= OnStatusChanged;
            viewModel.jiv -= OnValueChanged;
            viewModel.jil += OnEntryChanged;
            viewModel.jin += OnStatusChanged;
            viewModel.jiv += OnValueChanged;
            // Raising each event with the current values fills the controls right away, rather
            // than waiting for the next change.
            viewModel.jil?.Invoke(this, new ValueChangedEventArgs(viewModel.yex));
            viewModel.jin?.Invoke(this, new ValueChangedEventArgs(viewModel.yez));
            viewModel.jiv?.Invoke(this, new ValueChangedEventArgs(viewModel.yfh));
            // ContextIdle runs the focus call after pending layout and render work. Invoke blocks
            // until that call has run.
            Dispatcher.Invoke(FocusInput, DispatcherPriority.ContextIdle);
        }

        private async void OnInputGotFocus(object sender, RoutedEventArgs e)
        {
            // Routing SelectAll through a pool thread and back to the dispatcher puts it on a
            // later dispatcher pass, after this focus event has finished.
            await Task.Run(QueueSelectAll);
        }

        private async void OnInputPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // While yez holds this value, every key is ignored. Otherwise only Enter goes on.
            if (viewModel.yez.Value == StringLookup.elq(1164365835))
            {
                return;
            }
            if (e.Key != Key.Enter)
            {
                return;
            }

            // yfh selects the target: one value sends the text to jmh, another to jmi, and any
            // other value does nothing.
            if (viewModel.yfh.Value == StringLookup.elq(1164373001))
            {
                try
                {
                    viewModel.jmh(inputBox.Text);
                }
                catch (ActivationException error)
                {
                    // On rejection the text is logged, the box is reset to yex and selected for
                    // retyping, and after 1.8 s a notice shows the same title and message.
                    logger.Warn(error.GetTitle() + StringLookup.elq(1164368624) + error.Message);
                    inputBox.Text = viewModel.yex.Value;
                    inputBox.SelectAll();
                    await Task.Delay(1800);
                    Dialogs.ShowNotice(error.GetTitle() + StringLookup.elq(1164368624) + error.Message, false, false);
                }
            }
            else if (viewModel.yfh.Value == StringLookup.elq(1164373119))
            {
                try
                {
                    viewModel.jmi(inputBox.Text);
                }
                catch (ActivationException error)
                {
                    logger.Warn(error.GetTitle() + StringLookup.elq(1164368624) + error.Message);
                    inputBox.Text = viewModel.yex.Value;
                    inputBox.SelectAll();
                    await Task.Delay(1800);
                    Dialogs.ShowNotice(error.GetTitle() + StringLookup.elq(1164368624) + error.Message, false, false);
                }
            }
        }

        private void OnToggleClick(object sender, RoutedEventArgs e)
        {
            viewModel.zcz();
            // The checked state is read back from yez after zcz, so the button shows what the view
            // model holds rather than the click's own toggle.
            toggleButton.IsChecked = viewModel.yez.Value == StringLookup.elq(1164365845);
        }

        private void OnApplyClick(object sender, RoutedEventArgs e)
        {
            viewModel.zdd();
        }

        private void FocusInput()
        {
            inputBox.Focus();
        }

        private void QueueSelectAll()
        {
            // This runs on a pool thread, so the selection is queued back to the UI thread.
            Dispatcher.InvokeAsync(SelectAllInput);
        }

        private void SelectAllInput()
        {
            inputBox.SelectAll();
        }

        private sealed partial class RunTaskClosure
        {
            public EntryEditorView View;
            public ValueChangedEventArgs Args;
            public Action Action;

            internal void nvq()
            {
                View.Dispatcher.InvokeAsync(() => View.inputBox.Text = Args.Value);
            }
        }

        private sealed partial class ValueChangedClosure
        {
            public EntryEditorView View;
            public ValueChangedEventArgs Args;
            public Action Action;

            /// <summary>
            /// The apply button names the entry that the value box takes.
            /// </summary>
            internal void nwf()
            {
                View.Dispatcher.InvokeAsync(() => View.applyButton.Content = Args.Value);
            }
        }

        private sealed partial class StatusChangedClosure
        {
            public EntryEditorView View;
            public ValueChangedEventArgs Args;
            public Action Action;

            internal void nwu()
            {
                // Sets the toggle from the event's IsChecked.
                View.Dispatcher.InvokeAsync(() => View.toggleButton.IsChecked = Args.IsChecked);
            }
        }
    }
}
