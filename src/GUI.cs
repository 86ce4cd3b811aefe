/*
 * Handles the button callbacks of the menu and level scenes: loading scenes behind a loading
 * image, pausing through the time scale, toggling and saving sound muting, posting the score to a
 * Google Play Games leaderboard, opening external pages and sharing the score as text. Scene
 * objects are looked up by name with GameObject.Find on each call, so these methods expect the
 * named objects to exist in the current scene. Analytics events go through the Controls component
 * on the main camera, or through the Google component in Follow and when Controls is missing.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class GUI : MonoBehaviour
{
    private static System.Action<bool> authCallback;
    private static System.Action<bool> gpsAuthListener;

	public void StartGame()
    {
        // Shows the loading image before the scene change so it covers the screen while the level
        // loads.
        GameObject.Find("Loading").GetComponent<UnityEngine.UI.Image>().enabled = true;
        Application.LoadLevel("Level");
    }

    public void ShowMenu()
    {
        // A time scale of zero stops time-scaled updates and physics; Controls is then told to
        // pause its own state.
        Time.timeScale = 0;
        GameObject.Find("PauseMenu").GetComponent<Canvas>().enabled = true;
        GameObject.Find("Main Camera").GetComponent<Controls>().PauseGame();
    }

    public void Resume()
    {
        // Restores the normal time speed that ShowMenu set to zero.
        Time.timeScale = 1;
        GameObject.Find("PauseMenu").GetComponent<Canvas>().enabled = false;
        GameObject.Find("Main Camera").GetComponent<Controls>().ResumeGame();
    }

    public void SoundClick()
    {
        Sprite onSpr = GameObject.Find("snd_on").GetComponent<UnityEngine.UI.Image>().sprite;
        Sprite offSpr = GameObject.Find("snd_off").GetComponent<UnityEngine.UI.Image>().sprite;
        // GetInt returns 0 for a missing key, so a fresh install starts with sound on and the
        // first click mutes.
        int dis = PlayerPrefs.GetInt("MusicDisabled");
        if (dis == 0)
        {
            PlayerPrefs.SetInt("MusicDisabled", 1);
            GameObject.Find("MusicManagerGO").GetComponent<AudioSource>().mute = true;
            // While muted, the button takes the sprite copied from the snd_on object; unmuting
            // gives it the snd_off sprite.
            GameObject.Find("SoundButton").GetComponent<UnityEngine.UI.Image>().sprite = onSpr;
            GameObject sounds = GameObject.Find("Sounds");
            // The Sounds container is optional, but each of its children must carry an
            // AudioSource.
            if (sounds != null)
            {
                for (int i = 0; i < sounds.transform.childCount; i++)
                {
                    sounds.transform.GetChild(i).GetComponent<AudioSource>().mute = true;
                }
            }
           
        } else
        {
            PlayerPrefs.SetInt("MusicDisabled", 0);
            GameObject.Find("MusicManagerGO").GetComponent<AudioSource>().mute = false;
            GameObject.Find("SoundButton").GetComponent<UnityEngine.UI.Image>().sprite = offSpr;
            // The confirmation sound plays only after unmuting, once the music source is no longer
            // muted.
            GameObject.Find("soundOn").GetComponent<AudioSource>().Play();
            GameObject sounds = GameObject.Find("Sounds");
            if (sounds != null)
            {
                for (int i = 0; i < sounds.transform.childCount; i++)
                {
                    sounds.transform.GetChild(i).GetComponent<AudioSource>().mute = false;
                }
            }
        }
        GameObject land = GameObject.Find("Land");
        // After either branch, every Flyer-tagged child of Land is told to stop or start its own
        // sound; Land must exist in the scene.
        for (int i = 0; i < land.transform.childCount; i++)
        {
            if (land.transform.GetChild(i).tag == "Flyer")
            {
                land.transform.GetChild(i).GetComponent<Flyer>().StopStartSound();
            }
        }
    }

    public void Home()
    {
        GameObject.Find("Loading").GetComponent<UnityEngine.UI.Image>().enabled = true;
        Application.LoadLevel("Menu");
        GameObject.Find("Main Camera").GetComponent<Controls>().trackEvent("Button", "Press Home", "Home");
    }

    public void PlayGame()
    {
        GameObject.Find("Loading").GetComponent<UnityEngine.UI.Image>().enabled = true;
        Application.LoadLevel("Level");
    }

    public void ShowLeaderboard()
    {
        PlayGamesPlatform.Activate();
        // Falls back to the Google tracker, with a different event label, when the camera has no
        // Controls component.
        if (GameObject.Find("Main Camera").GetComponent<Controls>())
            GameObject.Find("Main Camera").GetComponent<Controls>().trackEvent("Button", "Press ShowLeaderGame", "ShowLeaderGame");
        else
            GameObject.Find("Main Camera").GetComponent<Google>().trackEvent("Button", "Press ShowLeaderMenu", "ShowLeaderMenu");

        // Authentication runs asynchronously and the leaderboard work happens in its callback; if
        // authentication fails, nothing is shown.
        Social.localUser.Authenticate((bool authenticated) =>
        {
            if (authenticated && Social.localUser.authenticated)
            {
                // With Controls present, the current score is reported first, and the board opens
                // in the report callback whether or not reporting succeeded; otherwise the board
                // opens directly.
                if (GameObject.Find("Main Camera") != null && GameObject.Find("Main Camera").GetComponent<Controls>() != null)
                {
                    int score = GameObject.Find("Main Camera").GetComponent<Controls>().getScore();
                    Social.ReportScore(score, "YOUR_LEADERBOARD_ID", (bool success) =>
                        {
                            ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI("YOUR_LEADERBOARD_ID");
                        });
                }
                else
                    ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI("YOUR_LEADERBOARD_ID");
            }
        });
    }

    public void Rate()
    {
        Application.OpenURL("http://play.google.com/store/apps/details?id=com.dordevel.airship");
        GameObject.Find("Main Camera").GetComponent<Controls>().trackEvent("Button", "Press Rate", "Rate");
    }

    public void Share()
    {
        string url = "#dordevel http://goo.gl/4VeIu6";
        string score = GameObject.Find("Main Camera").GetComponent<Controls>().getScore().ToString();
        // A Russian system language gets a Russian message and every other language gets English;
        // both messages end with the same tag and short link.
        if (Application.systemLanguage == SystemLanguage.Russian)
        {
            GameObject.Find("Main Camera").GetComponent<Controls>().trackEvent("Button", "Press ShareRU", "ShareRU");
            GameObject.Find("Sharer").GetComponent<ShareBunch>().ShareText("Мой дирижабль сбил " + score + " врагов в World of Zeppelin. А сможет ли твой? " + url);
        }
        else
        {
            GameObject.Find("Main Camera").GetComponent<Controls>().trackEvent("Button", "Press ShareEN", "ShareEN");
            GameObject.Find("Sharer").GetComponent<ShareBunch>().ShareText("My zeppelin shot down "+score+" enemies in World of Zeppelin. And whether yours? " + url);
        }
    }

    public void Follow()
    {
        GameObject.Find("Main Camera").GetComponent<Google>().trackEvent("Button", "Press Follow", "Follow");
        Application.OpenURL("https://twitter.com/Dordevel_");
        // Removes the follow prompt once the page has been opened.
        CancelFollow();
    }

    public void CancelFollow()
    {
        // The prompt objects are destroyed rather than hidden, so they are gone for the rest of
        // the scene.
        Destroy(GameObject.Find("twitter_cancel"));
        Destroy(GameObject.Find("twitter_ok"));
        Destroy(GameObject.Find("twitter_text"));
        Destroy(GameObject.Find("twitter_panel"));
    }

    public void ShowFollow()
    {
        // Only the rendering components are enabled, so the four prompt objects must still exist
        // and not have been destroyed by CancelFollow.
        GameObject.Find("twitter_cancel").GetComponent<UnityEngine.UI.Image>().enabled = true;
        GameObject.Find("twitter_ok").GetComponent<UnityEngine.UI.Image>().enabled = true;
        GameObject.Find("twitter_text").GetComponent<UnityEngine.UI.Text>().enabled = true;
        GameObject.Find("twitter_panel").GetComponent<UnityEngine.UI.Image>().enabled = true;
    }
}
