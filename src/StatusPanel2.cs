/*
 * Code-behind for a panel that only loads its markup.
 */
using System.Windows.Controls;

namespace App.Views;

public sealed partial class StatusPanel2 : UserControl
{
	public StatusPanel2()
	{
		InitializeComponent();
	}
}
