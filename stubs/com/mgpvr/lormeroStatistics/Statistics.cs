// Stand-in for the maker's Android statistics SDK, Java class com.mgpvr.lormeroStatistics.Statistics.
// Its upload server can't be had: each call writes one line to standard output, the method, then its arguments.
using System;
using java.util;

namespace com.mgpvr.lormeroStatistics
{
    public static class Statistics
    {
        public static void logQualityEvent(HashMap map)
        {
            Console.WriteLine("logQualityEvent " + map);
        }

        public static void logCustomEvent(string type, HashMap map)
        {
            Console.WriteLine("logCustomEvent " + type + " " + map);
        }

        public static void logUserLogin(string json)
        {
            Console.WriteLine("logUserLogin " + json);
        }

        public static void logUserLogout()
        {
            Console.WriteLine("logUserLogout");
        }
    }
}
