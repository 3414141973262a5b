/*
 * A view whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace App.Views;

public sealed partial class HelpView4 : UserControl
{
	public HelpView4()
	{
		InitializeComponent();
	}
}
