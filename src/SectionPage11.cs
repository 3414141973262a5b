using System.Windows.Controls;

namespace App.Views;

/// <summary>
/// An empty page of the server-mode settings window.
/// </summary>
public sealed partial class SectionPage11 : UserControl
{
	public SectionPage11()
	{
		InitializeComponent();
	}
}
