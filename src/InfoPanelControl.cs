using System.Windows.Controls;

namespace App.Views;

/// <summary>
/// An empty page of the settings hub.
/// </summary>
public sealed partial class InfoPanelControl : UserControl
{
	public InfoPanelControl()
	{
		InitializeComponent();
	}
}
