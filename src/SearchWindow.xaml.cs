/*
 * Holds WPF code-behind for a search window, two Binding presets tied to settings, and three user
 * controls that mirror a view model onto the screen. The search window binds its visibility toggle
 * to a setting on load, and passes entered text and toggle actions to SettingsService. It hides
 * instead of closing, and every 300 ms it looks up a record on a worker thread and writes the
 * result to a status label through the dispatcher. SelectionPanel and ToggleButtonPanel2 share one
 * pattern: on Loaded they fetch a ChannelViewModel, subscribe once, replay its current values, and
 * from then on turn user picks into view-model calls and view-model notifications into control
 * state. In both panels, every handler goes through Dispatcher.InvokeAsync, so controls are only
 * touched on their own thread.
 */
using System;
using System.Linq;

namespace App.Views
{
	public sealed partial class SearchWindow : global::System.Windows.Window, global::System.Windows.Markup.IComponentConnector
	{
		/// <summary>
		/// Reads the toggle right after InitializeComponent, so IsChecked must already hold true or
		/// false from markup, because Nullable.Value throws on null. Hidden, unlike Collapsed,
		/// keeps the box's layout space, so the window does not reflow when the box is toggled.
		/// </summary>
		public SearchWindow()
		{
			InitializeComponent();
			if (VisibilityToggle.IsChecked.Value)
			{
				SearchBox.Visibility = global::System.Windows.Visibility.Visible;
			}
			else
			{
				SearchBox.Visibility = global::System.Windows.Visibility.Hidden;
			}
			// A hidden element cannot take keyboard focus, so focus falls back to the toggle when
			// the box is not shown.
			if (SearchBox.Visibility == global::System.Windows.Visibility.Visible)
			{
				SearchBox.Focus();
			}
			else
			{
				VisibilityToggle.Focus();
			}
		}

		private async void Window_Loaded(object sender, global::System.Windows.RoutedEventArgs e)
		{
			// The filter keeps the record whose Name is the looked-up key. A first match that is not
			// an ActiveProfile yields null.
			ActiveProfile profile = global::System.Linq.Enumerable.First<SettingRecord>(global::System.Linq.Enumerable.Where<SettingRecord>(SettingsService.yqs(), (SettingRecord record) => record.Name == StringLookup.elq(1163925565))) as ActiveProfile;
			LauncherApp.GetInstance().BindSetting(VisibilityToggle, profile, StringLookup.elq(1164369786), true);
			// The timer runs on the UI dispatcher and is not stopped anywhere in this class.
			// Because closing only hides the window, it keeps firing every 300 ms while the window
			// is hidden.
			global::System.Windows.Threading.DispatcherTimer timer = new global::System.Windows.Threading.DispatcherTimer();
			timer.Interval = global::System.TimeSpan.FromMilliseconds(300.0);
			timer.Tick += new global::System.EventHandler(Timer_Tick);
			timer.Start();
		}

		private async global::System.Threading.Tasks.Task LoadDataAsync()
		{
			// Runs the lookup on a thread-pool thread so the query does not block the UI, which is
			// why LoadItem must marshal its control update back itself.
			await global::System.Threading.Tasks.Task.Run(new global::System.Action(LoadItem));
		}

		private void SearchBox_KeyDown(object sender, global::System.Windows.Input.KeyEventArgs e)
		{
			// Only Enter submits, and the current text, even when empty, is passed to
			// SettingsService.fqw as it stands.
			if (e.Key == global::System.Windows.Input.Key.Return)
			{
				SettingsService.fqw(SearchBox.Text);
			}
		}

		/// <summary>
		/// Performs the same call as ToggleCommand_Executed, so the button and the command binding
		/// act alike.
		/// </summary>
		private void VisibilityToggle_Click(object sender, global::System.Windows.RoutedEventArgs e)
		{
			SettingsService.yrj();
		}

		private void Window_Closing(object sender, global::System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling the close keeps this window instance alive, so it can be shown again with
			// its state and its running timer intact.
			e.Cancel = true;
			Hide();
		}

