/*
 * Shows settings records in three selectors and nine text boxes, and sends selector changes back
 * to SettingsService. On load it finds each record by name in SettingsService.yqs(), maps its
 * yit.Key to a selector index and its yit.Value to a box, then starts a 300 ms DispatcherTimer.
 * Each tick reads the same twelve records on a thread-pool thread and applies them on the UI
 * thread through ApplyValueEntries. Selector changes, including those the code itself makes, are
 * matched by item name to one of twelve SettingsService calls. Unloading the panel stops the
 * timer.
 */
using System.Linq;

namespace App.Views
{
	public sealed partial class SettingsPanel4 : System.Windows.Controls.UserControl
	{
		/// <summary>
		/// Null until the first OnLoaded creates it, which is why both handlers stop it through the
		/// null-conditional operator.
		/// </summary>
		private System.Windows.Threading.DispatcherTimer refreshTimer;

		public SettingsPanel4()
		{
			InitializeComponent();
			// Stopping the timer on Unloaded keeps ticks from reading records and writing controls
			// after the panel leaves the visual tree; a later OnLoaded creates a fresh timer.
			base.Unloaded += OnUnloaded;
		}

		private void OnUnloaded(object sender, System.Windows.RoutedEventArgs e)
		{
			refreshTimer?.Stop();
		}

		private async void OnLoaded(object sender, System.Windows.RoutedEventArgs e)
		{
			// First throws if no record has the name, and if the match is not an ActiveProfile the
			// as cast gives null, so reading yit then throws. General mode keys 1 to 4 map to
			// index Key - 1; for example, Key 3 selects index 2 and the third pair of automation
			// names. Any other key leaves the selector and the names unchanged.
			switch ((SettingsService.yqs().Where(EntryFilterOne).First() as ActiveProfile).yit.Key)
			{
			case 1:
				GeneralModeSelector.SelectedIndex = 0;
				System.Windows.Automation.AutomationProperties.SetName(DisplayLeftBox, StringLookup.elq(1164342114));
				System.Windows.Automation.AutomationProperties.SetName(DisplayRightBox, StringLookup.elq(1164368906));
				break;
			case 2:
				GeneralModeSelector.SelectedIndex = 1;
				System.Windows.Automation.AutomationProperties.SetName(DisplayLeftBox, StringLookup.elq(1164417614));
				System.Windows.Automation.AutomationProperties.SetName(DisplayRightBox, StringLookup.elq(1164417631));
				break;
			case 3:
				GeneralModeSelector.SelectedIndex = 2;
				System.Windows.Automation.AutomationProperties.SetName(DisplayLeftBox, StringLookup.elq(1164417647));
				System.Windows.Automation.AutomationProperties.SetName(DisplayRightBox, StringLookup.elq(1164417538));
				break;
			case 4:
				GeneralModeSelector.SelectedIndex = 3;
				System.Windows.Automation.AutomationProperties.SetName(DisplayLeftBox, StringLookup.elq(1164369822));
				System.Windows.Automation.AutomationProperties.SetName(DisplayRightBox, StringLookup.elq(1164417557));
				break;
			}
			// These two boxes are filled only here; the timer refresh never updates them.
			DisplayLeftBox.Text = SimVariables.DisplayResources.IRS_DisplayLeft.Value;
			DisplayRightBox.Text = SimVariables.DisplayResources.IRS_DisplayRight.Value;
			// Display mode and display rate keys 0 to 3 map directly to the same index, and other
			// keys leave the selector unchanged. When the new index differs from the current one,
			// WPF raises SelectionChanged, which calls back into SettingsService.
			switch ((SettingsService.yqs().Where(EntryFilterTwo).First() as ActiveProfile).yit.Key)
			{
			case 0:
				DisplayModeSelector.SelectedIndex = 0;
				break;
			case 1:
				DisplayModeSelector.SelectedIndex = 1;
				break;
			case 2:
				DisplayModeSelector.SelectedIndex = 2;
				break;
			case 3:
				DisplayModeSelector.SelectedIndex = 3;
				break;
			}
			switch ((SettingsService.yqs().Where(EntryFilterThree).First() as ActiveProfile).yit.Key)
			{
			case 0:
				DisplayRateSelector.SelectedIndex = 0;
				break;
			case 1:
				DisplayRateSelector.SelectedIndex = 1;
				break;
			case 2:
				DisplayRateSelector.SelectedIndex = 2;
				break;
			case 3:
				DisplayRateSelector.SelectedIndex = 3;
				break;
			}
			// Each lookup enumerates yqs() again from the start and takes the first record with
			// that name. The boxes follow the order Eight, Nine, Six, Seven, then One to Five, and
			// PopulateValues and ApplyValueEntries keep that same order.
			ActiveProfile valueEightEntry = SettingsService.yqs().Where(EntryFilterFour).First() as ActiveProfile;
			ActiveProfile valueNineEntry = SettingsService.yqs().Where(EntryFilterFive).First() as ActiveProfile;
			ActiveProfile valueSixEntry = SettingsService.yqs().Where(EntryFilterSix).First() as ActiveProfile;
			ActiveProfile valueSevenEntry = SettingsService.yqs().Where(EntryFilterSeven).First() as ActiveProfile;
			ActiveProfile valueOneEntry = SettingsService.yqs().Where(EntryFilterEight).First() as ActiveProfile;
			ActiveProfile valueTwoEntry = SettingsService.yqs().Where(EntryFilterNine).First() as ActiveProfile;
			ActiveProfile valueThreeEntry = SettingsService.yqs().Where(EntryFilterTen).First() as ActiveProfile;
			ActiveProfile valueFourEntry = SettingsService.yqs().Where(EntryFilterEleven).First() as ActiveProfile;
			ActiveProfile valueFiveEntry = SettingsService.yqs().Where(EntryFilterTwelve).First() as ActiveProfile;
			ValueEightBox.Text = valueEightEntry.yit.Value;
			ValueNineBox.Text = valueNineEntry.yit.Value;
			ValueSixBox.Text = valueSixEntry.yit.Value;
			ValueSevenBox.Text = valueSevenEntry.yit.Value;
			ValueOneBox.Text = valueOneEntry.yit.Value;
			ValueTwoBox.Text = valueTwoEntry.yit.Value;
			ValueThreeBox.Text = valueThreeEntry.yit.Value;
			ValueFourBox.Text = valueFourEntry.yit.Value;
			ValueFiveBox.Text = valueFiveEntry.yit.Value;
			// Stopping any earlier timer before replacing it means a second Loaded leaves only one
			// timer ticking.
			refreshTimer?.Stop();
			refreshTimer = new System.Windows.Threading.DispatcherTimer
			{
				Interval = System.TimeSpan.FromMilliseconds(300.0)
			};
			refreshTimer.Tick += new System.EventHandler(OnDispatcherTick);
			refreshTimer.Start();
		}

