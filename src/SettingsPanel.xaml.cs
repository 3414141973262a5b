/*
 * Code-behind for three WPF views. The two panels take their model from
 * ServiceLocator.GetAircraftData, subscribe to its change events, then raise each event once with
 * the model's current value so the controls start filled; every handler pushes its control update
 * onto the Dispatcher. User input goes the other way: Return in a text box, a toggle click or a
 * combo selection calls a method on the model. The window sizes a text box to the rendered width
 * of a fixed string and has help, exit and copy buttons.
 */
namespace App.Views {
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Media;
	using NLog;

	public sealed partial class SettingsPanel: UserControl {
		/// <summary>
		/// Replaced only when the locator returns an ActivationModel; any other result leaves the
		/// current value.
		/// </summary>
		private ActivationModel model;
		private readonly Logger logger = LogManager.GetCurrentClassLogger();

		public SettingsPanel() {
			this.InitializeComponent();
		}

		private async void OnLoaded(object sender, RoutedEventArgs e) {
			var resolved = (ServiceLocator.GetAircraftData()) as ActivationModel;
			if (resolved != null) {
				model = resolved;
			}
			// The handlers are attached before the events are raised below, so those first raises
			// reach them and fill the controls from the model's current values.
			this.model.car += this.OnValueChanged;
			this.model.cbe += this.OnOptionOneChanged;
			this.model.cbf += this.OnOptionTwoChanged;
			this.model.car?.Invoke(this, new FlagChangedEventArgs(this.model.xqy));
			this.model.cbe?.Invoke(this, new FlagChangedEventArgs(this.model.xrl));
			this.model.cbf?.Invoke(this, new FlagChangedEventArgs(this.model.xrm));
			// ContextIdle is a low priority, so focusing waits until work queued at higher
			// priorities has run.
			this.Dispatcher.InvokeAsync(this.FocusValueBox, System.Windows.Threading.DispatcherPriority.ContextIdle);
		}
		/// <summary>
		/// Hops to the thread pool and back to the Dispatcher, because the text box may only be
		/// touched on the UI thread. The shown text is e.Value after passing through gm.fsw; when
		/// zgg() is true the caret goes to the first line break, otherwise to the start.
		/// </summary>
		private async void OnValueChanged(object sender, FlagChangedEventArgs e) {
			await System.Threading.Tasks.Task.Run(() => {
				this.Dispatcher.InvokeAsync(() => {
					ValueBox.Text = e.Value;
					ValueBox.SelectAll();
					ValueBox.Text = gm.fsw(ValueBox.Text);
					if (this.model.zgg()) {
						ValueBox.CaretIndex = ValueBox.Text.IndexOf(Environment.NewLine);
					} else {
						ValueBox.CaretIndex = 0;
					}
				});
			});
		}
		private async void OnOptionOneChanged(object sender, FlagChangedEventArgs e) {
			await System.Threading.Tasks.Task.Run(() => {
				this.Dispatcher.InvokeAsync(() => {
					// The comparison is with "True", the result of true.ToString(), and is
					// case-sensitive, so a value of "true" leaves the box unchecked.
					OptionOneToggle.IsChecked = e.Value == true.ToString();
				});
			});
		}
		private async void OnOptionTwoChanged(object sender, FlagChangedEventArgs e) {
			await System.Threading.Tasks.Task.Run(() => {
				this.Dispatcher.InvokeAsync(() => {
					OptionTwoToggle.IsChecked = e.Value == true.ToString();
				});
			});
		}
		private bool FocusValueBox() {
			return ValueBox.Focus();
		}
		/// <summary>
		/// Only Return is acted on, and e.Handled is never set, so the key still reaches the box. A
		/// UserMessageException from cbq is logged, the box is reset to xqy.Value and selected, and
		/// after 1800 ms a notice shows the same title and message; any other exception is not
		/// caught here.
		/// </summary>
		private async void OnValueBoxPreviewKeyDown(object sender, KeyEventArgs e) {
			if (e.Key == Key.Return) {
				try { this.model.cbq(this.ValueBox.Text); } catch (UserMessageException it) {
					this.logger.Warn(it.GetTitle() + " - " + it.Message);
					this.ValueBox.Text = this.model.xqy.Value;
					this.ValueBox.SelectAll();
					await System.Threading.Tasks.Task.Delay(1800);
					Dialogs.ShowNotice(it.GetTitle() + " - " + it.Message, false, false);
				}
			}
		}
		private async void OnValueBoxGotFocus(object sender, RoutedEventArgs e) {
			// QueueSelectAll posts SelectValueText to the Dispatcher, so the selection happens
			// after this focus event has finished rather than inside it.
			await System.Threading.Tasks.Task.Run(this.QueueSelectAll);
		}
		private void OnOptionOneToggleClick(object sender, RoutedEventArgs e) {
			this.model.ylo();
			// IsChecked is read back from xrl after ylo runs, so the box shows the model's state,
			// not the state WPF toggled to on click.
			this.OptionOneToggle.IsChecked = this.model.xrl.Value == true.ToString();
		}
		private void OnOptionTwoToggleClick(object sender, RoutedEventArgs e) {
			this.model.ylp();
			this.OptionTwoToggle.IsChecked = this.model.xrm.Value == true.ToString();
		}
		private void QueueSelectAll() {
			this.Dispatcher.InvokeAsync(this.SelectValueText);
		}
		private void SelectValueText() {
			this.ValueBox.SelectAll();
		}
	}
	public sealed partial class TextWidthWindow: Window {
		public TextWidthWindow() {
			this.InitializeComponent();
		}

