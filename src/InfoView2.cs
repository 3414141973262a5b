/*
 * Code-behind for a user control that only loads its XAML content.
 */
using System.Windows.Controls;

namespace App.Views;

public sealed partial class InfoView2 : UserControl
{
	public InfoView2()
	{
		InitializeComponent();
	}
}
