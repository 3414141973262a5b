using System.Windows.Controls;

namespace App.Views;

/// <summary>
/// An empty page of the settings window.
/// </summary>
public sealed partial class SecondaryPanelControl : UserControl
{
	public SecondaryPanelControl()
	{
		InitializeComponent();
	}
}
