/*
 * Code-behind for a XAML UserControl whose constructor only loads its markup.
 */
using System.Windows.Controls;

namespace App.Views;

public sealed partial class LoadedViewTwo : UserControl
{
	public LoadedViewTwo()
	{
		InitializeComponent();
	}
}
