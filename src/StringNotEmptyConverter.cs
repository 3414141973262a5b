/*
 * One-way WPF converter that turns a string into true when it is neither null nor empty.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace App.Views;

public sealed class StringNotEmptyConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Null becomes false. A value that is not a string makes the cast throw
        // InvalidCastException.
        return !string.IsNullOrEmpty((string)value);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Throwing here means the converter only supports one-way bindings.
        throw new NotSupportedException();
    }
}
