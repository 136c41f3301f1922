/*
 * Returns the current Unix time, measured from 1970-01-01 UTC, in milliseconds (get13) or seconds
 * (get10), with the fraction truncated.
 */
using System;

namespace DordaVik.Common
{
    public static class TimeStamp
    {
        public static long get13()
        {
            return (long)(DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalMilliseconds;
        }

        public static long get10()
        {
            return (long)(DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds;
        }

    }

}
