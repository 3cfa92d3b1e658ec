/*
 * Returns true only when every bound value is a boxed true. A non-bool or unset value counts as
 * false, and an empty array yields true.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace WelviNo.Converter
{
    public class MultiBooleanConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return values.All(value => value is bool && (bool)value);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter,
            CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
