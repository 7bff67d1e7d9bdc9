/*
 * Converts between local time and UTC; the nullable overloads return null when there is no value
 * and otherwise call the non-nullable ones.
 */
using System;
namespace Almacen.Helpers
{
    public abstract class DateTimeUtils
    {
        public static DateTime? ConvertLocalDateTimeToUTC(DateTime? datetime)
        {
            if (!datetime.HasValue)
            {
                return null;
            }
            return ConvertLocalDateTimeToUTC(datetime.Value);
        }


        public static DateTime? ConvertUTCToLocalDateTime(DateTime? datetime)
        {
            if (!datetime.HasValue)
            {
                return null;
            }
            return ConvertUTCToLocalDateTime(datetime.Value);
        }

        public static DateTime ConvertLocalDateTimeToUTC(DateTime datetime)
        {
            // ToUniversalTime treats an Unspecified Kind as local time and returns a value already
            // marked Utc unchanged.
            return datetime.ToUniversalTime();
        }

        public static DateTime ConvertUTCToLocalDateTime(DateTime datetime)
        {
            return datetime.ToLocalTime();
        }       
    }
}
