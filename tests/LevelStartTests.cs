/*
 * Check what Level.Play alone sets up before any button: which car, camera, level and instruction
 * objects are shown, the skybox, the steering switches and the near-frozen time scale, and what a
 * level or car number out of range does.
 */
using UnityEngine;
using Xunit;

// The level script keeps its state in statics and in the one engine, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelStartTests
{
    [Fact]
    public void Level3WithCar2AndTiltShowsItsCarCameraAndSkyBehindTheInstructions()
    {
        Level.Play(3, 2, "Tilt");
        GameMaincheckpoint level = Level.script;

        Assert.True(level.car2.activeSelf);
        Assert.True(level.Camera2.activeSelf);
        Assert.False(level.Camera1.activeSelf);
        Assert.False(level.Camera3.activeSelf);
        Assert.True(level.level3.activeSelf);
        Assert.True(level.L3Instructions.activeSelf);
        // Level.Load names each Material placeholder after its field, so this name tells which of
        // the script's fields became the skybox.
        Assert.Equal("s3", RenderSettings.skybox.name);
        Assert.True(RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.False(RCC_Settings.Instance.useSteeringWheelForSteering);
        // All three cars get the same spawn pose, whether they are shown or not.
        foreach (GameObject car in new[] { level.car1, level.car2, level.car3 })
        {
            Assert.Equal(new Vector3(-257f, -46.87f, 541.3f), car.transform.position);
            Assert.Equal(160.791f, car.transform.rotation.eulerAngles.y);
        }
        Assert.Equal(0.00001f, Time.timeScale);
    }

    [Fact]
    public void ButtonAndSteeringSetTheSteeringAndAnUnknownControlLeavesIt()
    {
        Level.Play(3, 2, "Button");
        Assert.False(RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.False(RCC_Settings.Instance.useSteeringWheelForSteering);

        Level.Play(3, 2, "Steering");
        Assert.False(RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.True(RCC_Settings.Instance.useSteeringWheelForSteering);

        // RCC_Settings.Instance is one static object, so an unknown control leaves the switches as
        // the Steering run set them.
        Level.Play(3, 2, "Joystick");
        Assert.False(RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.True(RCC_Settings.Instance.useSteeringWheelForSteering);
    }

    [Fact]
    public void ACarCounterOutside1To3ShowsNoCarAndNoCamera()
    {
        Level.Play(3, 4, "Tilt");
        GameMaincheckpoint level = Level.script;

        Assert.All(new[] { level.car1, level.car2, level.car3, level.Camera1, level.Camera2, level.Camera3 }, hidden => Assert.False(hidden.activeSelf, hidden.name));
    }

    [Fact]
    public void ALevelOutside1To20ShowsNoLevelAndFailsAtOnce()
    {
        Level.Play(21, 1, "Tilt");
        GameMaincheckpoint level = Level.script;

        // Every public field whose name starts with level is read as a GameObject, and none of
        // them may be shown.
        Assert.DoesNotContain(typeof(GameMaincheckpoint).GetFields(), field => field.Name.StartsWith("level") && ((GameObject)field.GetValue(level)).activeSelf);
        // OpenScene clears the skybox, so null here means the script set none.
        Assert.Null(RenderSettings.skybox);
        Assert.Equal("00:00", level.TimeDisplay.text);
        // Runs 21 frames of 0.1 s.
        Level.Run("wait 2.1");
        Assert.True(level.Fail.activeSelf);
    }
}
