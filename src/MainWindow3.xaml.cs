/*
 * Shows a window whose first three buttons are bound to named entries from SettingsService.yqs()
 * and whose result box shows the text of the CWYK_MESSAGE_BOX entry, then re-reads and re-binds
 * those entries every 300 ms. Each refresh queries on a thread-pool thread and hands the results
 * to the UI thread, which alone touches the controls. Keyboard commands either move focus or raise
 * the matching button's Click, so the same handler runs as for a mouse click. Pressing Enter in
 * the input box passes its text to SettingsService.fqy.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace App.Views
{
    public sealed partial class LoadingView : UserControl
	{
		public LoadingView()
		{
			InitializeComponent();
		}
	}

	public sealed partial class MainWindow3 : Window
	{
        public MainWindow3()
		{
			InitializeComponent();
            InputTextBox.Focus();
		}

        /// <summary>
        /// Fills the controls once when the window loads, then starts the timer, so each later
        /// refresh replaces these first bindings.
        /// </summary>
        private async void win_Loaded(object sender, RoutedEventArgs e)
        {
            // First throws when nothing matches, so each of the three OSD names needs an element
            // with Offered set. The message box lookup ignores Offered.
            ActiveProfile northEast = SettingsService.yqs().Where(element => element.Name == "OSD_NORTHEAST" && element.Offered).First() as ActiveProfile;
            ActiveProfile southEast = SettingsService.yqs().Where(element => element.Name == "OSD_SOUTHEAST" && element.Offered).First() as ActiveProfile;
            ActiveProfile southWest = SettingsService.yqs().Where(element => element.Name == "OSD_SOUTHWEST" && element.Offered).First() as ActiveProfile;
            ActiveProfile messageBox = SettingsService.yqs().Where(element => element.Name == "CWYK_MESSAGE_BOX").First() as ActiveProfile;
            LauncherApp.GetInstance().BindSetting(FirstButton, northEast, "north_east");
            LauncherApp.GetInstance().BindSetting(SecondButton, southEast, "south_east");
            LauncherApp.GetInstance().BindSetting(ThirdButton, southWest, "south_west");
            InputTextBox.Text = LauncherApp.zjw().xsp.ToString();
            ResultTextBox.Text = messageBox.yit.Value;
            // A DispatcherTimer created here ticks on the UI thread. It keeps ticking while a
            // refresh is still running, so refreshes slower than 300 ms can overlap.
            DispatcherTimer dispatcherTimer = new DispatcherTimer
            {
                Interval = TimeSpan.FromMilliseconds(300.0)
            };
            dispatcherTimer.Tick += new EventHandler(Timer_Tick);
            dispatcherTimer.Start();
        }

        /// <summary>
        /// LoadRecords runs on the thread pool so the four lookups stay off the UI thread. An
        /// exception it throws comes back out at the await in Timer_Tick.
        /// </summary>
        private async Task RefreshAsync()
        {
            await Task.Run(LoadRecords);
        }

        private void InputTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Other keys fall through untouched, so typing in the box works as usual.
            if (e.Key == Key.Enter)
            {
                SettingsService.fqy(InputTextBox.Text);
            }
        }

        private void InputTextBox_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			// Selecting everything on focus lets new typing replace the old value instead of
			// adding to it.
			InputTextBox.SelectAll();
		}

        private void FirstButton_Click(object sender, RoutedEventArgs e)
        {
            SettingsService.fzb();
        }

        private void SecondButton_Click(object sender, RoutedEventArgs e)
        {
            SettingsService.fzc();
        }

        private void ThirdButton_Click(object sender, RoutedEventArgs e)
        {
            SettingsService.fzd();
        }

        private void FourthButton_Click(object sender, RoutedEventArgs e)
        {
            SettingsService.fze();
        }

        private void FifthButton_Click(object sender, RoutedEventArgs e)
        {
            SettingsService.fzf();
        }

        private void FocusInput_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Keyboard.Focus(InputTextBox);
        }

        private void FirstButton_Executed(object sender, ExecutedRoutedEventArgs e)
        {
			// Raising ClickEvent routes the command through FirstButton_Click, so the shortcut and
			// the mouse share one path.
			FirstButton.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void SecondButton_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            SecondButton.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void ThirdButton_Executed(object sender, ExecutedRoutedEventArgs e)
        {
			ThirdButton.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void FourthButton_Executed(object sender, ExecutedRoutedEventArgs e)
        {
			FourthButton.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void FifthButton_Executed(object sender, ExecutedRoutedEventArgs e)
        {
			FifthButton.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        private void FocusResult_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Keyboard.Focus(ResultTextBox);
        }

        private void ShowShortcuts_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The window's own CommandBindings are passed in, and Show is non-modal, so each use
            // opens a further window.
            ShortcutsWindow shortcutsWindow = new ShortcutsWindow(CommandBindings);
            shortcutsWindow.Show();
        }

		private async void Timer_Tick(object sender, EventArgs e)
		{
			await RefreshAsync();
		}

		/// <summary>
		/// Runs off the UI thread, so every control change is wrapped in Dispatcher.Invoke.
		/// </summary>
		private void LoadRecords()
		{
            ActiveProfile northEast = SettingsService.yqs().Where(element => element.Name == "OSD_NORTHEAST" && element.Offered).First() as ActiveProfile;
            ActiveProfile southEast = SettingsService.yqs().Where(element => element.Name == "OSD_SOUTHEAST" && element.Offered).First() as ActiveProfile;
            ActiveProfile southWest = SettingsService.yqs().Where(element => element.Name == "OSD_SOUTHWEST" && element.Offered).First() as ActiveProfile;
            ActiveProfile messageBox = SettingsService.yqs().Where(element => element.Name == "CWYK_MESSAGE_BOX").First() as ActiveProfile;
			// Invoke blocks this pool thread until the UI thread has applied the bindings, so one
			// refresh finishes its update before its task completes.
			Dispatcher.Invoke(() =>
			{
				LauncherApp.GetInstance().BindSetting(FirstButton, northEast, "north_east");
				LauncherApp.GetInstance().BindSetting(SecondButton, southEast, "south_east");
				LauncherApp.GetInstance().BindSetting(ThirdButton, southWest, "south_west");
				ResultTextBox.Text = messageBox.yit.Value;
			});
		}
    }
}
