/*
 * BusinessHours parses an 'HH:mm-HH:mm' range and says whether a given hour and minute fall
 * before, inside or after it. TimeUtil holds a server clock in milliseconds since the epoch stored
 * in k_StartTime, plus a millisecond offset; Update sets both. Every network-time method reads
 * this pair, so results are current only after Update has been called. Update also runs tasks
 * registered by hour and minute, optionally for one weekday, each at most once per day and only
 * when Update is called during the matching minute.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Libra.Util
{
    public class BusinessHours
    {
        public enum HourType
        {
            Ahead,
            Busy,
            Closed,
        }

        private DateTime m_StartTime;
        private DateTime m_EndTime;

        public BusinessHours(string timeStr)
        {
            //'-' 号切割时间
            string[] arrs = timeStr.Split('-');
            // Expects exactly one '-', e.g. '09:30-18:00'; a string without one throws when
            // arrs[1] is read.
            m_StartTime = _CreateDateTime(arrs[0]);
            m_EndTime = _CreateDateTime(arrs[1]);
        }
        //获取当前时间的营业状态
        public HourType GetHourType(int hour, int min)
        {
            // Both ends are inclusive to the minute: with '09:30-18:00', 9:29 is Ahead, 9:30 and
            // 18:00 are Busy, and 18:01 is Closed.
            if (hour < m_StartTime.Hour || (hour == m_StartTime.Hour && min < m_StartTime.Minute))
            {
                return HourType.Ahead;
            }
            if (hour > m_EndTime.Hour || (hour == m_EndTime.Hour && min > m_EndTime.Minute))
            {
                return HourType.Closed;
            }
            return HourType.Busy;
        }

        private DateTime _CreateDateTime(string timeStr)
        {
            string[] arrs = timeStr.Split(':');
            int hour = int.Parse(arrs[0]);
            int min = int.Parse(arrs[1]);
            //一定要加
            DateTime time = new DateTime();
            time = time.AddHours(hour);
            time = time.AddMinutes(min);

            return time;
        }
    }

    public class TimeUtil
    {
        private class TimeAction
        {
            public TimeAction()
            {
                // lastDay holds the DayOfYear of the last run. 0 never matches a real day, so a
                // new task can run on the day it is registered.
                lastDay = 0;
                // -1 means every day; any other value is compared with (int)DayOfWeek, where
                // Sunday is 0.
                dayOfWeek = -1;
            }

            public Action callBack { get; set; }

            public int lastDay { get; set; }

            public int dayOfWeek;
        }
        static TimeUtil()
        {
            k_DateTimeDic = new Dictionary<DateTime, TimeAction>();
            k_StartTime = new DateTime(1970, 1, 1);
        }
        static long k_ServerTime;
        static long k_OffsetMillisecond;
        static DateTime k_StartTime;
        static Dictionary<DateTime, TimeAction> k_DateTimeDic;

        public static void Update(long serverTime, int offsetMillisecond)
        {
            k_ServerTime = serverTime;
            k_OffsetMillisecond = offsetMillisecond;
            DateTime networkTime = GetNetworkTime();
            var enumerator = k_DateTimeDic.GetEnumerator();
            while (enumerator.MoveNext())
            {
                DateTime date = enumerator.Current.Key;
                TimeAction action = enumerator.Current.Value;
                // The DayOfYear check prevents a second run on the same day, even when Update is
                // called several times within the matching minute.
                if (action.lastDay != networkTime.DayOfYear)
                {
                    if (networkTime.Hour == date.Hour && networkTime.Minute == date.Minute)
                    {
                        if (action.dayOfWeek == -1 || action.dayOfWeek == (int)networkTime.DayOfWeek)
                        {
                            // Callbacks run while the dictionary is being enumerated, so a
                            // callback must not register or clear tasks.
                            action.callBack();
                            action.lastDay = networkTime.DayOfYear;
                        }
                    }
                }
            }
        }

        //时间转换
        public static DateTime CalTimeByStamp(long stamp)
        {
            // The offset is added on every conversion; e.g. stamp 3,600,000 with offset 0 is one
            // hour past k_StartTime.
            return k_StartTime.AddMilliseconds(stamp + k_OffsetMillisecond);
        }

        public static long DateTimeToStamp(DateTime time)
        {
            // No offset is subtracted here, so DateTimeToStamp(CalTimeByStamp(s)) equals s plus
            // the offset.
            return Convert.ToInt64((time - k_StartTime).TotalMilliseconds);
        }

        ///判断两个时间是不是同一天
        public static bool IsSameDay(long ticks1, long ticks2)
        {
            DateTime first = new DateTime(ticks1);
            DateTime second = new DateTime(ticks2);
            // Ticks are compared as calendar dates, so 23:59 and 00:01 of the next day differ.
            // DayOfYear is paired with Year, so the same date in different years also differs.
            return (first.DayOfYear == second.DayOfYear) && first.Year == second.Year;
        }

        ///判断两个时间是不是同一天
        public static bool IsSameDay(DateTime time1, DateTime time2)
        {
            return IsSameDay(time1.Ticks, time2.Ticks);
        }

        public static bool IsSameDayByNetwork(DateTime time)
        {
            return IsSameDay(GetNetworkTime().Ticks, time.Ticks);
        }
        /// <summary>
        /// 是否同一天 用当前时间来判断
        /// </summary>
        public static bool IsSameDayByNetworkStamp(long stamp)
        {
            return IsSameDay(GetNetworkTime().Ticks, CalTimeByStamp(stamp).Ticks);
        }
        /// <summary>
        /// 是否同一天 用当前时间来判断
        /// </summary>
        public static bool IsSameDayByNetworkStamp(DateTime dateTime)
        {
            return IsSameDay(GetNetworkTime().Ticks, dateTime.Ticks);
        }

        //判断指定的时间戳,是否超过指定的时间(以刷新时间为判断基础)戳
        public static bool IsSameDayByNetworkStampWithStartTime(long stamp, long startTime)
        {
            // Both times are shifted back by startTime milliseconds, which moves the day boundary
            // from midnight to startTime. With startTime of 5 hours, 04:00 and 06:00 of one date
            // fall on different days. The offset is subtracted from stamp because CalTimeByStamp
            // adds it back, so end carries no offset while now keeps it.
            DateTime now = CalTimeByStamp(k_ServerTime - startTime);
            DateTime end = CalTimeByStamp(stamp - k_OffsetMillisecond - startTime);

            return IsSameDay(now, end);
        }
        //判断指定的时间戳(秒为单位，如速度),是否超过刷新时间
        public static bool IsNetworkStampOverTime(long time)
        {
            // Checks whether going back by time from the server stamp stays within the same day;
            // time is subtracted directly from the millisecond stamp.
            DateTime start = CalTimeByStamp(k_ServerTime - time);
            DateTime end = CalTimeByStamp(k_ServerTime);

            return IsSameDay(start, end);
        }


        /// <summary>
        /// 是否同一月 用当前时间来判断
        /// </summary>
        public static bool IsSameMonthByNetworkStamp(DateTime dateTime)
        {
            DateTime time = new DateTime(GetNetworkTime().Ticks);
            DateTime target = new DateTime(dateTime.Ticks);
            return time.Month == target.Month && time.Year == target.Year;
        }

        public static DateTime GetNetworkTime()
        {
            return CalTimeByStamp(k_ServerTime);
        }

        // hour 小时
        public static bool CheckRefreshTime(DateTime lastRefreshTime, float hour, int week = 0)
        {
            // 上次刷新
            int day = lastRefreshTime.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)lastRefreshTime.DayOfWeek;
            // day above numbers the weekdays Monday 1 to Sunday 7, unlike DayOfWeek where Sunday
            // is 0, so week uses 1 to 7 as well.
            float time = (float)lastRefreshTime.TimeOfDay.TotalHours;
            // With no week given the target is two days later, (day+1)%7+1, e.g. Wednesday 3 gives
            // 5, Sunday 7 gives 2.
            int targetDay = week > 0 ? week : (day + 1) % 7 + 1;
            float targetTime = hour;
            // 小时 
            DateTime refreshTime;
            // Finds the next refresh after lastRefreshTime. E.g. with the last refresh on
            // Wednesday at 10:00, hour 5 and week 1: day 3 is greater than targetDay 1, so 1 - 3 +
            // 7 = 5 days are added, giving Monday 05:00.
            if (day < targetDay)
            {
                refreshTime = new DateTime(lastRefreshTime.Year, lastRefreshTime.Month, lastRefreshTime.Day);
                refreshTime = refreshTime.AddDays(targetDay - day).AddHours(targetTime);
            }
            else if (day > targetDay)
            {
                refreshTime = new DateTime(lastRefreshTime.Year, lastRefreshTime.Month, lastRefreshTime.Day);
                refreshTime = refreshTime.AddDays(targetDay - day + 7).AddHours(targetTime);
            }
            else
            {
                // On the target weekday, the refresh hour that same day is used if it is still
                // ahead; otherwise the same hour a week later is used.
                if (time < targetTime)
                {
                    refreshTime = new DateTime(lastRefreshTime.Year, lastRefreshTime.Month, lastRefreshTime.Day);
                    refreshTime = refreshTime.AddHours(targetTime);
                }
                else
                {
                    refreshTime = new DateTime(lastRefreshTime.Year, lastRefreshTime.Month, lastRefreshTime.Day);
                    refreshTime = refreshTime.AddDays(7).AddHours(targetTime);
                }
            }

            if (GetNetworkTime() >= refreshTime)
            {
                return true;
            }
            return false;
        }

        public static long GetDeltaWithNetWorkTime(DateTime time)
        {
            // Milliseconds from time to the current network time, offset included; the value is
            // positive when time lies in the past.
            return k_ServerTime + k_OffsetMillisecond - Convert.ToInt64((time - k_StartTime).TotalMilliseconds);
        }

        public static long GetDeltaWithNetWorkTimeWithoutOffset(DateTime time)
        {
            // The same difference without the offset, for times stored against the raw server
            // stamp.
            return k_ServerTime - Convert.ToInt64((time - k_StartTime).TotalMilliseconds);
        }

        //时间点任务初始化
        public static void RegisterTimeTask(int dayOfWeek, int hour, int min, Action callback)
        {
            // A DateTime built from MinValue carrying only hour and minute is the key; registering
            // the same time twice stores a separate task for each.
            DateTime date = new DateTime();
            date = date.AddHours(hour);
            date = date.AddMinutes(min);
            RegisterTimeTask(date, callback, dayOfWeek);
        }
        /// <summary>
        /// A fractional hour carries minutes; e.g. 1.5 registers 01:30.
        /// </summary>
        public static void RegisterTimeTask(int dayOfWeek, double hour, Action callback)
        {
            DateTime date = new DateTime();
            date = date.AddHours(hour);
            RegisterTimeTask(date, callback, dayOfWeek);
        }
        public static void RegisterTimeTask(int hour, int min, Action callback)
        {
            DateTime date = new DateTime();
            date = date.AddHours(hour);
            date = date.AddMinutes(min);
            RegisterTimeTask(date, callback);
        }
        public static void RegisterTimeTask(double hour, Action callback)
        {
            DateTime date = new DateTime();
            date = date.AddHours(hour);
            RegisterTimeTask(date, callback);
        }
        public static void RegisterTimeTask(DateTime datetime, Action callback, int dayOfWeek = -1)
        {
            if (callback == null)
            {
                return;
            }
            var action = new TimeAction();
            action.callBack = callback;
            action.lastDay = 0;
            action.dayOfWeek = dayOfWeek;
            // Only Hour and Minute of the key are compared in Update, so a later day keeps it distinct.
            while (k_DateTimeDic.ContainsKey(datetime))
            {
                datetime = datetime.AddDays(1);
            }
            k_DateTimeDic.Add(datetime, action);
        }
        public static void ClearTimeTask()
        {
            k_DateTimeDic.Clear();
        }

        public static long HourToMillisecond(float hour)
        {
            // E.g. 1.5 hours gives 5,400,000; the cast truncates any fraction of a millisecond.
            return (long)(hour * 60 * 60 * 1000);
        }
    }
}
