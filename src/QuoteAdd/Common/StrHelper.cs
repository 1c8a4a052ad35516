/*
 * Builds new file names from the current local time as a 17-digit, year-to-millisecond string.
 */
using System;

namespace JCKJ.Common
{
    public static class StrHelper
    {
        /// <summary>
        /// 当前日期时间（精确到毫秒）组成的字符串，用作新文件名
        /// </summary>
        public static string GetDataString()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmssfff");
        }
    }
}
