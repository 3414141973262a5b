/*
 * An empty user control whose constructor only loads its markup layout.
 */
using System.Windows.Controls;

namespace App.Views;

public sealed partial class BlankPage : UserControl
{
	public BlankPage()
	{
		InitializeComponent();
	}
}
