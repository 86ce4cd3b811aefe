/*
 * Drives Program.Main and Program.Scene and checks the printed output and the scene state. The
 * constructor sends the console into a StringWriter. Run clears it, runs one space-separated
 * command line, and requires each listed text somewhere in that run's output. PlayerPrefs and
 * environment variables outlive a run, so tests set what they rely on first.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GuiTests
{
    readonly StringWriter output = new StringWriter();
    static string[] twitter = { "twitter_cancel", "twitter_ok", "twitter_text", "twitter_panel" };

    public GuiTests() => Console.SetOut(output);

    void Run(string args, params string[] printed)
    {
        output.GetStringBuilder().Clear();
        Program.Main(args.Split(' '));
        Assert.All(printed, text => Assert.Contains(text, output.ToString()));
    }

    /// <summary>
    /// Reads MusicDisabled, sound1's mute, and whether land2 and soundOn play; after the first
    /// click below it is 1 True True False.
    /// </summary>
    static string Sounds() => string.Join(" ", PlayerPrefs.GetInt("MusicDisabled"), Program.Get<AudioSource>("sound1").mute,
        Program.Get<AudioSource>("land2").isPlaying, Program.Get<AudioSource>("soundOn").isPlaying);

    /// <summary>
    /// Gone means no object by that name is left in the scene.
    /// </summary>
    static void Twitter(string state) => Assert.All(twitter, part => Assert.Equal(state, Program.Shown(part)));

    [Fact]
    public void Play()
    {
        Run("Menu StartGame", "LoadLevel Level", "loading shown");
        Run("Menu PlayGame", "LoadLevel Level", "loading shown");
    }

    [Fact]
    public void PauseAndResume() =>
        Run("Level ShowMenu Resume", "time scale 0, pause menu shown, audio paused True", "time scale 1, pause menu hidden, audio paused False");

    [Fact]
    public void SoundClick()
    {
        // PlayerPrefs is static and outlives earlier tests, so the start value is fixed here.
        PlayerPrefs.SetInt("MusicDisabled", 0);
        GUI gui = Program.Scene("Level");
        gui.SoundClick();
        Assert.Contains("music muted True, sound button on, flyer sound stopped", Program.State());
        Assert.Equal("1 True True False", Sounds());
        gui.SoundClick();
        Assert.Contains("music muted False, sound button off, flyer sound playing", Program.State());
        Assert.Equal("0 False True True", Sounds());
        // Only the Sounds parent leaves the scene list; two more clicks must still bring
        // MusicDisabled back to 0.
        GameObject.Destroy(GameObject.Find("Sounds"));
        gui.SoundClick();
        gui.SoundClick();
        Assert.Equal(0, PlayerPrefs.GetInt("MusicDisabled"));
    }

    [Fact]
    public void Home() => Run("Level Home", "LoadLevel Menu", "Press Home", "loading shown");

    [Fact]
    public void Leaderboard()
    {
        Run("Level 7 ShowLeaderboard", "Press ShowLeaderGame", "best 7");
        // A Menu run clears Social.Active, so the 7 reported in the Level run is gone.
        Run("Menu 7 ShowLeaderboard", "Press ShowLeaderMenu", "no score");
    }

    [Fact]
    public void Rate() => Run("Level Rate", "http://play.google.com/store/apps/details?id=com.dordevel.airship", "Press Rate");

    [Fact]
    public void Share()
    {
        // The stub reads the language from LANG: en picks English, ru later picks Russian.
        Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
        Run("Level 7 Share", "Press ShareEN / ShareEN", "My zeppelin shot down 7 enemies");
        Environment.SetEnvironmentVariable("LANG", "ru_RU.UTF-8");
        Run("Level 7 Share", "Press ShareRU / ShareRU", "Мой дирижабль сбил 7 врагов");
    }

    [Fact]
    public void Follow()
    {
        Run("Menu CancelFollow");
        Assert.DoesNotContain("OpenURL", output.ToString());
        Twitter("gone");
        Run("Menu ShowFollow");
        Twitter("shown");
        Run("Menu Follow", "Press Follow", "twitter.com/Dordevel_");
        Twitter("gone");
    }
}