		private async void OnLoaded(object sender, RoutedEventArgs e) {
			this.Dispatcher.InvokeAsync(this.ApplyMeasuredWidth);
		}
		/// <summary>
		/// Measures a run of W characters with the box's own font family, style, weight and stretch
		/// at the given size, scaled by this window's DPI, and sets the box width to that measured
		/// width.
		/// </summary>
		public void MeasureTextWidth(TextBox box, double fontSize) {
			var formatted = new FormattedText(new string('W', 41), System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface(box.FontFamily, box.FontStyle, box.FontWeight, box.FontStretch), fontSize, Brushes.Black, VisualTreeHelper.GetDpi(this).PixelsPerDip);
			box.Width = formatted.Width;
		}
		private void ApplyMeasuredWidth() {
			MeasureTextWidth(MeasuredBox, MeasuredBox.FontSize);
			this.MeasuredBox.Focus();
		}
		private void OnHelpClick(object sender, RoutedEventArgs e) {
			DataGridHelper.OpenLink("https://balsamiq.com/wireframes/desktop");
		}
		private void OnExitClick(object sender, RoutedEventArgs e) {
			// Shuts down the whole application, not just this window.
			Application.Current.Shutdown();
		}
		/// <summary>
		/// Puts the typed text into the measured box, to see whether it fits.
		/// </summary>
		private void OnFetchClick(object sender, RoutedEventArgs e) {
			this.MeasuredBox.Text = this.InputBox.Text;
		}
	}
	public sealed partial class ConfigurationPanel: UserControl {
		private PanelViewModel model;

		public ConfigurationPanel() {
			this.InitializeComponent();
		}

