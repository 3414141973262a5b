/*
 * Code-behind for a XAML UserControl whose constructor only loads its markup.
 */
using System.Windows.Controls;

namespace App.Views;

public sealed partial class LoadedViewOne : UserControl
{
	public LoadedViewOne()
	{
		InitializeComponent();
	}
}
