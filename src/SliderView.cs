/*
 * Code-behind that only builds this control from its XAML.
 */
using System.Windows.Controls;

namespace App.Views;

public sealed partial class SliderView : UserControl
{
	public SliderView()
	{
		InitializeComponent();
	}
}
