/*
 * Code-behind for a panel that only loads its markup.
 */
using System.Windows.Controls;

namespace App.Views;

public sealed partial class InfoPanel : UserControl
{
	public InfoPanel()
	{
		InitializeComponent();
	}
}
