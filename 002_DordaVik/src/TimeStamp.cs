using System;

namespace DordaVik
{
    /// <summary>
    /// 自定义时间戳类
    /// </summary>
    public static class TimeStamp
    {
        /// <summary>
        /// 获取 13位时间戳 毫秒
        /// </summary>
        /// <returns></returns>
        public static long get13()
        {
            // This is an Unspecified-kind epoch. Subtraction ignores kind, so the current time
            // must be converted to UTC first.
            TimeSpan t = DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1);
            // Truncated to whole milliseconds, giving 13 digits for current dates.
            return (long)t.TotalMilliseconds;
        }

        /// <summary>
        /// 获取10位时间戳 秒
        /// </summary>
        /// <returns></returns>
        public static long get10()
        {
            TimeSpan t = DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1);
            // Truncated, not rounded, so 1.9 seconds becomes 1.
            return (long)t.TotalSeconds;
        }
    }
}
