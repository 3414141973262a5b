/*
 * Maps a bound byte to a bool and back: only 1 becomes true, so 2 or 255 read as false; true
 * returns 1 and false returns 0.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace App.Views;

public sealed class ByteToBoolConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		if (value is byte)
		{
			byte b = (byte)value;
			return b == 1;
		}
		// Any other type, including null, gives UnsetValue.
		return DependencyProperty.UnsetValue;
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		if (value is bool)
		{
			bool b = (bool)value;
			return (byte)(b ? 1 : 0);
		}
		return DependencyProperty.UnsetValue;
	}
}
