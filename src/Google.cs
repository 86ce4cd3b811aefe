/*
 * Forwards button events to the Google Analytics tracker assigned in the inspector, with value
 * zero.
 */
using UnityEngine;

public class Google : MonoBehaviour
{

    public GoogleAnalyticsV3 googleAnalytics;

    void Start()
    {

    }

    void Update()
    {

    }

    public void trackEvent(string category, string action, string label)
    {
        googleAnalytics.LogEvent(category, action, label, 0);
    }
}
