using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ButtonTests
{
    /// <summary>
    /// Reads every public field whose name starts with Ok from the current script; Level.Load put a
    /// hidden placeholder GameObject in each, so the cast holds.
    /// </summary>
    static GameObject[] OkPanelsAndButtons()
    {
        return typeof(GameMaincheckpoint).GetFields()
            .Where(field => field.Name.StartsWith("Ok"))
            .Select(field => (GameObject)field.GetValue(Level.script))
            .ToArray();
    }

    [Fact]
    public void OkHidesEveryInstructionPanelAndOkButtonShowsTheMirrorsAndLetsTimeRun()
    {
        Level.Play(18, 1, "Tilt");
        // Show them all first, or the test could not tell whether Ok hides them.
        foreach (GameObject shown in OkPanelsAndButtons())
        {
            shown.SetActive(true);
        }

        Level.Run("Ok");

        Assert.All(OkPanelsAndButtons(), ok => Assert.False(ok.activeSelf, ok.name));
        Assert.Equal(1, Time.timeScale);
        GameMaincheckpoint level = Level.script;
        Assert.All(new[] { level.MirrorT1, level.MirrorT2, level.MirrorT1A, level.MirrorT2A }, mirror => Assert.True(mirror.activeSelf));
    }

    [Fact]
    public void PausedFreezesThePlayWithAnAdEachTimeAndResumeBringsItBack()
    {
        Level.Play(3, 2, "Tilt");
        GameMaincheckpoint level = Level.script;
        Level.Run("Ok");
        level.control.SetActive(true);
        // Cleared so that the count below holds only what the two Paused presses add.
        AdsManager.Instance.interstitialsShown.Clear();

        Level.Run("Paused");
        Assert.True(level.Pause.activeSelf);
        Assert.All(new[] { level.Camera2, level.control, level.PauseBtn }, hidden => Assert.False(hidden.activeSelf, hidden.name));
        Assert.Equal(0.00001f, Time.timeScale);
        // A second press while already paused still records one more Pause interstitial, so there
        // are two in all.
        Level.Run("Paused");
        Assert.Equal(new[] { AdsTypeAndDefaultSetting.Pause, AdsTypeAndDefaultSetting.Pause }, AdsManager.Instance.interstitialsShown);

        Level.Run("Resume");
        Assert.All(new[] { level.Pause, level.complete, level.Fail, level.soundjgr, level.Camera1, level.Camera3 }, hidden => Assert.False(hidden.activeSelf, hidden.name));
        Assert.All(new[] { level.control, level.PauseBtn, level.Sound, level.Camera2 }, shown => Assert.True(shown.activeSelf, shown.name));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void RestartStartsTheLevelAgainInAFreshScene()
    {
        Level.Play(3, 2, "Tilt");
        GameMaincheckpoint first = Level.script;
        Level.Run("Ok");
        // Runs thirty frames of 0.1 s after Ok, so the first scene's clock has moved before the
        // restart.
        Level.Run("wait 3");
        GameMaincheckpoint.Failed = true;
        GameMaincheckpoint.Completecheck = true;
        GameMaincheckpoint.Nextcheck = true;

        // Run returns true only when the requested scene is the gameplay scene's index, which it
        // reloads with a new script; the checks below expect that new start to clear the three
        // flags and set the timer to 01:59.
        Assert.True(Level.Run("Restart"));

        Assert.NotSame(first, Level.script);
        Assert.False(GameMaincheckpoint.Failed);
        Assert.False(GameMaincheckpoint.Completecheck);
        Assert.False(GameMaincheckpoint.Nextcheck);
        Assert.Equal("01:59", Level.script.TimeDisplay.text);
        Assert.Equal(0.00001f, Time.timeScale);
    }

    [Fact]
    public void HomeLoadsTheMenuAndNextLoadsScene1WithTimeRunning()
    {
        Level.Play(3, 2, "Tilt");
        // Any other scene ends the run: Run returns false and leaves the request in
        // Engine.requestedScene for the checks.
        Assert.False(Level.Run("Home"));
        Assert.Equal("Loading menu", Engine.requestedScene);
        Assert.Equal(1, Time.timeScale);

        Level.Play(3, 2, "Tilt");
        Assert.False(Level.Run("Next"));
        Assert.Equal("1", Engine.requestedScene);
        Assert.True(GameMaincheckpoint.Nextcheck);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void MoreAndRateUsOpenTheStorePages()
    {
        Level.Play(3, 2, "Tilt");
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        // OpenURL writes to standard output, so it is captured here; the finally block puts the
        // console back even if a command throws.
        Console.SetOut(output);
        try
        {
            Level.Run("More");
            Level.Run("rateUs");
        }
        finally
        {
            Console.SetOut(console);
        }

        Assert.Contains("open URL: https://play.google.com/store/apps/developer?id=Example+Game+Studio", output.ToString());
        Assert.Contains("open URL: https://play.google.com/store/apps/details?id=com.example.towing.game", output.ToString());
    }

    [Fact]
    public void TheTowAnimationCompletesTheLevel()
    {
        Level.Play(2, 1, "Tilt");
        GameMaincheckpoint level = Level.script;
        Level.Run("Ok");
        AdsManager.Instance.interstitialsShown.Clear();

        Level.Run("Animationtow");
        // Runs 15 frames of 0.1 s at the time scale of 1 that Ok left, and the level must be
        // complete within them.
        Level.Run("wait 1.5");

        Assert.True(level.complete.activeSelf);
        Assert.Equal(new[] { AdsTypeAndDefaultSetting.levelcomplete }, AdsManager.Instance.interstitialsShown);
    }
}