		private void Window_KeyDown(object sender, global::System.Windows.Input.KeyEventArgs e)
		{
			// Since && binds tighter than ||, this matches Alt+F4 or Escape. WPF reports Alt
			// combinations as Key.System and puts the real key in SystemKey, which is why F4 is
			// tested there.
			if (e.Key == global::System.Windows.Input.Key.System && e.SystemKey == global::System.Windows.Input.Key.F4 || e.Key == global::System.Windows.Input.Key.Escape)
			{
				Hide();
			}
		}

		private void SearchBox_GotKeyboardFocus(object sender, global::System.Windows.Input.KeyboardFocusChangedEventArgs e)
		{
			// Selecting everything on focus lets a new query replace the old text instead of being
			// appended to it.
			SearchBox.SelectAll();
		}

		private void FocusSearchCommand_Executed(object sender, global::System.Windows.Input.ExecutedRoutedEventArgs e)
		{
			// Keyboard.Focus moves keyboard focus to the box, which raises GotKeyboardFocus and so
			// selects the existing text.
			global::System.Windows.Input.Keyboard.Focus(SearchBox);
		}

		private void ToggleCommand_Executed(object sender, global::System.Windows.Input.ExecutedRoutedEventArgs e)
		{
			SettingsService.yrj();
		}

		private void ShowShortcutsCommand_Executed(object sender, global::System.Windows.Input.ExecutedRoutedEventArgs e)
		{
			// Each execution creates a new ShortcutsWindow and hands it this window's
			// CommandBindings collection.
			ShortcutsWindow shortcutsWindow = new ShortcutsWindow(CommandBindings);
			shortcutsWindow.Show();
		}

		private async void Timer_Tick(object sender, global::System.EventArgs e)
		{
			// DispatcherTimer does not await this handler, so the next tick fires on schedule even
			// while a previous load is still running.
			await LoadDataAsync();
		}

		private void LoadItem()
		{
			// Uses the same lookup pattern as Window_Loaded with a different key, and it reruns on
			// each tick, so each refresh reads the records as they are then.
			ActiveProfile item = global::System.Linq.Enumerable.First<SettingRecord>(global::System.Linq.Enumerable.Where<SettingRecord>(SettingsService.yqs(), (SettingRecord record) => record.Name == StringLookup.elq(1163925504))) as ActiveProfile;
			// WPF controls may only be touched from their dispatcher's thread, and Invoke blocks
			// this worker until the label has been set.
			Dispatcher.Invoke(() =>
			{
				StatusLabel.Content = item.dbh();
			});
		}
	}
	/// <summary>
	/// A Binding preset in which XAML supplies only a path, while source and two-way mode are
	/// filled in. Edits in a bound control are therefore written back to the Default settings
	/// instance.
	/// </summary>
	public sealed class WeatherBinding : global::System.Windows.Data.Binding
	{
		public WeatherBinding()
		{
			Initialize();
		}

		/// <summary>
		/// base(path) sets Path before Initialize runs, so both constructors end up with the same
		/// source and mode.
		/// </summary>
		public WeatherBinding(string path)
			: base(path)
		{
			Initialize();
		}

		private void Initialize()
		{
			Source = global::obvanex.Properties.Weather.Default;
			Mode = global::System.Windows.Data.BindingMode.TwoWay;
		}
	}
	public sealed partial class SelectionPanel : global::System.Windows.Controls.UserControl, global::System.Windows.Markup.IComponentConnector
	{
		/// <summary>
		/// Holds the view model found on Loaded, and the subscription and every view-model call
		/// below go through it.
		/// </summary>
		private ChannelViewModel viewModel;

		public SelectionPanel()
		{
			InitializeComponent();
		}

