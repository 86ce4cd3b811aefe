// Does the engine's part: builds a scene's objects that GUI looks up and clicks the buttons named on the command line.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Creates a named GameObject, hangs it under parent when one is given, and returns the new T on
/// it. Children stay in the flat scene list, so Find still reaches them.
/// </summary>
public static class Program
{
    static T Add<T>(string name, GameObject parent = null) where T : Component, new()
    {
        GameObject o = new GameObject(name);
        if (parent) o.transform.SetParent(parent.transform);
        return o.AddComponent<T>();
    }

    public static GUI Scene(string scene)
    {
        // The scene is one static list and Find returns the first match by name, so objects left
        // from an earlier call would shadow the new ones.
        GameObject.scene.Clear();
        // With Active cleared, PlayGamesPlatform.Activate builds a new platform, so best scores
        // from an earlier scene are dropped.
        Social.Active = null;
        GameObject camera = new GameObject("Main Camera"), sounds = new GameObject("Sounds"), land = new GameObject("Land");
        // Controls derives from Google, so GetComponent<Google> on the next line finds the
        // camera's component in either scene.
        if (scene == "Level") camera.AddComponent<Controls>(); else camera.AddComponent<Google>();
        camera.GetComponent<Google>().googleAnalytics = camera.AddComponent<GoogleAnalyticsV3>();
        Add<Image>("snd_on").sprite = new Sprite { name = "on" };
        // SoundButton and snd_off share one sprite named off, so State first reports sound button
        // off.
        Add<Image>("SoundButton").sprite = Add<Image>("snd_off").sprite = new Sprite { name = "off" };
        Add<AudioSource>("MusicManagerGO");
        Add<AudioSource>("soundOn");
        Add<AudioSource>("land2", land).Play();
        for (int i = 0; i < 2; i++)
        {
            Add<AudioSource>("sound" + i, sounds);
            Flyer flyer = Add<Flyer>("flyer" + i, land);
            flyer.gameObject.tag = "Flyer";
            flyer.gameObject.AddComponent<AudioSource>().Play();
        }
        Add<ShareBunch>("Sharer");
        // Chained assignment: the PauseMenu canvas and twitter_text both start disabled.
        Add<Text>("twitter_text").enabled = Add<Canvas>("PauseMenu").enabled = false;
        foreach (string name in new[] { "Loading", "twitter_cancel", "twitter_ok", "twitter_panel" }) Add<Image>(name).enabled = false;
        return Add<GUI>("GUI");
    }

    public static T Get<T>(string name) where T : Component => GameObject.Find(name)?.GetComponent<T>();
    /// <summary>
    /// Gives gone when Get finds nothing, else shown or hidden from enabled.
    /// </summary>
    public static string Shown(string name) => Get<Behaviour>(name) is Behaviour b ? b.enabled ? "shown" : "hidden" : "gone";

    public static string State() => $"time scale {Time.timeScale}, pause menu {Shown("PauseMenu")}, audio paused {AudioListener.pause}, "
        + $"loading {Shown("Loading")}, music muted {Get<AudioSource>("MusicManagerGO").mute}, sound button {Get<Image>("SoundButton").sprite.name}, "
        + $"flyer sound {(Get<AudioSource>("flyer0").isPlaying ? "playing" : "stopped")}, follow panel {Shown("twitter_panel")}";

    public static void Main(string[] args)
    {
        GUI gui = Scene(args[0]);
        // Example: Level 7 ShowLeaderboard sets score 7, then calls ShowLeaderboard. Other scenes
        // have no Controls, so a number there does nothing. Any other word must name a public
        // parameterless GUI method.
        foreach (string arg in args[1..])
            if (int.TryParse(arg, out int score)) Get<Controls>("Main Camera")?.score = score;
            else
            {
                typeof(GUI).GetMethod(arg).Invoke(gui, null);
                Console.WriteLine(arg + ": " + State());
            }
    }
}
