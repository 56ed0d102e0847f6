/*
 * Formats a byte count for display in a one-way binding. It divides by 1024 until the value drops
 * below 1024 or reaches terabytes, then rounds to whole units. ConvertBack gives null.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace ACTS.Converters
{
    public class SizeConverter : IValueConverter
    {
        private static readonly string[] units = { "B", "KB", "MB", "GB", "TB" };

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double size = value == null ? 0 : System.Convert.ToDouble(value, culture);
            int unit = 0;
            // For example, 1536 becomes 1.5 after one pass, which rounds to "2 KB".
            while (size >= 1024 && unit < units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            return $"{Math.Round(size)} {units[unit]}";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