		private async void OnLoaded(object sender, global::System.Windows.RoutedEventArgs e)
		{
			// If ServiceLocator.GetAircraftData() returns something other than a ChannelViewModel, nothing is
			// subscribed.
			ChannelViewModel model = ServiceLocator.GetAircraftData() as ChannelViewModel;
			if (model != null)
			{
				viewModel = model;
			}
			else
			{
				return;
			}
			// Subscribing is queued on the dispatcher instead of run inline, so it happens after
			// the current Loaded handling has finished.
			Dispatcher.InvokeAsync(SubscribeToViewModel);
		}

		private void OnFirstValueChanged(object sender, SelectionEventArgs e)
		{
			// Queuing the update on the UI dispatcher lets the model raise this event from any
			// thread.
			Dispatcher.InvokeAsync(() => ShowFirstValue(e));
		}

		private void OnSecondValueChanged(object sender, SelectionEventArgs e)
		{
			Dispatcher.InvokeAsync(() => ShowSecondValue(e));
		}

		private void FirstCombo_SelectionChanged(object sender, global::System.Windows.Controls.SelectionChangedEventArgs e)
		{
			// Queued so the view-model call runs after the combo has finished its own selection
			// change.
			Dispatcher.InvokeAsync(ApplyFirstSelection);
		}

		private void SecondCombo_SelectionChanged(object sender, global::System.Windows.Controls.SelectionChangedEventArgs e)
		{
			Dispatcher.InvokeAsync(ApplySecondSelection);
		}

		private void SubscribeToViewModel()
		{
			// Removing before adding leaves one subscription per handler on the current model even
			// if Loaded fires again, for example when the control re-enters the visual tree.
			// Removing a handler that is absent does nothing.
			viewModel.jlu -= new global::System.EventHandler<SelectionEventArgs>(OnFirstValueChanged);
			viewModel.jlv -= new global::System.EventHandler<SelectionEventArgs>(OnSecondValueChanged);
			viewModel.jlu += new global::System.EventHandler<SelectionEventArgs>(OnFirstValueChanged);
			viewModel.jlv += new global::System.EventHandler<SelectionEventArgs>(OnSecondValueChanged);
			// Invoking the delegates replays the current values so the combos show the model state
			// at once. Every subscriber in each list is called, not only this panel.
			viewModel.jlu?.Invoke(this, new SelectionEventArgs(viewModel.yih));
			viewModel.jlv?.Invoke(this, new SelectionEventArgs(viewModel.yii));
		}

		private void ApplyFirstSelection()
		{
			// Indices 0 to 3 each map to one view-model call, and -1 (nothing selected) or any
			// higher index does nothing.
			switch (FirstCombo.SelectedIndex)
			{
			case 0:
				viewModel.jxs();
				break;
			case 1:
				viewModel.jxt();
				break;
			case 2:
				viewModel.jxu();
				break;
			case 3:
				viewModel.jxv();
				break;
			}
		}

		private void ApplySecondSelection()
		{
			switch (SecondCombo.SelectedIndex)
			{
			case 0:
				viewModel.jxw();
				break;
			case 1:
				viewModel.jxx();
				break;
			case 2:
				viewModel.jxy();
				break;
			case 3:
				viewModel.jxz();
				break;
			}
		}

		/// <summary>
		/// Selects the item of the chosen key. Selecting the item that is already selected raises no
		/// SelectionChanged, so the model's answer to a pick does not loop back.
		/// </summary>
		private void ShowFirstValue(SelectionEventArgs e)
		{
			FirstCombo.SelectedIndex = e.Key;
		}

		private void ShowSecondValue(SelectionEventArgs e)
		{
			// Follows the same no-loop rule as ShowFirstValue, for the second combo.
			SecondCombo.SelectedIndex = e.Key;
		}
	}
	/// <summary>
	/// Works like WeatherBinding but uses another settings class's Default instance as the source.
	/// </summary>
	public sealed class OffsetsBinding : global::System.Windows.Data.Binding
	{
		public OffsetsBinding()
		{
			Initialize();
		}

		public OffsetsBinding(string path)
			: base(path)
		{
			Initialize();
		}

