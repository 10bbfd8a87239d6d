// Stands in for the J# runtime (vjslib) class java.util.Date: only the members OpeLib's ComApi calls
// (a point in time held as milliseconds since 1970-01-01 00:00 UTC).
namespace java.util
{
    /// <summary>
    /// 1970/01/01 00:00 (UTC) からのミリ秒で表す日時
    /// </summary>
    public class Date
    {
        private readonly long m_lTime;

        /// <param name="date">1970/01/01 00:00 (UTC) からのミリ秒</param>
        public Date(long date)
        {
            m_lTime = date;
        }

        /// <summary>
        /// 1970/01/01 00:00 (UTC) からのミリ秒を返す
        /// </summary>
        public long getTime()
        {
            return m_lTime;
        }
    }
}
