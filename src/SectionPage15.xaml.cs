using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Threading;

namespace App.Views;

///<summary>
///Interaction logic for SectionPage15.xaml
///</summary>
public sealed partial class SectionPage15 : UserControl
{
	private ActiveProfile firstInputProfile = SettingsService.yqs().Where((SettingRecord n) => n.GetId() == 910124194).First() as ActiveProfile;

	private ActiveProfile firstOutputProfile = SettingsService.yqs().Where((SettingRecord n) => n.GetId() == 1713366151).First() as ActiveProfile;

	private ActiveProfile secondInputProfile = SettingsService.yqs().Where((SettingRecord n) => n.GetId() == 1435296730).First() as ActiveProfile;

	private ActiveProfile secondOutputProfile = SettingsService.yqs().Where((SettingRecord n) => n.GetId() == 870802480).First() as ActiveProfile;

	private ActiveProfile valueProfile1 = SettingsService.yqs().Where((SettingRecord n) => n.GetId() == 919287190).First() as ActiveProfile;

	private ActiveProfile valueProfile2 = SettingsService.yqs().Where((SettingRecord n) => n.GetId() == 2211070562).First() as ActiveProfile;

	private ActiveProfile valueProfile3 = SettingsService.yqs().Where((SettingRecord n) => n.GetId() == 1292580158).First() as ActiveProfile;

	private ActiveProfile valueProfile4 = SettingsService.yqs().Where((SettingRecord n) => n.GetId() == 1264124986).First() as ActiveProfile;

	private ActiveProfile valueProfile5 = SettingsService.yqs().Where((SettingRecord n) => n.GetId() == 1630021201).First() as ActiveProfile;

	private ActiveProfile valueProfile6 = SettingsService.yqs().Where((SettingRecord n) => n.GetId() == 1663262972).First() as ActiveProfile;

	private DispatcherTimer timer;

	public SectionPage15()
	{
		InitializeComponent();
		Unloaded += (sender, e) => timer?.Stop();
	}

	private async void OnLoaded(object sender, RoutedEventArgs e)
	{
		if (timer == null)
		{
			timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(300.0) };
			timer.Tick += OnRefreshTick;
		}
		timer.Start();
	}

	private async Task RefreshAsync()
	{
		await Task.Run(RefreshOnDispatcher);
	}

	private async void OnRefreshTick(object sender, EventArgs e)
	{
		await RefreshAsync();
	}

	private void OnFirstInputClick(object sender, RoutedEventArgs e)
	{
		SettingsService.ToggleInput1();
	}

	private void OnFirstOutputClick(object sender, RoutedEventArgs e)
	{
		SettingsService.ToggleOutput1();
	}

	private void OnSecondInputClick(object sender, RoutedEventArgs e)
	{
		SettingsService.ToggleInput2();
	}

	private void OnSecondOutputClick(object sender, RoutedEventArgs e)
	{
		SettingsService.ToggleOutput2();
	}

	private void RefreshOnDispatcher()
	{
		Dispatcher.Invoke(new Action(RefreshValues));
	}

	private void RefreshValues()
	{
		LauncherApp.GetInstance().BindSetting(firstInputToggle, firstInputProfile, "Generic Analog Left In", false);
		LauncherApp.GetInstance().BindSetting(firstOutputToggle, firstOutputProfile, "Generic Analog Left Out", false);
		LauncherApp.GetInstance().BindSetting(secondInputToggle, secondInputProfile, "Generic Analog Left In", false);
		LauncherApp.GetInstance().BindSetting(secondOutputToggle, secondOutputProfile, "Generic Analog Left Out", false);
		LauncherApp.GetInstance().BindSetting(valueTextBox1, valueProfile1, StringLookup.elq(1164415725));
		LauncherApp.GetInstance().BindSetting(valueTextBox2, valueProfile2, StringLookup.elq(1164415645));
		LauncherApp.GetInstance().BindSetting(valueTextBox3, valueProfile3, StringLookup.elq(1164415565));
		LauncherApp.GetInstance().BindSetting(valueTextBox4, valueProfile4, StringLookup.elq(1164415609));
		LauncherApp.GetInstance().BindSetting(valueTextBox5, valueProfile5, StringLookup.elq(1164415525));
		LauncherApp.GetInstance().BindSetting(valueTextBox6, valueProfile6, StringLookup.elq(1164416458));
	}
}
