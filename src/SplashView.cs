/*
 * Code-behind whose only step is loading the control's XAML content.
 */
using System.Windows.Controls;

namespace App.Views;

public sealed partial class SplashView : UserControl
{
	public SplashView()
	{
		InitializeComponent();
	}
}
