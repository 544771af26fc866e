// Stand-in for RCC_Settings, the settings of the third-party car-physics asset that the game
// drives with: only the two steering switches that the level script sets.
public class RCC_Settings
{
    public static RCC_Settings Instance = new RCC_Settings();

    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;
}
