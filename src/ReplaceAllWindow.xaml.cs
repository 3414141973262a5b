/*
 * Keeps a text box and three toggles in step with a PanelViewModel and sends user actions back to
 * it. On load it takes the model from ServiceLocator, subscribes four change handlers, raises each
 * event once so the controls show current values, and then focuses the box. The change handlers
 * start on a worker task and write the controls through Dispatcher.Invoke on the UI thread.
 * Pressing Return passes the box text to model.jmg; an ActivationException is logged, the box is
 * reset to the model's text, and a notice follows after a delay.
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
    public sealed partial class InputPage : UserControl
    {
        /// <summary>
        /// Assigned only in OnLoaded; every handler reads it, so they rely on OnLoaded having found
        /// a PanelViewModel.
        /// </summary>
        private PanelViewModel model;
        private readonly NLog.Logger logger = LogManager.GetCurrentClassLogger();

        public InputPage()
        {
            InitializeComponent();
        }

        private async void OnTextValueChanged(object n, ValueChangedEventArgs p)
        {
            // Task.Run leaves the raising thread, and Dispatcher.Invoke brings the TextBox write
            // back to the UI thread, because WPF controls may only be touched by their owning
            // thread.
            await Task.Run(() => { Dispatcher.Invoke(() => { InputBox.Text = model.yew.Value; }); });
        }

        private async void OnFirstToggleChanged(object n, ValueChangedEventArgs p)
        {
            // Checked only when the value equals this StringLookup entry; any other value unchecks.
            await Task.Run(() => { Dispatcher.Invoke(() => { FirstToggle.IsChecked = model.yfm.Value == StringLookup.elq(1164365845); }); });
        }

        private async void OnSecondToggleChanged(object n, ValueChangedEventArgs p)
        {
            await Task.Run(() => { Dispatcher.Invoke(() => { SecondToggle.IsChecked = model.yfn.Value == StringLookup.elq(1164365845); }); });
        }

        private async void OnThirdToggleChanged(object n, ValueChangedEventArgs p)
        {
            await Task.Run(() => { Dispatcher.Invoke(() => { ThirdToggle.IsChecked = model.yfq.Value == StringLookup.elq(1164365845); }); });
        }

        private async void OnInputGotFocus(object n, RoutedEventArgs p)
        {
            // QueueSelectAll posts the selection with InvokeAsync, so SelectAll runs after the
            // current focus event has finished being processed.
            await Task.Run(QueueSelectAll);
        }


        private async void OnInputKeyDown(object n, KeyEventArgs p)
        {
            // Only Return submits; every other key passes through unchanged.
            if (p.Key != Key.Return)
                return;
            ActivationException? exception = null;
            try
            {
                model.jmg(InputBox.Text);
            }
            catch (ActivationException exception2)
            {
                exception = exception2;
            }

            // On failure the box reverts to the model's current text and is selected for retyping;
            // the notice appears 1800 ms later.
            if (exception != null)
            {
                logger.Warn($"{exception.GetTitle()}: {exception.Message}");
                InputBox.Text = model.yew.Value;
                InputBox.SelectAll();
                await Task.Delay(1800);
                Dialogs.ShowNotice(exception.GetTitle() + ": " + exception.Message, false, false);
            }
        }

        private void OnLoaded(object n, RoutedEventArgs p)
        {
            // If the locator yields anything that is not a PanelViewModel, the page stays unbound
            // and no handlers are attached.
            if (ServiceLocator.GetAircraftData() is PanelViewModel model)
            {
                this.model = model;
            }
            else
            {
                return;
            }

            // Removing before adding leaves exactly one subscription each when Loaded fires more
            // than once; otherwise each reload would add another handler.
            this.model.jik -= OnTextValueChanged;
            this.model.jja -= OnFirstToggleChanged;
            this.model.jjb -= OnSecondToggleChanged;
            this.model.jje -= OnThirdToggleChanged;
            this.model.jik += OnTextValueChanged;
            this.model.jja += OnFirstToggleChanged;
            this.model.jjb += OnSecondToggleChanged;
            this.model.jje += OnThirdToggleChanged;

            // Raising each event once pushes the current model values into the controls, since
            // changes made before subscribing were not seen.
            this.model.jik?.Invoke(this, new ValueChangedEventArgs(this.model.yew));
            this.model.jja?.Invoke(this, new ValueChangedEventArgs(this.model.yfm));
            this.model.jjb?.Invoke(this, new ValueChangedEventArgs(this.model.yfn));
            this.model.jje?.Invoke(this, new ValueChangedEventArgs(this.model.yfq));

            // ContextIdle runs the focus call after higher-priority dispatcher work such as layout
            // has been processed.
            Dispatcher.Invoke(new Action(FocusInput), DispatcherPriority.ContextIdle);
        }

        private void OnSubmitClick(object n, RoutedEventArgs p)
        {
            model.zcy();
        }

        private void OnFirstToggleClick(object n, RoutedEventArgs p)
        {
            model.zda();
            // After the model call, the check state is recomputed from the model value rather than
            // kept from the click itself.
            FirstToggle.IsChecked = model.yfm.Value == StringLookup.elq(1164365845);
        }

        private void OnSecondToggleClick(object n, RoutedEventArgs p)
        {
            model.zdc();
            SecondToggle.IsChecked = model.yfn.Value == StringLookup.elq(1164365845);
        }

        private void OnThirdToggleClick(object n, RoutedEventArgs p)
        {
            model.zdb();
            ThirdToggle.IsChecked = model.yfq.Value == StringLookup.elq(1164365845);
        }

        private void QueueSelectAll()
        {
            Dispatcher.InvokeAsync(new Action(SelectInputText));
        }

        private void SelectInputText()
        {
            InputBox.SelectAll();
        }

        private void FocusInput()
        {
            InputBox.Focus();
        }

    }
}
