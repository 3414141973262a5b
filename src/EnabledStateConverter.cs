/*
 * Turns a text and a nullable flag into one bool: (anything, false) gives true, ("abc", true)
 * gives true, and ("", true) or a non-bool flag gives false.
 */
using System;
using System.Globalization;
using System.Windows.Data;
namespace App.Views
{
  public sealed class EnabledStateConverter : IMultiValueConverter
  {
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			string text = values[0] as string;
			bool? flag = values[1] as bool?;
			return flag == false || (!string.IsNullOrEmpty(text) && flag.GetValueOrDefault());
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
