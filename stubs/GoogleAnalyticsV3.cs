// Stand-in for the Google Analytics v3 plugin: prints each event instead of sending it.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
    public void LogEvent(string category, string action, string label, long value)
    {
        System.Console.WriteLine("Analytics " + string.Join(" / ", category, action, label, value));
    }
}
