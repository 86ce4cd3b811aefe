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

    public void trackEvent(string type, string cat, string title)
    {
        googleAnalytics.LogEvent(type, cat, title, 0);
    }
}
