using System.Windows.Controls;

namespace App.Views;

/// <summary>
/// An empty page of the settings window.
/// </summary>
public sealed partial class SectionPanel06 : UserControl
{
	public SectionPanel06()
	{
		InitializeComponent();
	}
}
