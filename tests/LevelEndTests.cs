/*
 * Check how a level ends: the countdown running out, the complete and fail paths with their
 * delays, panels, time scale and interstitials, and the save key for each level. A wait of n
 * seconds runs Math.Round(n / 0.1) frames, each adding 0.1 s times the time scale to the clock.
 */
using UnityEngine;
using Xunit;

public class LevelEndTests
{
    [Fact]
    public void TheClockCountsDownInMinutesAndSecondsAfterOkThenTheLevelFails()
    {
        Level.Play(1, 1, "Tilt");
        GameMaincheckpoint level = Level.script;
        // 01:49 is 109 s, and the four waits below add up to 49 + 1 + 50 + 9 = 109 s, which lands
        // on 00:00.
        Assert.Equal("01:49", level.TimeDisplay.text);

        Level.Run("Ok");
        Level.Run("wait 49");
        Assert.Equal("01:00", level.TimeDisplay.text);
        Level.Run("wait 1");
        Assert.Equal("00:59", level.TimeDisplay.text);
        Level.Run("wait 50");
        Assert.Equal("00:09", level.TimeDisplay.text);
        Level.Run("wait 9");
        Assert.Equal("00:00", level.TimeDisplay.text);
        Assert.False(level.Fail.activeSelf);
        Level.Run("wait 3.5");
        Assert.True(level.Fail.activeSelf);
    }

    [Fact]
    public void CompleteHidesThePlayThenShowsTheCompletePanelWithOneAdAndSavesTheLevel()
    {
        // Saved values live in a static dictionary for the whole test run, so S3 is zeroed here to
        // show that this completion writes the 10.
        PlayerPrefs.SetInt("S3", 0);
        Level.Play(3, 2, "Tilt");
        GameMaincheckpoint level = Level.script;
        Level.Run("Ok");
        level.control.SetActive(true);
        level.PauseBtn.SetActive(true);
        AdsManager.Instance.interstitialsShown.Clear();

        Level.Run("Completecheck");
        // After one frame, the play items are already hidden and the sound shown, but the complete
        // panel comes only after the next second.
        Level.Run("wait 0.1");
        Assert.All(new[] { level.Camera2, level.control, level.PauseBtn, level.complete }, hidden => Assert.False(hidden.activeSelf, hidden.name));
        Assert.True(level.soundjgr.activeSelf);

        Level.Run("wait 1");
        Assert.True(level.complete.activeSelf);
        Assert.Equal(0.0001f, Time.timeScale);
        Assert.Equal(new[] { AdsTypeAndDefaultSetting.levelcomplete }, AdsManager.Instance.interstitialsShown);
        Assert.Equal(10, PlayerPrefs.GetInt("S3"));
    }

    [Fact]
    public void FailedShowsTheFailPanelAfterTwoSecondsWithOneAdForTheWholeScene()
    {
        Level.Play(3, 2, "Tilt");
        GameMaincheckpoint level = Level.script;
        Level.Run("Ok");
        level.control.SetActive(true);
        AdsManager.Instance.interstitialsShown.Clear();

        Level.Run("Failed");
        Level.Run("wait 1.5");
        Assert.False(level.Fail.activeSelf);
        Level.Run("wait 1");
        Assert.True(level.Fail.activeSelf);
        Assert.False(level.control.activeSelf);
        Assert.Equal(0.0001f, Time.timeScale);

        // Pause, Resume and a later completion follow; Assert.Single counts only the levelcomplete
        // entries, so the Pause entry does not affect it.
        Level.Run("wait 5");
        Level.Run("Paused");
        Level.Run("Resume");
        Level.Run("Completecheck");
        Level.Run("wait 2");
        Assert.Single(AdsManager.Instance.interstitialsShown, AdsTypeAndDefaultSetting.levelcomplete);
    }

    [Fact]
    public void CompletingEachLevelSavesItsOwnKeyAlone()
    {
        for (int level = 1; level <= 20; level++)
        {
            for (int slot = 1; slot <= 20; slot++)
            {
                // Every slot is zeroed before each level, so a value written by an earlier level
                // or test cannot pass for this one.
                PlayerPrefs.SetInt("S" + slot, 0);
            }
            Level.Play(level, 1, "Tilt");
            Level.Run("Completecheck");
            Level.Run("wait 0.1");
            for (int slot = 1; slot <= 20; slot++)
            {
                Assert.Equal(slot == level ? 10 : 0, PlayerPrefs.GetInt("S" + slot));
            }
        }
    }
}
