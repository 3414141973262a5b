using System.Windows.Controls;

namespace App.Views;

/// <summary>
/// An empty page of the settings hub.
/// </summary>
public sealed partial class ControlPanel2 : UserControl
{
	public ControlPanel2()
	{
		InitializeComponent();
	}
}
