/*
 * Loads its XAML content, then registers PathBox, NameBox and ValueBox with InputHelper, which
 * works only after InitializeComponent creates them.
 */
using System.Windows.Controls;

namespace App.Views;

public sealed partial class OptionsView : UserControl
{
	public OptionsView()
	{
		InitializeComponent();
		InputHelper.Register(PathBox);
		InputHelper.Register(NameBox);
		InputHelper.Register(ValueBox);
	}
}
