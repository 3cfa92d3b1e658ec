/*
 * Halves a double binding value, so 1024.0 becomes 512.0. A non-double value fails the unboxing
 * cast, and ConvertBack is unsupported.
 */
using System;
using System.Windows.Data;

namespace WpfPageTransitions
{
    public class WidthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (double)value / 2;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