		private async void OnLoaded(object sender, RoutedEventArgs e) {
			var resolved = (ServiceLocator.GetAircraftData()) as PanelViewModel;
			if (resolved != null) {
				model = resolved;
			}
			// Subscribing is queued on the Dispatcher, so it runs after this handler returns.
			this.Dispatcher.InvokeAsync(this.SubscribeToModel);
		}
		private void OnFirstValueChanged(object sender, ValueChangedEventArgs e) {
			this.Dispatcher.InvokeAsync(() => this.ShowFirstValue(e));
		}
		private void OnSecondValueChanged(object sender, ValueChangedEventArgs e) {
			this.Dispatcher.InvokeAsync(() => this.ShowSecondValue(e));
		}
		private void OnThirdValueChanged(object sender, ValueChangedEventArgs e) {
			this.Dispatcher.InvokeAsync(() => this.ShowThirdValue(e));
		}
		private void OnFourthValueChanged(object sender, ValueChangedEventArgs e) {
			this.Dispatcher.InvokeAsync(() => this.ShowFourthValue(e));
		}
		private void OnFifthValueChanged(object sender, ValueChangedEventArgs e) {
			this.Dispatcher.InvokeAsync(() => this.ShowFifthValue(e));
		}
		private void OnSixthValueChanged(object sender, ValueChangedEventArgs e) {
			this.Dispatcher.InvokeAsync(() => this.ShowSixthValue(e));
		}
		private void OnPrimaryComboSelectionChanged(object sender, SelectionChangedEventArgs e) {
			this.Dispatcher.InvokeAsync(this.ApplyPrimarySelection);
		}
		private void OnSecondaryComboSelectionChanged(object sender, SelectionChangedEventArgs e) {
			this.Dispatcher.InvokeAsync(this.ApplySecondarySelection);
		}
		/// <summary>
		/// For example "12" passes 12 to jlx, while "abc" or an empty box resets the text to "0"
		/// without calling the model. Return is marked handled in both cases; other keys pass
		/// through.
		/// </summary>
		private void OnNumberBoxPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e) {
			if (e.Key == Key.Return) {
				if (int.TryParse(this.NumberBox.Text, out int number)) {
					this.model.jlx(number);
				} else {
					this.NumberBox.Text = "0";
				}
				e.Handled = true;
			}
		}
		private void SubscribeToModel() {
			this.model.jjk += this.OnFirstValueChanged;
			this.model.jjl += this.OnSecondValueChanged;
			this.model.jjn += this.OnThirdValueChanged;
			this.model.jjm += this.OnFourthValueChanged;
			this.model.jjp += this.OnFifthValueChanged;
			this.model.jjo += this.OnSixthValueChanged;
			// Events and fields pair as written: jjn with yfz feeds the number box and jjm with
			// yfy feeds the first detail box. Each handler queues its update, so the controls
			// change after this method returns.
			this.model.jjk?.Invoke(this, new ValueChangedEventArgs(this.model.yfw));
			this.model.jjl?.Invoke(this, new ValueChangedEventArgs(this.model.yfx));
			this.model.jjn?.Invoke(this, new ValueChangedEventArgs(this.model.yfz));
			this.model.jjm?.Invoke(this, new ValueChangedEventArgs(this.model.yfy));
			this.model.jjp?.Invoke(this, new ValueChangedEventArgs(this.model.ygb));
			this.model.jjo?.Invoke(this, new ValueChangedEventArgs(this.model.yga));
		}
		/// <summary>
		/// For example index 1 calls zdz; -1, meaning no selection, or any index above 2 calls
		/// nothing.
		/// </summary>
		private void ApplyPrimarySelection() {
			switch (this.PrimaryCombo.SelectedIndex) {
			case 0:
				this.model.zdy();
				return;
			case 1:
				this.model.zdz();
				return;
			case 2:
				this.model.zea();
				return;
			default:
				return;
			}
		}
		private void ApplySecondarySelection() {
			switch (this.SecondaryCombo.SelectedIndex) {
			case 0:
				this.model.zeb();
				return;
			case 1:
				this.model.zec();
				return;
			case 2:
				this.model.zed();
				return;
			default:
				return;
			}
		}
		private void ShowFirstValue(ValueChangedEventArgs e) {
			// The combo index is taken straight from e.State.Key, so the key must lie within the
			// combo's item range.
			this.PrimaryCombo.SelectedIndex = e.State.Key;
		}
		private void ShowSecondValue(ValueChangedEventArgs e) {
			this.SecondaryCombo.SelectedIndex = e.State.Key;
		}
		private void ShowThirdValue(ValueChangedEventArgs e) {
			this.NumberBox.Text = e.Value;
		}
		private void ShowFourthValue(ValueChangedEventArgs e) {
			this.DetailBoxOne.Text = e.Value;
		}
		private void ShowFifthValue(ValueChangedEventArgs e) {
			this.DetailBoxTwo.Text = e.Value;
		}
		private void ShowSixthValue(ValueChangedEventArgs e) {
			this.DetailBoxThree.Text = e.Value;
		}
	}
}
