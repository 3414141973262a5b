/*
 * Fills the family list with the source name of each system font and the size list with even sizes
 * from 8 through 72.
 */
using System.Windows.Controls;

using System.Windows.Media;

namespace App.Views;

public sealed partial class FontPickerView : UserControl
{
	public FontPickerView()
	{
		InitializeComponent();
		foreach (FontFamily systemFontFamily in Fonts.SystemFontFamilies)
		{
			FontFamilyBox.Items.Add(systemFontFamily.Source);
		}
		for (double num = 8.0; num <= 72.0; num += 2.0)
		{
			FontSizeBox.Items.Add(num);
		}
	}
}
