/*
 * Shows a page of twelve settings, each looked up once by name from SettingsService.yqs() into a
 * field. While the page is loaded, a DispatcherTimer ticks every 300 ms and refreshes the controls
 * from those records, going through a pool thread and back to the UI thread with
 * Dispatcher.Invoke. User input goes the other way: key presses, combo selections and toggle
 * clicks call SettingsService methods. The timer is created on the first load, restarted on each
 * later load and stopped on unload.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Threading.Tasks;

namespace App.Views;
	public sealed partial class SettingsPage : UserControl
{
	/// <summary>
	/// Field initializers run before the constructor, so a matching record must already exist for
	/// each name: First throws InvalidOperationException when none matches, and the as cast leaves
	/// the field null if the match is not an ActiveProfile.
	/// </summary>
	private ActiveProfile firstValueSetting = SettingsService.yqs().Where(FirstPredicate).First() as ActiveProfile;
	private ActiveProfile secondValueSetting = SettingsService.yqs().Where(SecondPredicate).First() as ActiveProfile;
	private ActiveProfile modeSetting = SettingsService.yqs().Where(ThirdPredicate).First() as ActiveProfile;
	private ActiveProfile firstToggleSetting = SettingsService.yqs().Where(FourthPredicate).First() as ActiveProfile;
	private ActiveProfile secondToggleSetting = SettingsService.yqs().Where(FifthPredicate).First() as ActiveProfile;
	private ActiveProfile thirdToggleSetting = SettingsService.yqs().Where(SixthPredicate).First() as ActiveProfile;
	private ActiveProfile levelSetting = SettingsService.yqs().Where(SeventhPredicate).First() as ActiveProfile;
	private ActiveProfile firstTextSetting = SettingsService.yqs().Where(EighthPredicate).First() as ActiveProfile;
	private ActiveProfile secondTextSetting = SettingsService.yqs().Where(NinthPredicate).First() as ActiveProfile;
	private ActiveProfile thirdTextSetting = SettingsService.yqs().Where(TenthPredicate).First() as ActiveProfile;
	private ActiveProfile fourthTextSetting = SettingsService.yqs().Where(EleventhPredicate).First() as ActiveProfile;
	private ActiveProfile fifthTextSetting = SettingsService.yqs().Where(TwelfthPredicate).First() as ActiveProfile;

	private DispatcherTimer timer;

	public SettingsPage()
	{
		InitializeComponent();
		Unloaded += OnUnloaded;
	}

	private void OnUnloaded(object sender, RoutedEventArgs e)
	{
		// Null-conditional because Unloaded can arrive before any Loaded has created the timer.
		timer?.Stop();
	}

	private async void OnLoaded(object sender, RoutedEventArgs e)
	{
		// The null check keeps a single timer and a single Tick subscription however often the
		// page is loaded again.
		if (timer == null)
		{
			timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(300) };
			timer.Tick += OnRefreshTick;
		}
		timer.Start();
	}

	private async Task RefreshAsync()
	{
		// RefreshOnUiThread only marshals back, so the control updates themselves still happen on
		// the UI thread.
		await Task.Run(RefreshOnUiThread);
	}

	    private async void OnRefreshTick(object sender, EventArgs e)
	    {
  	      await RefreshAsync();
	    }
    private void RefreshOnUiThread()
    {
        // Invoke blocks the pool thread until UpdateControls has run on the UI thread, since WPF
        // controls may only be touched from the thread that created them.
        Dispatcher.Invoke(new Action(UpdateControls));
    }
    
	private void UpdateControls()
	{
		// The text is the record's zhg() value followed by a suffix from StringLookup.elq; both
		// value boxes use the same suffix.
		FirstValueBox.Text = $"{firstValueSetting.zhg()}{StringLookup.elq(1164319044)}";
		SecondValueBox.Text = $"{secondValueSetting.zhg()}{StringLookup.elq(1164319044)}";
		// The record key is cast to int and used as the item position, so key 2 selects the third
		// item.
		ModeCombo.SelectedIndex = (int)modeSetting.yit.Key;
		// The toggles pass false as the last BindSetting argument; the text boxes below call it
		// without one.
		LauncherApp.GetInstance().BindSetting(FirstToggle, firstToggleSetting, StringLookup.elq(1164416255), false);
		LauncherApp.GetInstance().BindSetting(SecondToggle, secondToggleSetting, StringLookup.elq(1164416146), false);
		LauncherApp.GetInstance().BindSetting(ThirdToggle, thirdToggleSetting, StringLookup.elq(1164416168), false);
		LevelCombo.SelectedIndex = (int)levelSetting.yit.Key;
		LauncherApp.GetInstance().BindSetting(FirstTextBox, firstTextSetting, StringLookup.elq(1164416183));
		LauncherApp.GetInstance().BindSetting(SecondTextBox, secondTextSetting, StringLookup.elq(1164416097));
		LauncherApp.GetInstance().BindSetting(ThirdTextBox, thirdTextSetting, StringLookup.elq(1164416126));
		LauncherApp.GetInstance().BindSetting(FourthTextBox, fourthTextSetting, StringLookup.elq(1164416030));
		LauncherApp.GetInstance().BindSetting(FifthTextBox, fifthTextSetting, StringLookup.elq(1164416053));
	}

	private void OnFirstValueKeyDown(object sender, KeyEventArgs e)
	{
		// Only OemMinus and OemPlus act; every other key is ignored.
		if (e.Key == Key.OemMinus)
		{
			SettingsService.fst();
		}
		if (e.Key == Key.OemPlus)
		{
			SettingsService.fss();
		}
	}

	private void OnSecondValueKeyDown(object sender, KeyEventArgs e)
	{
		if (e.Key == Key.OemMinus)
		{
			SettingsService.fsv();
		}
		if (e.Key == Key.OemPlus)
		{
			SettingsService.fsu();
		}
	}

	private void OnModeSelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		// AddedItems[0] is the newly selected item, and its Name maps to 0, 1 or 2; a name
		// matching none of the three sends nothing. Setting SelectedIndex in UpdateControls also
		// raises this handler whenever the index changes.
		FrameworkElement frameworkElement = e.AddedItems[0] as ComboBoxItem;
		if (frameworkElement.Name == StringLookup.elq(1164416499))
		{
			SettingsService.fsd(0);
		}
		if (frameworkElement.Name == StringLookup.elq(1164416407))
		{
			SettingsService.fsd(1);
		}
		if (frameworkElement.Name == StringLookup.elq(1164416445))
		{
			SettingsService.fsd(2);
		}
	}

	private void OnFirstToggleClick(object sender, RoutedEventArgs e)
	{
		// All three toggles test against the same lookup string; a match sends 0 and any other
		// value sends 1.
		if (firstToggleSetting.yit.Value == StringLookup.elq(1164365845))
		{
			SettingsService.fse(0);
		}
		else
		{
			SettingsService.fse(1);
		}
	}

	private void OnSecondToggleClick(object sender, RoutedEventArgs e)
	{
		if (secondToggleSetting.yit.Value == StringLookup.elq(1164365845))
		{
			SettingsService.fsf(0);
		}
		else
		{
			SettingsService.fsf(1);
		}
	}

	private void OnThirdToggleClick(object sender, RoutedEventArgs e)
	{
		if (thirdToggleSetting.yit.Value == StringLookup.elq(1164365845))
		{
			SettingsService.fsg(0);
		}
		else
		{
			SettingsService.fsg(1);
		}
	}

	private void OnLevelSelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		// Same mapping as the mode combo, with its own three item names, sent through fsh.
		FrameworkElement frameworkElement = e.AddedItems[0] as ComboBoxItem;
		if (frameworkElement.Name == StringLookup.elq(1164416350))
		{
			SettingsService.fsh(0);
		}
		if (frameworkElement.Name == StringLookup.elq(1164416380))
		{
			SettingsService.fsh(1);
		}
		if (frameworkElement.Name == StringLookup.elq(1164416285))
		{
			SettingsService.fsh(2);
		}
	}

	/// <summary>
	/// Each picks the record of the setting field that it fills.
	/// </summary>
	private static bool FirstPredicate(SettingRecord record) => record.Name == SettingKeys.CatalogFirstValue;

	private static bool SecondPredicate(SettingRecord record) => record.Name == SettingKeys.CatalogSecondValue;

	private static bool ThirdPredicate(SettingRecord record) => record.Name == SettingKeys.CatalogMode;

	private static bool FourthPredicate(SettingRecord record) => record.Name == SettingKeys.CatalogFirstToggle;

	private static bool FifthPredicate(SettingRecord record) => record.Name == SettingKeys.CatalogSecondToggle;

	private static bool SixthPredicate(SettingRecord record) => record.Name == SettingKeys.CatalogThirdToggle;

	private static bool SeventhPredicate(SettingRecord record) => record.Name == SettingKeys.CatalogLevel;

	private static bool EighthPredicate(SettingRecord record) => record.Name == SettingKeys.CatalogFirstText;

	private static bool NinthPredicate(SettingRecord record) => record.Name == SettingKeys.CatalogSecondText;

	private static bool TenthPredicate(SettingRecord record) => record.Name == SettingKeys.CatalogThirdText;

	private static bool EleventhPredicate(SettingRecord record) => record.Name == SettingKeys.CatalogFourthText;

	private static bool TwelfthPredicate(SettingRecord record) => record.Name == SettingKeys.CatalogFifthText;
}
