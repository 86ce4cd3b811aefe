// Stand-in for the native share plugin: prints the text that the device's share sheet would get.
using UnityEngine;

public class ShareBunch : MonoBehaviour
{
    public void ShareText(string text)
    {
        System.Console.WriteLine("Share " + text);
    }
}
