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
///Interaction logic for Tfi.xaml
///</summary>
public sealed class SectionPage15 : UserControl, IComponentConnector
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

	internal TabControl tabControl;

	internal TabItem firstTab;

	internal ToggleButton firstInputToggle;

	internal ToggleButton firstOutputToggle;

	internal TabItem secondTab;

	internal ToggleButton secondInputToggle;

	internal ToggleButton secondOutputToggle;

	internal TabItem valuesTab;

	internal Label valueLabel1;

	internal TextBox valueTextBox1;

	internal Label valueLabel2;

	internal TextBox valueTextBox2;

	internal Label valueLabel3;

	internal TextBox valueTextBox3;

	internal Label valueLabel4;

	internal TextBox valueTextBox4;

	internal Label valueLabel5;

	internal TextBox valueTextBox5;

	internal Label valueLabel6;

	internal TextBox valueTextBox6;

	private bool contentLoaded;

	public SectionPage15()
	{
		InitializeComponent();
	}

	private async void OnLoaded(object sender, RoutedEventArgs e)
	{
		DispatcherTimer dispatcherTimer = new DispatcherTimer();
		dispatcherTimer.Interval = TimeSpan.FromMilliseconds(300.0);
		DispatcherTimer timer = dispatcherTimer;
		timer.Tick += OnRefreshTick;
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

	/// <summary>
	/// InitializeComponent
	/// </summary>
	[DebuggerNonUserCode]
	[CompilerGenerated]
	[GeneratedCode("PresentationBuildTasks", "9.0.3.0")]
	public void InitializeComponent()
	{
		if (contentLoaded)
		{
			return;
		}
		contentLoaded = true;
		Uri resourceLocator = new Uri("/obvanex;component/audio/tfi.xaml", UriKind.Relative);
		System.Windows.Application.LoadComponent(this, resourceLocator);
	}

	[DebuggerNonUserCode]
	[CompilerGenerated]
	[GeneratedCode("PresentationBuildTasks", "9.0.3.0")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void IComponentConnector.Connect(int connectionId, object target)
	{
		switch (connectionId)
		{
		case 1:
			((SectionPage15)target).Loaded += OnLoaded;
			break;
		case 2:
			tabControl = (TabControl)target;
			break;
		case 3:
			firstTab = (TabItem)target;
			break;
		case 4:
			firstInputToggle = (ToggleButton)target;
			firstInputToggle.Click += OnFirstInputClick;
			break;
		case 5:
			firstOutputToggle = (ToggleButton)target;
			firstOutputToggle.Click += OnFirstOutputClick;
			break;
		case 6:
			secondTab = (TabItem)target;
			break;
		case 7:
			secondInputToggle = (ToggleButton)target;
			secondInputToggle.Click += OnSecondInputClick;
			break;
		case 8:
			secondOutputToggle = (ToggleButton)target;
			secondOutputToggle.Click += OnSecondOutputClick;
			break;
		case 9:
			valuesTab = (TabItem)target;
			break;
		case 10:
			valueLabel1 = (Label)target;
			break;
		case 11:
			valueTextBox1 = (TextBox)target;
			break;
		case 12:
			valueLabel2 = (Label)target;
			break;
		case 13:
			valueTextBox2 = (TextBox)target;
			break;
		case 14:
			valueLabel3 = (Label)target;
			break;
		case 15:
			valueTextBox3 = (TextBox)target;
			break;
		case 16:
			valueLabel4 = (Label)target;
			break;
		case 17:
			valueTextBox4 = (TextBox)target;
			break;
		case 18:
			valueLabel5 = (Label)target;
			break;
		case 19:
			valueTextBox5 = (TextBox)target;
			break;
		case 20:
			valueLabel6 = (Label)target;
			break;
		case 21:
			valueTextBox6 = (TextBox)target;
			break;
		default:
			contentLoaded = true;
			break;
		}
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
