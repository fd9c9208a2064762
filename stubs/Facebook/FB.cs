// Stand-in for Facebook.Unity.FB (Facebook SDK for Unity): app events are written as a log line, nothing is sent.
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
    public static class FB
    {
        public static void LogPurchase(float logPurchase, string currency = null, Dictionary<string, object> parameters = null)
        {
            Console.WriteLine("[FB] LogPurchase " + logPurchase + " " + currency);
        }
    }
}