		private void Initialize()
		{
			Source = global::obvanex.Properties.pmdg737_offsets.Default;
			Mode = global::System.Windows.Data.BindingMode.TwoWay;
		}
	}
	/// <summary>
	/// The markup declares no named elements or events.
	/// </summary>
	public sealed partial class PlaceholderControl : global::System.Windows.Controls.UserControl, global::System.Windows.Markup.IComponentConnector
	{
		public PlaceholderControl()
		{
			InitializeComponent();
		}
	}
	public sealed partial class ToggleButtonPanel2 : global::System.Windows.Controls.UserControl, global::System.Windows.Markup.IComponentConnector
	{
		/// <summary>
		/// Plays the same role as in SelectionPanel: it is set on Loaded and used by every handler
		/// below.
		/// </summary>
		private ChannelViewModel viewModel;

		public ToggleButtonPanel2()
		{
			InitializeComponent();
		}

		private async void OnLoaded(object sender, global::System.Windows.RoutedEventArgs e)
		{
			ChannelViewModel model = ServiceLocator.GetAircraftData() as ChannelViewModel;
			if (model != null)
			{
				viewModel = model;
			}
			Dispatcher.InvokeAsync(SubscribeToViewModel);
		}

		private void OnFirstStateChanged(object sender, SelectionEventArgs e)
		{
			// Each of the seven notifications is queued onto the dispatcher in its own closure,
			// which captures the event args for the matching Show method.
			Dispatcher.InvokeAsync(() => ShowFirstState(e));
		}

		private void OnSecondStateChanged(object sender, SelectionEventArgs e)
		{
			Dispatcher.InvokeAsync(() => ShowSecondState(e));
		}

		private void OnThirdStateChanged(object sender, SelectionEventArgs e)
		{
			Dispatcher.InvokeAsync(() => ShowThirdState(e));
		}

		private void OnFourthStateChanged(object sender, SelectionEventArgs e)
		{
			Dispatcher.InvokeAsync(() => ShowFourthState(e));
		}

		private void OnFifthStateChanged(object sender, SelectionEventArgs e)
		{
			Dispatcher.InvokeAsync(() => ShowFifthState(e));
		}

		private void OnSixthStateChanged(object sender, SelectionEventArgs e)
		{
			Dispatcher.InvokeAsync(() => ShowSixthState(e));
		}

		private void OnSeventhStateChanged(object sender, SelectionEventArgs e)
		{
			Dispatcher.InvokeAsync(() => ShowSeventhState(e));
		}

		private void FirstToggle_Click(object sender, global::System.Windows.RoutedEventArgs e)
		{
			// A click only forwards to the view model, and IsChecked is set again whenever the
			// model raises the matching state event.
			Dispatcher.InvokeAsync(ToggleFirst);
		}

		private void SecondToggle_Click(object sender, global::System.Windows.RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(ToggleSecond);
		}

		private void ThirdToggle_Click(object sender, global::System.Windows.RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(ToggleThird);
		}

		private void FourthToggle_Click(object sender, global::System.Windows.RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(ToggleFourth);
		}

		private void FifthToggle_Click(object sender, global::System.Windows.RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(ToggleFifth);
		}

		private void SixthToggle_Click(object sender, global::System.Windows.RoutedEventArgs e)
		{
			Dispatcher.InvokeAsync(ToggleSixth);
		}

		private void ModeCombo_SelectionChanged(object sender, global::System.Windows.Controls.SelectionChangedEventArgs e)
		{
			Dispatcher.InvokeAsync(ApplyMode);
		}