		/// <summary>
		/// Runs PopulateValues on a thread-pool thread so the twelve record lookups do not block
		/// the UI thread; the awaiting tick handler resumes on the UI thread.
		/// </summary>
		private async System.Threading.Tasks.Task PopulateValuesAsync()
		{
			await System.Threading.Tasks.Task.Run((System.Action)delegate
			{
				PopulateValues();
			});
		}

		/// <summary>
		/// Only the first added item is read. Its Name is compared with four looked-up strings in
		/// turn, and a name that matches none of them calls nothing. Selections made by OnLoaded or
		/// ApplyValueEntries also arrive here.
		/// </summary>
		private void GeneralModeSelector_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			System.Windows.FrameworkElement frameworkElement = (e.AddedItems[0] as System.Windows.Controls.ComboBoxItem) as System.Windows.FrameworkElement;
			if (frameworkElement.Name == StringLookup.elq(1164417568))
			{
				SettingsService.frp();
			}
			if (frameworkElement.Name == StringLookup.elq(1164417592))
			{
				SettingsService.frq();
			}
			if (frameworkElement.Name == StringLookup.elq(1164418513))
			{
				SettingsService.frr();
			}
			if (frameworkElement.Name == StringLookup.elq(1164418534))
			{
				SettingsService.frs();
			}
		}

