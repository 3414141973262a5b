using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;

namespace App.Views;

///<summary>
///Interaction logic for AudioDeviceSettings.xaml
///</summary>
public sealed class SettingsPage53 : UserControl, IComponentConnector
{
	private bool contentLoaded;

	public SettingsPage53()
	{
		InitializeComponent();
	}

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
		Uri resourceLocator = new Uri("/obvanex;component/audio/audiodevicesettings.xaml", UriKind.Relative);
		System.Windows.Application.LoadComponent(this, resourceLocator);
	}

	[DebuggerNonUserCode]
	[CompilerGenerated]
	[GeneratedCode("PresentationBuildTasks", "9.0.3.0")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void IComponentConnector.Connect(int connectionId, object target)
	{
		contentLoaded = true;
	}
}
