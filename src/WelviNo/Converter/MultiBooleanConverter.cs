using System;
using System.Globalization;
using System.Windows.Data;

namespace WelviNo.Converter
{
    public class MultiBooleanConverter : IMultiValueConverter
    {

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter,
            CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
