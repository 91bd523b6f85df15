using System;
using System.Globalization;
using System.Windows.Data;

namespace UserAccountsUI
{
    /// <summary>
    /// Gives the bound width less the padding in ConverterParameter, such as "40".
    /// </summary>
    public class WidthPaddingMinusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (double)value - double.Parse((string)parameter, CultureInfo.InvariantCulture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
