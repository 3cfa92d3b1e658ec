/*
 * Formats a byte count as a two-decimal size string in the unit named by the converter parameter,
 * always using a period as the decimal separator. ConvertBack returns the value unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace WelviNo.Converter
{
    public class FileSizeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var size = 0l;
            // An unparsable value leaves size at 0, which shows as 0.00.
            long.TryParse(value.ToString(), out size);
            // The parameter must be set, since ToString is called on it.
            var param = parameter.ToString().ToLower();

            switch (param)
            {
                case "k":
                    return FormatResult(Math.Round(size/1024.0, 2), "K");
                case "m":
                    return FormatResult(Math.Round(size/1024.0/1024.0, 2), "M");
                case "g":
                    return FormatResult(Math.Round(size/1024.0/1024.0/1024.0, 2), "G");
                default:
                    // Any other parameter shows the unscaled count, so 1500 becomes 1500.00 Gib/s.
                    return FormatResult(size, "Gib/s");
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        static string FormatResult(double result, string extension)
        {
            var doubleResult = result.ToString(CultureInfo.GetCultureInfoByIetfLanguageTag("en-US"));

            if (doubleResult.Contains("."))
            {
                var decSeparatorPosition = doubleResult.IndexOf('.');
                // The length includes the dot, so 1536 bytes in K gives 1.5, length 2, and is
                // padded to 1.50.
                var rightPartLength = doubleResult.Substring(decSeparatorPosition).Length;

                if (rightPartLength < 3)
                {
                    doubleResult += "0";
                }
            }
            else
            {
                doubleResult += ".00";
            }



            return doubleResult + " " + extension;
        }
    }
}
