using System;

namespace TelvaRia
{
    public class GlobalConsts
    {
        /// <summary>
        /// Today's date, the default of the dates a new model seeds; it fits a DateTimePicker.
        /// </summary>
        public static DateTime GetDefaultDateTime()
        {
            return DateTime.Today;
        }
    }
}
