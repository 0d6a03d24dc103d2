/*
 * Converts between DateTime values and Unix timestamps in whole seconds counted from the UTC
 * origin field, with overloads that default to local time. Every conversion funnels through
 * To_time_t(DateTime) or To_DateTime(int, bool).
 */
using System;

namespace Eltarel
{
    public class TimeConvert
    {
        private static DateTime origin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static int To_time_t(DateTime time)
        {
            DateTime t = time;
            // Local values are shifted to UTC so they match origin; Utc and Unspecified kinds are
            // taken as already UTC.
            if (t.Kind == DateTimeKind.Local)
                t = t.ToUniversalTime();
            
            long dif = t.Ticks - origin.Ticks;
            // Integer division drops sub-second ticks, so 1.9 seconds after origin yields 1.
            return (int)(dif / TimeSpan.TicksPerSecond);
        }

        /// <summary>
        /// The ticks are read as local or UTC according to bLocal before conversion.
        /// </summary>
        public static int To_time_t(long ticks, bool bLocal)
        {
            DateTime t;
            if (bLocal)
                t = new DateTime(ticks, DateTimeKind.Local);
            else
                t = new DateTime(ticks, DateTimeKind.Utc);

            return To_time_t(t);
        }

        public static int To_time_t(long ticks)
        {
            return To_time_t(ticks, true);
        }

        /// <summary>
        /// 转换时间戳————bLocal = true 转换的是本地时间（打开应用时的当前时间），= false 表示转换为UTC时间（格林威治标准时间）
        /// 注意：1>只有这样转换回来的时间ToString()才是完全相同的，例如：2>markTime.ToUniversalTime().ToString() -> 和 To_DateTime(To_time_t(markTime), false).ToString() -> 相同,因为内部已变为UTC时间；
        /// </summary>
        /// <param name="time_t"></param>
        /// <param name="bLocal"></param>
        /// <returns></returns>
        public static DateTime To_DateTime(int time_t, bool bLocal) 
        {
            // The result is UTC; 86400 gives exactly one day after origin.
            DateTime dt = origin.AddSeconds(time_t);
            if (bLocal)
            {
                dt = dt.ToLocalTime();
            }
            return dt;
        }


        /// <summary>
        /// 转换时间戳————转换的是本地时间（打开应用时的当前时间）
        /// </summary>
        /// <param name="time_t"></param>
        /// <returns></returns>
        public static DateTime To_DateTime(int time_t)
        {
            return To_DateTime(time_t, true);
        }

        public static DateTime To_DateTime64(long time_t, bool bLocal)
        {
            // The argument is taken as milliseconds: 1500 becomes 1 second, the remainder dropped.
            long time = time_t / 1000;
            return To_DateTime((int)time, bLocal);
        }

        public static DateTime To_DateTime64(long time_t)
        {
            return To_DateTime64(time_t, true);
        }

        public static long To_Ticks(int time_t)
        {
            return To_Ticks(time_t, true);
        }

        public static long To_Ticks(int time_t, bool bLocal)
        {
            // With bLocal true the returned ticks include the local offset.
            return To_DateTime(time_t, bLocal).Ticks;
        }
    }
}
