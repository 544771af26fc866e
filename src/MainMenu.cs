using UnityEngine;

public class MainMenu : MonoBehaviour
{
    // The level that the menu picked, 1 to 20; the level script reads it.
    public static int i;
}
