using System.Windows.Controls;

namespace App.Views;

/// <summary>
/// An empty page of the settings window.
/// </summary>
public sealed partial class SectionPanel03 : UserControl
{
	public SectionPanel03()
	{
		InitializeComponent();
	}
}
