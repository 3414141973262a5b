/*
 * Binds a row of media toggles to a PanelViewModel obtained from ServiceLocator.GetAircraftData.
 * Requests go one way: clicks and keyboard commands call the view model's *_Pressed methods. State
 * comes back the other way through the view model's *Changed delegates, whose handlers move to a
 * pool thread and then queue the IsChecked update on the UI thread. UserControl_Loaded must run
 * first, because it stores the view model, subscribes, pushes the current states into the toggles
 * and focuses PlayToggle.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace App.Views
{
    /// <summary>
    /// Logique d'interaction pour MediaPlayerView.xaml
    /// </summary>
    public sealed partial class MediaPlayerView : UserControl
    {
        /// <summary>
        /// Set only by UserControl_Loaded; every click handler and OpenMenu call through it, so
        /// they depend on Loaded having found a PanelViewModel.
        /// </summary>
        private PanelViewModel ViewModel;
        /// <summary>
        /// Each command carries its own key gesture, so binding it gives that shortcut:
        /// Ctrl+Shift+L here, and Ctrl+Shift+R, Ctrl+L and Ctrl+R for the next three.
        /// </summary>
        public static readonly RoutedUICommand CtrlShiftLCommand = new RoutedUICommand("Play", "Play", typeof(MediaPlayerView), new InputGestureCollection { new KeyGesture(Key.L, ModifierKeys.Control | ModifierKeys.Shift) });
        public static readonly RoutedUICommand CtrlShiftRCommand = new RoutedUICommand("Previous", "Previous", typeof(MediaPlayerView), new InputGestureCollection { new KeyGesture(Key.R, ModifierKeys.Control | ModifierKeys.Shift) });
        public static readonly RoutedUICommand CtrlLCommand = new RoutedUICommand("PlayPause", "PlayPause", typeof(MediaPlayerView), new InputGestureCollection { new KeyGesture(Key.L, ModifierKeys.Control) });
        public static readonly RoutedUICommand CtrlRCommand = new RoutedUICommand("Next", "Next", typeof(MediaPlayerView), new InputGestureCollection { new KeyGesture(Key.R, ModifierKeys.Control) });
        public MediaPlayerView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// All eight *Changed handlers have this shape: Task.Run moves the Show call off the
        /// raising thread, and awaiting it brings any exception from the Show call back into this
        /// handler.
        /// </summary>
        private async void ViewModel_PlayChanged(object sender, ValueChangedEventArgs e)
        {
            await Task.Run(() => ShowPlay(e));
        }

        private async void ViewModel_PauseChanged(object sender, ValueChangedEventArgs e)
        {
            await Task.Run(() => ShowPause(e));
        }

        private async void ViewModel_StopChanged(object sender, ValueChangedEventArgs e)
        {
            await Task.Run(() => ShowStop(e));
        }

        private async void ViewModel_NextChanged(object sender, ValueChangedEventArgs e)
        {
            await Task.Run(() => ShowNext(e));
        }

        private async void ViewModel_PreviousChanged(object sender, ValueChangedEventArgs e)
        {
            await Task.Run(() => ShowPrevious(e));
        }

        private async void ViewModel_RepeatChanged(object sender, ValueChangedEventArgs e)
        {
            await Task.Run(() => ShowRepeat(e));
        }

        private async void ViewModel_MuteChanged(object sender, ValueChangedEventArgs e)
        {
            await Task.Run(() => ShowMute(e));
        }

        private async void ViewModel_ShuffleChanged(object sender, ValueChangedEventArgs e)
        {
            await Task.Run(() => ShowShuffle(e));
        }

        /// <summary>
        /// Loaded is raised again whenever the control is re-added to a visual tree; each handler is
        /// dropped before it is added, so it is attached once.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // A context that is not a PanelViewModel subscribes nothing.
            var viewModel = ServiceLocator.GetAircraftData() as PanelViewModel;
            if (viewModel != null)
            {
                this.ViewModel = viewModel;
            }
            else
            {
                return;
            }
            // Removing a handler that is not attached does nothing, so these removals are harmless
            // on the first load.
            this.ViewModel.PlayChanged -= ViewModel_PlayChanged;
            this.ViewModel.PauseChanged -= ViewModel_PauseChanged;
            this.ViewModel.StopChanged -= ViewModel_StopChanged;
            this.ViewModel.NextChanged -= ViewModel_NextChanged;
            this.ViewModel.PreviousChanged -= ViewModel_PreviousChanged;
            this.ViewModel.RepeatChanged -= ViewModel_RepeatChanged;
            this.ViewModel.MuteChanged -= ViewModel_MuteChanged;
            this.ViewModel.ShuffleChanged -= ViewModel_ShuffleChanged;
            this.ViewModel.PlayChanged += ViewModel_PlayChanged;
            this.ViewModel.PauseChanged += ViewModel_PauseChanged;
            this.ViewModel.StopChanged += ViewModel_StopChanged;
            this.ViewModel.NextChanged += ViewModel_NextChanged;
            this.ViewModel.PreviousChanged += ViewModel_PreviousChanged;
            this.ViewModel.RepeatChanged += ViewModel_RepeatChanged;
            this.ViewModel.MuteChanged += ViewModel_MuteChanged;
            this.ViewModel.ShuffleChanged += ViewModel_ShuffleChanged;

            // Invoking each delegate with the view model's current state brings the toggles in
            // line at load instead of waiting for the next change. For example, PlayState true
            // runs ViewModel_PlayChanged, then ShowPlay on a pool thread, which queues
            // PlayToggle.IsChecked = true. The ?. skips a delegate with no handlers.
            this.ViewModel.PlayChanged?.Invoke(this, new ValueChangedEventArgs(this.ViewModel.PlayState));
            this.ViewModel.PauseChanged?.Invoke(this, new ValueChangedEventArgs(this.ViewModel.PauseState));
            this.ViewModel.StopChanged?.Invoke(this, new ValueChangedEventArgs(this.ViewModel.StopState));
            this.ViewModel.NextChanged?.Invoke(this, new ValueChangedEventArgs(this.ViewModel.NextState));
            this.ViewModel.PreviousChanged?.Invoke(this, new ValueChangedEventArgs(this.ViewModel.PreviousState));
            this.ViewModel.RepeatChanged?.Invoke(this, new ValueChangedEventArgs(this.ViewModel.RepeatState));
            this.ViewModel.MuteChanged?.Invoke(this, new ValueChangedEventArgs(this.ViewModel.MuteState));
            this.ViewModel.ShuffleChanged?.Invoke(this, new ValueChangedEventArgs(this.ViewModel.ShuffleState));

            // At ContextIdle, Invoke waits while work queued at higher priorities, such as layout
            // and rendering, runs first, so focus is set on a PlayToggle that has been laid out.
            Dispatcher.Invoke(new Action(FocusPlayToggle), System.Windows.Threading.DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// Click handlers only forward to the matching view model method; none of them changes a
        /// toggle directly.
        /// </summary>
        private void PlayToggle_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.Play_Pressed();
        }

        private void PauseToggle_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.Pause_Pressed();
        }

        private void StopToggle_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.Stop_Pressed();
        }

        private void NextToggle_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.next_Pressed();
        }

        private void PreviousToggle_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.prev_Pressed();
        }

        private void RepeatToggle_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.Repeat_Pressed();
        }

        private void MenuButton_Click(object sender, RoutedEventArgs e)
        {
            // Called on the UI thread at Invoke's default Send priority, OpenMenu runs before this
            // handler returns.
            Dispatcher.Invoke(new Action(OpenMenu));
        }

        private void MuteToggle_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.Mute_Pressed();
        }

        private void StopCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Raising the routed Click event runs the toggle's Click handlers, so a keyboard
            // command takes the same path as a mouse click; unlike a real click, it does not flip
            // IsChecked itself.
            StopToggle.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void NextCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            NextToggle.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void PlayCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            PlayToggle.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void PauseCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            PauseToggle.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        /// <summary>
        /// Called only through the ContextIdle dispatch in UserControl_Loaded.
        /// </summary>
        private void FocusPlayToggle()
        {
            PlayToggle.Focus();
        }

        private void OpenMenu()
        {
            ViewModel.Menu_Pressed();
        }

        /// <summary>
        /// Each Show call comes from a pool thread and sets its toggle on the UI thread.
        /// </summary>
        private void ShowPlay(ValueChangedEventArgs e)
        {
            // InvokeAsync is not awaited, so the pool task ends as soon as the update is queued;
            // the assignment itself runs later on the UI thread, the only thread allowed to touch
            // the toggle.
            Dispatcher.InvokeAsync(() => PlayToggle.IsChecked = e.IsChecked);
        }

        private void ShowPause(ValueChangedEventArgs e)
        {
            Dispatcher.InvokeAsync(() => PauseToggle.IsChecked = e.IsChecked);
        }

        private void ShowStop(ValueChangedEventArgs e)
        {
            Dispatcher.InvokeAsync(() => StopToggle.IsChecked = e.IsChecked);
        }

        private void ShowNext(ValueChangedEventArgs e)
        {
            Dispatcher.InvokeAsync(() => NextToggle.IsChecked = e.IsChecked);
        }

        private void ShowPrevious(ValueChangedEventArgs e)
        {
            Dispatcher.InvokeAsync(() => PreviousToggle.IsChecked = e.IsChecked);
        }

        private void ShowRepeat(ValueChangedEventArgs e)
        {
            Dispatcher.InvokeAsync(() => RepeatToggle.IsChecked = e.IsChecked);
        }

        private void ShowMute(ValueChangedEventArgs e)
        {
            Dispatcher.InvokeAsync(() => MuteToggle.IsChecked = e.IsChecked);
        }

        private void ShowShuffle(ValueChangedEventArgs e)
        {
            Dispatcher.InvokeAsync(() => ShuffleToggle.IsChecked = e.IsChecked);
        }
    }
}
