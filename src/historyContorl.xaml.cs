/*
 * A view whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace App.Views;

public sealed partial class AboutView3 : UserControl
{
	public AboutView3()
	{
		InitializeComponent();
	}
}
