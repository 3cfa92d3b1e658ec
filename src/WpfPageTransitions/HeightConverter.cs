/*
 * Returns a quarter of a double binding value, so 600.0 becomes 150.0. A non-double value fails
 * the unboxing cast, and converting back is unsupported.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace WpfPageTransitions
{
    public class HeightConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (double)value / 4;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
