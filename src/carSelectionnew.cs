using UnityEngine;

public class carSelectionnew : MonoBehaviour
{
    // The car that the car-selection screen picked, 1 to 3; the level script reads it.
    public static int counter;
}