		/// <summary>
		/// Same pattern as the general mode handler, with each item name mapped to one of frh, fri,
		/// frj or frk.
		/// </summary>
		private void DisplayModeSelector_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			System.Windows.FrameworkElement frameworkElement = (e.AddedItems[0] as System.Windows.Controls.ComboBoxItem) as System.Windows.FrameworkElement;
			if (frameworkElement.Name == StringLookup.elq(1164418432))
			{
				SettingsService.frh();
			}
			if (frameworkElement.Name == StringLookup.elq(1164418466))
			{
				SettingsService.fri();
			}
			if (frameworkElement.Name == StringLookup.elq(1164418370))
			{
				SettingsService.frj();
			}
			if (frameworkElement.Name == StringLookup.elq(1164418400))
			{
				SettingsService.frk();
			}
		}

		/// <summary>
		/// Same pattern again for the display rate, with each item name mapped to one of frl, frm,
		/// frn or fro.
		/// </summary>
		private void DisplayRateSelector_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			System.Windows.FrameworkElement frameworkElement = (e.AddedItems[0] as System.Windows.Controls.ComboBoxItem) as System.Windows.FrameworkElement;
			if (frameworkElement.Name == StringLookup.elq(1164418430))
			{
				SettingsService.frl();
			}
			if (frameworkElement.Name == StringLookup.elq(1164418339))
			{
				SettingsService.frm();
			}
			if (frameworkElement.Name == StringLookup.elq(1164418242))
			{
				SettingsService.frn();
			}
			if (frameworkElement.Name == StringLookup.elq(1164418275))
			{
				SettingsService.fro();
			}
		}

		/// <summary>
		/// The timer keeps ticking while this await is pending, so a refresh starts every 300 ms
		/// however long the previous one takes.
		/// </summary>
		private async void OnDispatcherTick(object sender, System.EventArgs e)
		{
			await PopulateValuesAsync();
		}

		/// <summary>
		/// Runs off the UI thread. It reads the twelve records, then hands them to
		/// ApplyValueEntries in this order: general mode, display mode, display rate, then the nine
		/// value records.
		/// </summary>
		private void PopulateValues()
		{
			ActiveProfile valueEntryOne = SettingsService.yqs().Where(EntryFilterThirteen).First() as ActiveProfile;
			ActiveProfile valueEntryTwo = SettingsService.yqs().Where(EntryFilterFourteen).First() as ActiveProfile;
			ActiveProfile valueEntryThree = SettingsService.yqs().Where(EntryFilterFifteen).First() as ActiveProfile;
			ActiveProfile valueEntryFour = SettingsService.yqs().Where(EntryFilterSixteen).First() as ActiveProfile;
			ActiveProfile valueEntryFive = SettingsService.yqs().Where(EntryFilterSeventeen).First() as ActiveProfile;
			ActiveProfile valueEntrySix = SettingsService.yqs().Where(EntryFilterEighteen).First() as ActiveProfile;
			ActiveProfile valueEntrySeven = SettingsService.yqs().Where(EntryFilterNineteen).First() as ActiveProfile;
			ActiveProfile valueEntryEight = SettingsService.yqs().Where(EntryFilterTwenty).First() as ActiveProfile;
			ActiveProfile valueEntryNine = SettingsService.yqs().Where(EntryFilterTwentyOne).First() as ActiveProfile;
			ActiveProfile valueEntryTen = SettingsService.yqs().Where(EntryFilterTwentyTwo).First() as ActiveProfile;
			ActiveProfile valueEntryEleven = SettingsService.yqs().Where(EntryFilterTwentyThree).First() as ActiveProfile;
			ActiveProfile valueEntryTwelve = SettingsService.yqs().Where(EntryFilterTwentyFour).First() as ActiveProfile;
			// Controls belong to the UI thread, so writing them from this pool thread would throw;
			// Invoke marshals the update and blocks this thread until it completes.
			base.Dispatcher.Invoke((System.Action)delegate
			{
				ApplyValueEntries(valueEntryOne, valueEntryTwo, valueEntryThree, valueEntryFour, valueEntryFive, valueEntrySix, valueEntrySeven, valueEntryEight, valueEntryNine, valueEntryTen, valueEntryEleven, valueEntryTwelve);
			});
		}

		/// <summary>
		/// One to twelve pick the records that OnLoaded shows, and thirteen to twenty-four the same
		/// records again for the refresh.
		/// </summary>
		private static bool EntryFilterOne(SettingRecord record) => record.Name == SettingKeys.IrsGeneralMode;

		private static bool EntryFilterTwo(SettingRecord record) => record.Name == SettingKeys.IrsDisplayMode;

		private static bool EntryFilterThree(SettingRecord record) => record.Name == SettingKeys.IrsDisplayRate;

		private static bool EntryFilterFour(SettingRecord record) => record.Name == SettingKeys.IrsValueEight;

		private static bool EntryFilterFive(SettingRecord record) => record.Name == SettingKeys.IrsValueNine;

		private static bool EntryFilterSix(SettingRecord record) => record.Name == SettingKeys.IrsValueSix;

		private static bool EntryFilterSeven(SettingRecord record) => record.Name == SettingKeys.IrsValueSeven;

		private static bool EntryFilterEight(SettingRecord record) => record.Name == SettingKeys.IrsValueOne;

		private static bool EntryFilterNine(SettingRecord record) => record.Name == SettingKeys.IrsValueTwo;

		private static bool EntryFilterTen(SettingRecord record) => record.Name == SettingKeys.IrsValueThree;

		private static bool EntryFilterEleven(SettingRecord record) => record.Name == SettingKeys.IrsValueFour;

		private static bool EntryFilterTwelve(SettingRecord record) => record.Name == SettingKeys.IrsValueFive;

		private static bool EntryFilterThirteen(SettingRecord record) => record.Name == SettingKeys.IrsGeneralMode;

		private static bool EntryFilterFourteen(SettingRecord record) => record.Name == SettingKeys.IrsDisplayMode;

		private static bool EntryFilterFifteen(SettingRecord record) => record.Name == SettingKeys.IrsDisplayRate;

		private static bool EntryFilterSixteen(SettingRecord record) => record.Name == SettingKeys.IrsValueEight;

		private static bool EntryFilterSeventeen(SettingRecord record) => record.Name == SettingKeys.IrsValueNine;

		private static bool EntryFilterEighteen(SettingRecord record) => record.Name == SettingKeys.IrsValueSix;

		private static bool EntryFilterNineteen(SettingRecord record) => record.Name == SettingKeys.IrsValueSeven;

		private static bool EntryFilterTwenty(SettingRecord record) => record.Name == SettingKeys.IrsValueOne;

		private static bool EntryFilterTwentyOne(SettingRecord record) => record.Name == SettingKeys.IrsValueTwo;

		private static bool EntryFilterTwentyTwo(SettingRecord record) => record.Name == SettingKeys.IrsValueThree;

		private static bool EntryFilterTwentyThree(SettingRecord record) => record.Name == SettingKeys.IrsValueFour;

		private static bool EntryFilterTwentyFour(SettingRecord record) => record.Name == SettingKeys.IrsValueFive;

		/// <summary>
		/// Shows the records again as OnLoaded does: the three selectors, then the value boxes.
		/// </summary>
		private void ApplyValueEntries(ActiveProfile generalMode, ActiveProfile displayMode, ActiveProfile displayRate, params ActiveProfile[] values)
		{
			// Uses the same key ranges as OnLoaded: general mode 1 to 4 becomes index Key - 1, so
			// Key 4 gives index 3, while Key 0 or 5 leaves the selector as is. Automation names
			// are not updated here.
			if (generalMode.yit.Key >= 1 && generalMode.yit.Key <= 4)
			{
				GeneralModeSelector.SelectedIndex = generalMode.yit.Key - 1;
			}
			if (displayMode.yit.Key >= 0 && displayMode.yit.Key <= 3)
			{
				DisplayModeSelector.SelectedIndex = displayMode.yit.Key;
			}
			if (displayRate.yit.Key >= 0 && displayRate.yit.Key <= 3)
			{
				DisplayRateSelector.SelectedIndex = displayRate.yit.Key;
			}
			// Box order matches the order in which PopulateValues passes the value records, so
			// values[i] fills boxes[i]. The nine boxes read values[0] to values[8], and a shorter
			// array would throw IndexOutOfRangeException.
			System.Windows.Controls.TextBox[] boxes = { ValueEightBox, ValueNineBox, ValueSixBox, ValueSevenBox, ValueOneBox, ValueTwoBox, ValueThreeBox, ValueFourBox, ValueFiveBox };
			for (int i = 0; i < boxes.Length; i++)
			{
				boxes[i].Text = values[i].yit.Value;
			}
		}
	}
}
