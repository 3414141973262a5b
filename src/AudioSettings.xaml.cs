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
///Interaction logic for AudioSettings.xaml
///</summary>
public sealed partial class SettingsPage58 : UserControl, IComponentConnector
{
	public SettingsPage58()
	{
		InitializeComponent();
	}
}
