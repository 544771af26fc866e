using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ButtonTests
{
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
}
