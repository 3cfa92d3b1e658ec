/*
 * Negates a double binding value, so 30.0 becomes -30.0. The value must be a boxed double, and
 * converting back is unsupported.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace NegationConverters
{
    class NegateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return -(double)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
