// Stand-in for the Google Analytics plug-in wrapper: events are written as a log line, nothing is sent.
using System;

public static class GoogleAnalyticsLS
{
    public static void LogEvent(string category, string action, string label)
    {
        Console.WriteLine("[Analytics] " + category + " " + action + " " + label);
    }

    public static void StageLogEvent(string eventName, string stageName, int level, int deckLevelAverage, int deckHighestGrade)
    {
        Console.WriteLine("[Analytics] Stage " + eventName + " " + stageName + " " + level + " " + deckLevelAverage + " " + deckHighestGrade);
    }
}
