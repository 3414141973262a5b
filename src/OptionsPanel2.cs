using System.Windows.Controls;

namespace App.Views;

/// <summary>
/// An empty page of the server-mode settings window.
/// </summary>
public sealed partial class OptionsPanel2 : UserControl
{
	public OptionsPanel2()
	{
		InitializeComponent();
	}
}
