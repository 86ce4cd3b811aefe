/*
 * Plays this object's sound, or stops it when stored MusicDisabled equals 1.
 */
using UnityEngine;

public class Flyer : MonoBehaviour
{

    public void StopStartSound()
    {
        if (PlayerPrefs.GetInt("MusicDisabled") == 1)
            GetComponent<AudioSource>().Stop();
        else
            GetComponent<AudioSource>().Play();
    }
}
