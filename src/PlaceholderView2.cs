/*
 * Code-behind for a user control with no logic beyond loading its XAML.
 */
using System.Windows.Controls;

namespace App.Views;

public sealed partial class PlaceholderView2 : UserControl
{
	public PlaceholderView2()
	{
		InitializeComponent();
	}
}
