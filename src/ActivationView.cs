/*
 * Connects a key text box and three toggles to an ActivationModel obtained from
 * ServiceLocator.GetAircraftData when the control loads. OnLoaded subscribes to the model's four
 * change events and raises each once with its current value, so the controls start in sync. The
 * handlers then pass updates back to the UI thread. In the other direction, Enter calls SetKey,
 * toggle clicks call the model's toggle methods, and submit calls Submit. All of these rely on the
 * model field that OnLoaded sets.
 */
using NLog;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;

namespace App.Views
{
    public sealed partial class ActivationView : UserControl
    {
        private ActivationModel model;
        private readonly Logger logger = LogManager.GetCurrentClassLogger();

        public ActivationView()
        {
            this.InitializeComponent();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // If the result is not an ActivationModel, loading stops here and no events are wired.
            ActivationModel resolved = ServiceLocator.GetAircraftData() as ActivationModel;
            if (resolved != null)
            {
                this.model = resolved;
            }
            else
            {
                return;
            }
            // Removing each handler before adding it prevents a double subscription when Loaded
            // fires again.
            this.model.KeyChanged -= this.OnKeyChanged;
            this.model.FirstFlagChanged -= this.OnFirstFlagChanged;
            this.model.SecondFlagChanged -= this.OnSecondFlagChanged;
            this.model.ThirdFlagChanged -= this.OnThirdFlagChanged;
            this.model.KeyChanged += this.OnKeyChanged;
            this.model.FirstFlagChanged += this.OnFirstFlagChanged;
            this.model.SecondFlagChanged += this.OnSecondFlagChanged;
            this.model.ThirdFlagChanged += this.OnThirdFlagChanged;
            // Raising each event with the model's current value pushes the initial state through
            // the same handlers that later changes use.
            this.model.KeyChanged?.Invoke(this, new FlagChangedEventArgs(this.model.Key));
            this.model.FirstFlagChanged?.Invoke(this, new FlagChangedEventArgs(this.model.FirstFlag));
            this.model.SecondFlagChanged?.Invoke(this, new FlagChangedEventArgs(this.model.SecondFlag));
            this.model.ThirdFlagChanged?.Invoke(this, new FlagChangedEventArgs(this.model.ThirdFlag));
            // Focus waits until ContextIdle, after layout and rendering have settled.
            base.Dispatcher.InvokeAsync(new Action(this.FocusKeyBox), DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// The work runs on a thread-pool thread, and only the text assignment is posted to the
        /// dispatcher. A value equal to the StringLookup.elq(1164365845) string leaves the box
        /// unchanged.
        /// </summary>
        private async void OnKeyChanged(object sender, FlagChangedEventArgs e)
        {
            await Task.Run(() =>
            {
                if (e.Value != StringLookup.elq(1164365845))
                {
                    base.Dispatcher.InvokeAsync(delegate
                    {
                        this.KeyTextBox.Text = e.Value.ToString();
                    });
                }
            });
        }

        /// <summary>
        /// The toggle is checked only when the value's text equals the StringLookup.elq(1164365845)
        /// string; any other value unchecks it. Dispatcher.Invoke blocks the pool thread until the
        /// UI thread has applied the change.
        /// </summary>
        private async void OnFirstFlagChanged(object sender, FlagChangedEventArgs e)
        {
            await Task.Run(delegate
            {
                this.FirstToggle.Dispatcher.Invoke(new Action(delegate
                {
                    this.FirstToggle.IsChecked = e.Value.ToString() == StringLookup.elq(1164365845);
                }));
            });
        }

        private async void OnSecondFlagChanged(object sender, FlagChangedEventArgs e)
        {
            await Task.Run(delegate
            {
                this.SecondToggle.Dispatcher.Invoke(new Action(delegate
                {
                    this.SecondToggle.IsChecked = e.Value.ToString() == StringLookup.elq(1164365845);
                }));
            });
        }

        private async void OnThirdFlagChanged(object sender, FlagChangedEventArgs e)
        {
            await Task.Run(delegate
            {
                this.ThirdToggle.Dispatcher.Invoke(new Action(delegate
                {
                    this.ThirdToggle.IsChecked = e.Value.ToString() == StringLookup.elq(1164365845);
                }));
            });
        }

        /// <summary>
        /// The selection is queued back through the dispatcher, so it runs after the current focus
        /// event has finished.
        /// </summary>
        private async void OnKeyTextBoxGotFocus(object sender, RoutedEventArgs e)
        {
            await Task.Run(new Action(this.SelectAllDeferred));
        }

        /// <summary>
        /// Only Enter commits the key. If SetKey throws ActivationException, the warning is logged
        /// and the box reverts to the model's key with the text selected. After a 1.8-second pause,
        /// the same title and message are shown as a notice.
        /// </summary>
        private async void OnKeyTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                try
                {
                    this.model.SetKey(this.KeyTextBox.Text);
                }
                catch (ActivationException ex)
                {
                    this.logger.Warn(ex.GetTitle() + StringLookup.elq(1164368624) + ex.Message);
                    this.KeyTextBox.Text = this.model.Key.Value;
                    ((TextBoxBase)this.KeyTextBox).SelectAll();
                    await Task.Delay(1800);
                    Dialogs.ShowNotice(ex.GetTitle() + StringLookup.elq(1164368624) + ex.Message, false, false);
                }
            }
        }

        private void OnSubmitClick(object sender, RoutedEventArgs e)
        {
            this.model.Submit();
        }

        /// <summary>
        /// After toggling, the check state is read back from the model instead of being taken from
        /// the click.
        /// </summary>
        private void OnFirstToggleClick(object sender, RoutedEventArgs e)
        {
            this.model.ToggleFirst();
            this.FirstToggle.IsChecked = this.model.FirstFlag.Value == StringLookup.elq(1164365845);
        }

        private void OnSecondToggleClick(object sender, RoutedEventArgs e)
        {
            this.model.ToggleSecond();
            this.SecondToggle.IsChecked = this.model.SecondFlag.Value == StringLookup.elq(1164365845);
        }

        private void OnThirdToggleClick(object sender, RoutedEventArgs e)
        {
            this.model.ToggleThird();
            this.ThirdToggle.IsChecked = this.model.ThirdFlag.Value == StringLookup.elq(1164365845);
        }

        private void FocusKeyBox()
        {
            ((UIElement)this.KeyTextBox).Focus();
        }

        /// <summary>
        /// This runs on a pool thread, so it posts the selection to the dispatcher instead of
        /// touching the text box directly.
        /// </summary>
        private void SelectAllDeferred()
        {
            base.Dispatcher.InvokeAsync(new Action(this.SelectAllText));
        }

        private void SelectAllText()
        {
            ((TextBoxBase)this.KeyTextBox).SelectAll();
        }
    }
}
