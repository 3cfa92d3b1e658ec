using System;
using System.Windows;
using System.Windows.Data;

namespace WelviNo.Converter
{
    public sealed class BooleanToVisibilityConverter : IValueConverter
    {

    }
}
