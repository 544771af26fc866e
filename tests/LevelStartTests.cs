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
        Assert.Equal("s3", RenderSettings.skybox.name);
        Assert.True(RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.False(RCC_Settings.Instance.useSteeringWheelForSteering);
        foreach (GameObject car in new[] { level.car1, level.car2, level.car3 })
        {
            Assert.Equal(new Vector3(-257f, -46.87f, 541.3f), car.transform.position);
            Assert.Equal(160.791f, car.transform.rotation.eulerAngles.y);
        }
        Assert.Equal(0.00001f, Time.timeScale);
    }
}
