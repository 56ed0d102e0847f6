/*
 * Maps a Status to a display brush in one direction: Success is green, Failed is red, Analysing is
 * gold, and any other value is gray. ConvertBack always returns null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using ACTS.ViewModel;

namespace ACTS.Converters
{
    public class StatusToBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Status incomingStatus = Status.NotStarted;
            // A null value, or one that isn't a defined Status (such as 42 cast to the enum),
            // stays NotStarted and so shows gray.
            if(value != null && Enum.IsDefined(typeof(Status), value))
            {
                incomingStatus = (Status)value;
            }

            switch (incomingStatus)
            {
                case Status.Success: return Brushes.Green;
                case Status.Failed: return Brushes.Red;
                case Status.Analysing: return Brushes.Gold;
                default: return Brushes.Gray;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