		private void SubscribeToViewModel()
		{
			// Seven delegates are detached and then reattached for the same reason as in
			// SelectionPanel. The first six drive the toggles through Value, and the seventh
			// drives ModeCombo through Key.
			viewModel.jhd -= new global::System.EventHandler<SelectionEventArgs>(OnFirstStateChanged);
			viewModel.jhe -= new global::System.EventHandler<SelectionEventArgs>(OnSecondStateChanged);
			viewModel.jhf -= new global::System.EventHandler<SelectionEventArgs>(OnThirdStateChanged);
			viewModel.jhg -= new global::System.EventHandler<SelectionEventArgs>(OnFourthStateChanged);
			viewModel.jhh -= new global::System.EventHandler<SelectionEventArgs>(OnFifthStateChanged);
			viewModel.jhi -= new global::System.EventHandler<SelectionEventArgs>(OnSixthStateChanged);
			viewModel.jhj -= new global::System.EventHandler<SelectionEventArgs>(OnSeventhStateChanged);
			viewModel.jhd += new global::System.EventHandler<SelectionEventArgs>(OnFirstStateChanged);
			viewModel.jhe += new global::System.EventHandler<SelectionEventArgs>(OnSecondStateChanged);
			viewModel.jhf += new global::System.EventHandler<SelectionEventArgs>(OnThirdStateChanged);
			viewModel.jhg += new global::System.EventHandler<SelectionEventArgs>(OnFourthStateChanged);
			viewModel.jhh += new global::System.EventHandler<SelectionEventArgs>(OnFifthStateChanged);
			viewModel.jhi += new global::System.EventHandler<SelectionEventArgs>(OnSixthStateChanged);
			viewModel.jhj += new global::System.EventHandler<SelectionEventArgs>(OnSeventhStateChanged);
			// Replays the seven current value fields so every control reflects the model as soon
			// as it is subscribed.
			viewModel.jhd?.Invoke(this, new SelectionEventArgs(viewModel.ydo));
			viewModel.jhe?.Invoke(this, new SelectionEventArgs(viewModel.ydp));
			viewModel.jhf?.Invoke(this, new SelectionEventArgs(viewModel.ydq));
			viewModel.jhg?.Invoke(this, new SelectionEventArgs(viewModel.yds));
			viewModel.jhh?.Invoke(this, new SelectionEventArgs(viewModel.ydt));
			viewModel.jhi?.Invoke(this, new SelectionEventArgs(viewModel.ydu));
			viewModel.jhj?.Invoke(this, new SelectionEventArgs(viewModel.ydv));
		}

		private void ToggleFirst()
		{
			viewModel.zau();
		}

		private void ToggleSecond()
		{
			viewModel.zav();
		}

		private void ToggleThird()
		{
			viewModel.zaw();
		}

		private void ToggleFourth()
		{
			viewModel.zax();
		}

		private void ToggleFifth()
		{
			viewModel.zay();
		}

		private void ToggleSixth()
		{
			viewModel.zaz();
		}

		private void ApplyMode()
		{
			// Indices 0 to 2 map to three mode calls, and -1 or any other index is ignored.
			switch (ModeCombo.SelectedIndex)
			{
			case 0:
				viewModel.zba();
				break;
			case 1:
				viewModel.zbb();
				break;
			case 2:
				viewModel.zbc();
				break;
			}
		}

		private void ShowFirstState(SelectionEventArgs e)
		{
			// IsChecked becomes true only when Value equals the looked-up string and false
			// otherwise. Setting it in code raises Checked or Unchecked but not Click, so nothing
			// goes back to the view model.
			FirstToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
		}

		private void ShowSecondState(SelectionEventArgs e)
		{
			SecondToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
		}

		private void ShowThirdState(SelectionEventArgs e)
		{
			ThirdToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
		}

		private void ShowFourthState(SelectionEventArgs e)
		{
			FourthToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
		}

		private void ShowFifthState(SelectionEventArgs e)
		{
			FifthToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
		}

		private void ShowSixthState(SelectionEventArgs e)
		{
			SixthToggle.IsChecked = e.Value == StringLookup.elq(1164365845);
		}

		private void ShowSeventhState(SelectionEventArgs e)
		{
			// Unlike the toggles, the mode arrives as an index in Key, and reselecting the current
			// index raises no SelectionChanged.
			ModeCombo.SelectedIndex = e.Key;
		}
	}
}
