/*
 * A user control with no code of its own beyond loading its markup.
 */
using System.Windows.Controls;

namespace App.Views;

public sealed partial class PlaceholderPage : UserControl
{
	public PlaceholderPage()
	{
		InitializeComponent();
	}
}
