/*
 * Converts DateTime values between UTC and local time. The nullable overloads pass null through
 * and force the input's Kind before converting, so any Kind the caller set is ignored. The
 * extension overloads keep the input's Kind, so a value already in the target Kind comes back
 * unchanged and an Unspecified one is treated as the opposite zone.
 */
using System;

namespace Almacen.Helpers
{
    public static class DateTimeUtils
    {
        public static DateTime? ConvertToLocalDateTime(DateTime? datetimeutc)
        {
            if (datetimeutc == null)
                return null;

            return DateTime.SpecifyKind(datetimeutc.Value, DateTimeKind.Utc).ToLocalTime();

        }

        public static DateTime? ConvertUTCToLocalDateTime(DateTime? datetimeutc)
        {
            if (datetimeutc == null)
                return null;

            return DateTime.SpecifyKind(datetimeutc.Value, DateTimeKind.Utc).ToLocalTime();

        }

        public static DateTime? ConvertLocalDateTimeToUTC(DateTime? datetimelocaltime)
        {
            if (datetimelocaltime == null)
                return null;

            return DateTime.SpecifyKind(datetimelocaltime.Value, DateTimeKind.Local).ToUniversalTime();
        }

        public static DateTime ConvertLocalDateTimeToUTC(this DateTime datetime)
        {
            return datetime.ToUniversalTime();
        }

        public static DateTime ConvertUTCToLocalDateTime(this DateTime datetime)
        {
            return datetime.ToLocalTime();
        }

    }
}
