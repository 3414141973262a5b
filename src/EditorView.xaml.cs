/*
 * A WPF code-behind ties a panel's controls to a PanelViewModel taken from the service locator. On
 * load it subscribes seven handlers to the view model's events and raises each event once, so the
 * controls start with the current values. Value-change handlers go through a pool thread and then
 * queue the control update on the dispatcher. Clicks, combo changes and routed commands each call
 * one view-model method. Enter in the input box submits its text. Every handler reads the
 * viewModel field, so loaded must run before any of them.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using NLog;

namespace App.Views {
	public sealed partial class EditorView : UserControl {
		/// <summary>
		/// This is assigned only in loaded, and only when the locator returns a PanelViewModel.
		/// </summary>
		PanelViewModel viewModel;
		readonly Logger log = LogManager.GetCurrentClassLogger();
		/// <summary>
		/// Each of the six commands takes its text and name from the same lookup call and binds one
		/// gesture: minus or plus with no modifier, Ctrl+Shift+A, Ctrl+D, Ctrl+U or Ctrl+H.
		/// </summary>
		public static readonly RoutedUICommand PrimaryCommand = new(StringLookup.elq(1164426852), StringLookup.elq(1164426852), typeof(EditorView), [new KeyGesture(Key.OemMinus, ModifierKeys.None)]);
		public static readonly RoutedUICommand SecondaryCommand = new(StringLookup.elq(1164426827), StringLookup.elq(1164426827), typeof(EditorView), [new KeyGesture(Key.OemPlus, ModifierKeys.None)]);
		public static readonly RoutedUICommand ThirdCommand = new(StringLookup.elq(1164426753), StringLookup.elq(1164426753), typeof(EditorView), [new KeyGesture(Key.A, ModifierKeys.Control | ModifierKeys.Shift)]);
		public static readonly RoutedUICommand FourthCommand = new(StringLookup.elq(1164225002), StringLookup.elq(1164225002), typeof(EditorView), [new KeyGesture(Key.D, ModifierKeys.Control)]);
		public static readonly RoutedUICommand FifthCommand = new(StringLookup.elq(1164423624), StringLookup.elq(1164423624), typeof(EditorView), [new KeyGesture(Key.U, ModifierKeys.Control)]);
		public static readonly RoutedUICommand SixthCommand = new(StringLookup.elq(1164423670), StringLookup.elq(1164423670), typeof(EditorView), [new KeyGesture(Key.H, ModifierKeys.Control)]);

		public EditorView() {
			InitializeComponent();
		}

		/// <summary>
		/// refreshInput does not touch controls itself; it queues updateInput on the dispatcher, so
		/// this handler works from any thread.
		/// </summary>
		async void secondaryValueChanged(object sender, ValueChangedEventArgs e) {
			await Task.Run(refreshInput);
		}

		async void InputTextBox_PreviewKeyDown(object sender, KeyEventArgs e) {
			// Other keys pass through untouched, and e.Handled is never set, so Enter still
			// reaches later handlers.
			if (e.Key != Key.Enter) return;
			try {
				// The text goes to jme when yet.Value equals the looked-up string, and to jmf
				// otherwise.
				if (viewModel.yet.Value == StringLookup.elq(1164364844)) viewModel.jme(InputTextBox.Text);
				else viewModel.jmf(InputTextBox.Text);
			} catch (AppException ex) {
				// When the entry is rejected, the box is reset to yet's key and selected. The same
				// title and message that was logged is shown as a notice 1800 ms later.
				log.Warn(ex.GetTitle() + StringLookup.elq(1164368624) + ex.Message);
				InputTextBox.Text = viewModel.yet.Key.ToString();
				InputTextBox.SelectAll();
				await Task.Delay(1800);
				Dialogs.ShowNotice(ex.GetTitle() + StringLookup.elq(1164368624) + ex.Message, true, false);
			}
		}

		void loaded(object sender, RoutedEventArgs e) {
			if (ServiceLocator.GetAircraftData() is PanelViewModel model) viewModel = model;
			viewModel.jih += primaryValueChanged;
			viewModel.jii += secondaryValueChanged;
			viewModel.jiq += thirdValueChanged;
			viewModel.jir += fourthValueChanged;
			viewModel.jiy += fifthValueChanged;
			viewModel.jgo += keyValueChanged;
			viewModel.jbg += valueChanged;
			// Raising each event right after subscribing pushes the current state into the
			// controls. For example, ModeComboBox takes ycz's key as its index.
			viewModel.jih?.Invoke(this, new ValueChangedEventArgs(viewModel.yet));
			viewModel.jii?.Invoke(this, new ValueChangedEventArgs(viewModel.yeu));
			viewModel.jiq?.Invoke(this, new ValueChangedEventArgs(viewModel.yfc));
			viewModel.jir?.Invoke(this, new ValueChangedEventArgs(viewModel.yfd));
			viewModel.jiy?.Invoke(this, new ValueChangedEventArgs(viewModel.yfk));
			viewModel.jgo?.Invoke(this, new ValueChangedEventArgs(viewModel.ycz));
			viewModel.jbg?.Invoke(this, new ValueChangedEventArgs(viewModel.xyn));
			// ApplicationIdle puts focusing behind dispatcher work of higher priority, such as
			// layout and rendering.
			Dispatcher.BeginInvoke(new Action(focusInput), DispatcherPriority.ApplicationIdle);
		}

		async void TextBox_GotFocus(object sender, RoutedEventArgs e) {
			// The round trip through the pool and the dispatcher makes SelectAll run in a later
			// dispatcher pass, after this focus handling has finished.
			await Task.Run(selectInputLater);
		}

		void thirdToggleClick(object sender, RoutedEventArgs e) {
			viewModel.zdm();
		}

		void fourthToggleClick(object sender, RoutedEventArgs e) {
			viewModel.zdn();
		}

		void fifthToggleClick(object sender, RoutedEventArgs e) {
			viewModel.zdo();
			// The check state is read back from yfk after zdo, so the toggle shows the view
			// model's value rather than the click's.
			FifthToggle.IsChecked = viewModel.yfk.Value == StringLookup.elq(1164365845);
		}

		void primaryToggleClick(object sender, RoutedEventArgs e) {
			viewModel.zdq();
			PrimaryToggle.IsChecked = viewModel.yeu.Value == StringLookup.elq(1164365845);
		}

		void actionButtonClick(object sender, RoutedEventArgs e) {
			viewModel.zcx();
		}

		void secondaryButtonClick(object sender, RoutedEventArgs e) {
			viewModel.zdp();
		}

		void ModeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			// Mode changes and the command handlers below are queued on the dispatcher rather than
			// run inline.
			Dispatcher.InvokeAsync(applyMode);
		}

		void primaryCommandExecuted(object sender, ExecutedRoutedEventArgs e) {
			Dispatcher.InvokeAsync(runPrimaryCommand);
		}

		void secondaryCommandExecuted(object sender, ExecutedRoutedEventArgs e) {
			Dispatcher.InvokeAsync(runSecondaryCommand);
		}

		void fourthCommandExecuted(object sender, ExecutedRoutedEventArgs e) {
			Dispatcher.InvokeAsync(runFourthCommand);
		}

		void thirdCommandExecuted(object sender, ExecutedRoutedEventArgs e) {
			Dispatcher.InvokeAsync(runThirdCommand);
		}

		void fifthCommandExecuted(object sender, ExecutedRoutedEventArgs e) {
			Dispatcher.InvokeAsync(runFifthCommand);
		}

		void sixthCommandExecuted(object sender, ExecutedRoutedEventArgs e) {
			Dispatcher.InvokeAsync(runSixthCommand);
		}

		void refreshInput() {
			Dispatcher.InvokeAsync(updateInput);
		}

		/// <summary>
		/// If yeu.Value matches, the box becomes editable and shows yet's key, and the action
		/// button is enabled with a prefix plus yet.Value. Otherwise the box is read-only with
		/// fixed text, its caret stays visible, and the button is disabled. Both branches set
		/// PrimaryToggle and the box's automation name.
		/// </summary>
		void updateInput() {
			if (viewModel.yeu.Value == StringLookup.elq(1164365845)) {
				ActionButton.IsEnabled = true;
				ActionButton.Content = StringLookup.elq(1164228107) + viewModel.yet.Value;
				AutomationProperties.SetName(InputTextBox, viewModel.yet.Value);
				InputTextBox.Text = viewModel.yet.Key.ToString();
				InputTextBox.IsReadOnly = false;
				PrimaryToggle.IsChecked = true;
				return;
			}
			InputTextBox.IsReadOnly = true;
			InputTextBox.IsReadOnlyCaretVisible = true;
			InputTextBox.Text = StringLookup.elq(1164224992);
			AutomationProperties.SetName(InputTextBox, StringLookup.elq(1164227439));
			ActionButton.IsEnabled = false;
			PrimaryToggle.IsChecked = false;
		}

		void focusInput() {
			InputTextBox.Focus();
		}

		void selectInputLater() {
			Dispatcher.InvokeAsync(selectInput);
		}

		void selectInput() {
			InputTextBox.SelectAll();
		}

		void applyMode() {
			// Indices 0 to 6 each call one view-model method. -1, meaning no selection, and any
			// other index do nothing.
			switch(ModeComboBox.SelectedIndex) {
				case 0:
					viewModel.yzw();
					break;
				case 1:
					viewModel.yzx();
					break;
				case 2:
					viewModel.yzy();
					break;
				case 3:
					viewModel.yzz();
					break;
				case 4:
					viewModel.zaa();
					break;
				case 5:
					viewModel.zab();
					break;
				case 6:
					viewModel.zac();
					break;
			}
		}

		void runPrimaryCommand() {
			viewModel.ywo();
		}

		void runSecondaryCommand() {
			viewModel.ywp();
		}

		void runFourthCommand() {
			viewModel.ywr();
		}

		void runThirdCommand() {
			viewModel.ywq();
		}

		void runFifthCommand() {
			viewModel.ywt();
		}

		void runSixthCommand() {
			viewModel.yws();
		}

		async void primaryValueChanged(object sender, ValueChangedEventArgs e) {
			await Task.Run(refreshInput);
		}

		async void thirdValueChanged(object sender, ValueChangedEventArgs e) {
			// Only e.IsChecked is used here and in the next two handlers, each setting one toggle.
			await Task.Run(() => Dispatcher.InvokeAsync(() => ThirdToggle.IsChecked = e.IsChecked));
		}

		async void fourthValueChanged(object sender, ValueChangedEventArgs e) {
			await Task.Run(() => Dispatcher.InvokeAsync(() => FourthToggle.IsChecked = e.IsChecked));
		}

		async void fifthValueChanged(object sender, ValueChangedEventArgs e) {
			await Task.Run(() => Dispatcher.InvokeAsync(() => FifthToggle.IsChecked = e.IsChecked));
		}

		async void keyValueChanged(object sender, ValueChangedEventArgs e) {
			// The mode's key is the chosen item of the combo.
			await Task.Run(() => Dispatcher.InvokeAsync(() => ModeComboBox.SelectedIndex = e.State.Key));
		}

		async void valueChanged(object sender, ValueChangedEventArgs e) {
			// e.Value is shown as is in SecondaryTextBox, whose text is not read back anywhere
			// here.
			await Task.Run(() => Dispatcher.InvokeAsync(() => SecondaryTextBox.Text = e.Value));
		}
	}
}
