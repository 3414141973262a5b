using System.Windows.Controls;

namespace App.Views;

/// <summary>
/// An empty page of the settings hub.
/// </summary>
public sealed partial class SettingsPage56 : UserControl
{
	public SettingsPage56()
	{
		InitializeComponent();
	}
}
