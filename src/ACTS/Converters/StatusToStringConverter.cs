/*
 * Turns a Status into the consistency-test message shown to the user. A null value, or one not
 * defined in Status, falls back to the NOT STARTED text, and ConvertBack returns null.
 * ConvertResult reuses the same mapping for a plain pass/fail flag.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using ACTS.ViewModel;

namespace ACTS.Converters
{
    public class StatusToStringConverter : IValueConverter
    {
        /// <summary>
        /// Passing true yields the PASSED text and false yields the FAILED text. It builds a new
        /// converter for each call, so it needs no binding.
        /// </summary>
        public static string ConvertResult(bool value)
        {
            var status = value ? Status.Success : Status.Failed;
            return new StatusToStringConverter().Convert(status, null, null, CultureInfo.CurrentCulture).ToString();
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Status incomingStatus = Status.NotStarted;
            if (value != null && Enum.IsDefined(typeof(Status), value))
            {
                incomingStatus = (Status)value;
            }

            switch (incomingStatus)
            {
                case Status.Success: return "Consistency test PASSED.";
                case Status.Failed: return "Consistency test FAILED.";
                case Status.Analysing: return "Consistency test IN PROGRESS...";
                default: return "Consistency test NOT STARTED.";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
