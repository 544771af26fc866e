/*
 * Runs one level of a vehicle game inside a single scene. Start reads the level number from
 * MainMenu.i and the chosen car from carSelectionnew.counter, enables that level's objects, moves
 * the cars to the spawn point and starts the LevelTimeDisplay countdown. Time stays nearly frozen
 * behind an instruction panel until Ok sets timeScale back to 1. Update then watches the static
 * flags Completecheck and Failed and the countdown's TimeOver, shows the complete or fail panel
 * through coroutines, and records completion in PlayerPrefs. Button handlers pause, resume,
 * restart or leave the level, switching cameras, sound objects and AdsManager banners as they go.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

using UnityEngine.SceneManagement;

/// <summary>
/// Ok calls SetActive on every Okpanel and Ok field without a check, and Start does the same for
/// the fields of the chosen level and car. Each of those fields must be assigned in the inspector,
/// because Unity throws on an unassigned reference and the rest of that method is then skipped.
/// </summary>
public class GameMaincheckpoint : MonoBehaviour {

    /// <summary>
    /// Skybox materials that Start picks by level number: level n uses sn, except level 4, which
    /// uses s16.
    /// </summary>
    public Material s1;
    public Material s2;
    public Material s3;
    public Material s4;
    public Material s5;
    public Material s6;
    public Material s7;
    public Material s8;
    public Material s9;
    public Material s10;
    public Material s11;
    public Material s12;
    public Material s13;
    public Material s14;
    public Material s15;
    public Material s16;
    public Material s17;
    public Material s18;
    public Material s19;
    public Material s20;

    /// <summary>
    /// These panels are switched on and off by Paused, Resume, ShowComplete and ShowFail, and each
    /// of those methods sets them in its own order.
    /// </summary>
    public GameObject Pause;
    public GameObject complete;
    public GameObject Fail;
    /// <summary>
    /// Static, so a value left from an earlier scene would survive the reload; Start clears it so a
    /// stale true cannot complete the new level at once.
    /// </summary>
    public static bool Completecheck;
    public GameObject PauseBtn;
    /// <summary>
    /// On-screen driving controls, hidden on completion, on fail and on pause, and shown again only
    /// by Resume.
    /// </summary>
    public GameObject control;
    /// <summary>
    /// Sound and soundjgr are swapped as a pair: Sound is turned off and soundjgr on whenever play
    /// stops, and Resume reverses both.
    /// </summary>
    public GameObject Sound;

    /// <summary>
    /// Start enables one of these per level while timeScale is held near zero; level 4 shows
    /// L16Instructions rather than L4Instructions.
    /// </summary>
    public GameObject L1Instructions;
    public GameObject L2Instructions;
    public GameObject L3Instructions;
    public GameObject L4Instructions;
    public GameObject L5Instructions;
    public GameObject L6Instructions;
    public GameObject L7Instructions;
    public GameObject L8Instructions;
    public GameObject L9Instructions;
    public GameObject L10Instructions;
    public GameObject L11Instructions;
    public GameObject L12Instructions;
    public GameObject L13Instructions;
    public GameObject L14Instructions;
    public GameObject L15Instructions;
    public GameObject L16Instructions;
    public GameObject L17Instructions;
    public GameObject L18Instructions;
    public GameObject L19Instructions;
    public GameObject L20Instructions;

    /// <summary>
    /// These objects are enabled in threes by Start for the levels that use them; level 20 enables
    /// the Level2pkg set.
    /// </summary>
    public GameObject Level2pkg1;
    public GameObject Level2pkg2;
    public GameObject Level2pkg3;

    public GameObject Level6pkg1;
    public GameObject Level6pkg2;
    public GameObject Level6pkg3;

    public GameObject Level4pkg1;
    public GameObject Level4pkg2;
    public GameObject Level4pkg3;

    public GameObject Level8pkg1;
    public GameObject Level8pkg2;
    public GameObject Level8pkg3;

    public GameObject Level12pkg1;
    public GameObject Level12pkg2;
    public GameObject Level12pkg3;

    public GameObject Level10pkg1;
    public GameObject Level10pkg2;
    public GameObject Level10pkg3;

    public GameObject Lagguage1;
    public GameObject Lagguage2;
    public GameObject Lagguage3;

    public GameObject Lagguage81;
    public GameObject Lagguage82;
    public GameObject Lagguage83;

    public GameObject Level6LG;
    public GameObject Level6LG2;
    public GameObject Level6LG3;

    public GameObject Level8LG;
    public GameObject Level8LG2;
    public GameObject Level8LG3;

    public GameObject Level10LG;
    public GameObject Level10LG2;
    public GameObject Level10LG3;

    public GameObject Level14LG;
    public GameObject Level14LG2;
    public GameObject Level14LG3;

    public GameObject Level16LG;
    public GameObject Level16LG2;
    public GameObject Level16LG3;

    /// <summary>
    /// Ok deactivates every one of these at once, whatever the current level.
    /// </summary>
    public GameObject Okpanel;
    public GameObject Okpanel2;
    public GameObject Okpanel3;
    public GameObject Okpanel4;
    public GameObject Okpanel5;
    public GameObject Okpanel6;
    public GameObject Okpanel7;
    public GameObject Okpanel8;
    public GameObject Okpanel9;
    public GameObject Okpanel10;
    public GameObject Okpanel11;
    public GameObject Okpanel12;
    public GameObject Okpanel13;
    public GameObject Okpanel14;
    public GameObject Okpanel15;
    public GameObject Okpanel16;
    public GameObject Okpanel17;
    public GameObject Okpanel18;
    public GameObject Okpanel19;
    public GameObject Okpanel20;
    public GameObject Blocker20;

    public GameObject Ok1;
    public GameObject Ok2;
    public GameObject Ok3;
    public GameObject Ok4;
    public GameObject Ok5;
    public GameObject Ok6;
    public GameObject Ok7;
    public GameObject Ok8;
    public GameObject Ok9;
    public GameObject Ok10;
    public GameObject Ok11;
    public GameObject Ok12;
    public GameObject Ok13;
    public GameObject Ok14;
    public GameObject Ok15;
    public GameObject Ok16;
    public GameObject Ok17;
    public GameObject Ok18;
    public GameObject Ok19;
    public GameObject Ok20;

    /// <summary>
    /// Activated only by Ok, when the instruction panel is dismissed.
    /// </summary>
    public GameObject MirrorT1;
    public GameObject MirrorT2;

    public GameObject MirrorT1A;
    public GameObject MirrorT2A;

    public GameObject Level11LG;
    public GameObject Level11LG2;
    public GameObject Level11LG3;

    public GameObject Level18LG;
    public GameObject Level18LG2;
    public GameObject Level18LG3;

    /// <summary>
    /// Camera1 to Camera3 pair with car1 to car3 and with counter values 1 to 3; Start and Resume
    /// keep at most one of them active.
    /// </summary>
    public GameObject Camera1;
    public GameObject Camera2;
    public GameObject Camera3;

    public GameObject soundjgr;

    public GameObject level1;
    public GameObject level2;
    public GameObject level3;
    public GameObject level4;
    public GameObject level5;
    public GameObject level6;
    public GameObject level7;
    public GameObject level8;
    public GameObject level9;
    public GameObject level10;
    public GameObject level11;
    public GameObject level12;
    public GameObject level13;
    public GameObject level14;
    public GameObject level15;
    public GameObject level16;
    public GameObject level17;
    public GameObject level18;
    public GameObject level19;
    public GameObject level20;

    /// <summary>
    /// Start activates only the selected car, but it moves all three to the spawn point, so the
    /// placement is the same whichever car is in use.
    /// </summary>
    public GameObject car1;
    public GameObject car2;
    public GameObject car3;

    /// <summary>
    /// Enabled together on levels 2, 4, 6, 8, 10, 11, 16, 18 and 20.
    /// </summary>
    public GameObject TowCar1;
    public GameObject TowCar2;
    public GameObject TowCar3;

    public GameObject joint1;
    public GameObject joint2;
    public GameObject joint3;


    public GameObject joint61;
    public GameObject joint62;
    public GameObject joint63;

    public static int i;
    /// <summary>
    /// Static, set to true by Next just before the scene change so the value outlives the load;
    /// Start sets it back to false whenever this scene loads.
    /// </summary>
    public static bool Nextcheck;

    /// <summary>
    /// Countdown length in seconds, handed once to LevelTimeDisplay. It stays 0 when MainMenu.i
    /// matches no level.
    /// </summary>
    int targetTime;
    public Text TimeDisplay;
    /// <summary>
    /// Set only at the end of LevelTimeDisplay and read every frame by Update.
    /// </summary>
    bool TimeOver;


    /// <summary>
    /// Set in Update's completion block and never cleared in this class, so the PlayerPrefs save
    /// repeats every frame until the scene unloads.
    /// </summary>
    bool levelCompleted;
    /// <summary>
    /// Static, so any script can set it to start the fail flow; Start clears it on each load for
    /// the same reason as Completecheck.
    /// </summary>
    public static bool Failed;


    GameObject soundcar;
    /// <summary>
    /// Flipped by camera() between 0 and 1.
    /// </summary>
    int cameraView;


    /// <summary>
    /// Static; Start resets it to false on each load.
    /// </summary>
    public static bool checks;


    /// <summary>
    /// FindGameObjectWithTag returns null when no active object has the "Player" tag, so this field
    /// can be null.
    /// </summary>
    GameObject Player;
    /// <summary>
    /// An instance field, so it starts false on every scene load; it goes true after the first
    /// complete or fail ad.
    /// </summary>
    bool adsShown;
    /// <summary>
    /// Runs once per scene load before the first Update. It hides the banners, picks the car and
    /// camera, applies the control scheme, resets the flags, builds the level and then starts the
    /// countdown, in that order.
    /// </summary>
    void Start()
    {
        // Admob banner ads on level scene start.
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();

        // Searched once here; later frames reuse this reference.
        Player = GameObject.FindGameObjectWithTag("Player");
       
        Nextcheck = false;
        checks = false;
        // A counter outside 1 to 3 matches no branch, which leaves every car and camera in its
        // scene state. The two unselected cars are not deactivated here; only the other cameras
        // are turned off.
        if (carSelectionnew.counter == 1)
        {

            car1.SetActive(true);

            Camera1.SetActive(true);
            Camera2.SetActive(false);
            Camera3.SetActive(false);
        }

        if (carSelectionnew.counter == 2)
        {


            car2.SetActive(true);
            Camera2.SetActive(true);

            Camera1.SetActive(false);
            Camera3.SetActive(false);
        }

        if (carSelectionnew.counter == 3)
        {
            car3.SetActive(true);
            Camera3.SetActive(true);
            Camera1.SetActive(false);
            Camera2.SetActive(false);
        }

        // timeScale is global and carries over from the previous scene, for example from a pause
        // or a complete freeze, so it is reset here first. The level block below lowers it again
        // when a level matches.
        Time.timeScale = 1;
        // Only the exact strings "Button", "Tilt" and "Steering" change the RCC steering flags;
        // any other stored value leaves them as they were before this scene.
        if (PlayerPrefs.GetString("Control") == "Button")
        {
            RCC_Settings.Instance.useAccelerometerForSteering = false;
            RCC_Settings.Instance.useSteeringWheelForSteering = false;
        }
        if (PlayerPrefs.GetString("Control") == "Tilt")
        {
            RCC_Settings.Instance.useAccelerometerForSteering = true;
            RCC_Settings.Instance.useSteeringWheelForSteering = false;
        }
        if (PlayerPrefs.GetString("Control") == "Steering")
        {
            RCC_Settings.Instance.useAccelerometerForSteering = false;
            RCC_Settings.Instance.useSteeringWheelForSteering = true;
        }

        // TimeOver is an instance field and already starts false; Failed and Completecheck are
        // static and would otherwise keep their values from the last level.
        TimeOver = false;
        Failed = false;
        Completecheck = false;

        // Each level block follows the same pattern. It freezes time behind the instruction panel,
        // enables level-specific objects, sets the skybox and time limit in seconds, and moves all
        // three cars to one spawn point so whichever car is active starts there. A MainMenu.i
        // outside 1 to 20 loads no level and keeps targetTime at 0, so the countdown fails
        // immediately.
        if (MainMenu.i == 1)
        {
            // At a scale of 0.00001 the countdown's one-second WaitForSeconds would take about
            // 100,000 real seconds, so the timer in effect waits until Ok restores 1.
            Time.timeScale = 0.00001f;

            L1Instructions.SetActive(true);
            print("level");

            RenderSettings.skybox = s1;
            level1.SetActive(true);
            targetTime = 110;
            {
                car1.transform.position = new Vector3(642.8f, 38.58f, 1391.84f);
                // rot starts from this component's own transform, not from the car's, so this
                // object's x and z angles carry over to each car and only y is replaced. With an
                // unrotated controller, car1 ends up at (0, -84.54201, 0).
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -84.54201f;
                car1.transform.rotation = Quaternion.Euler(rot);
            }

            {
                car2.transform.position = new Vector3(642.8f, 38.58f, 1391.84f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -84.54201f;
                car2.transform.rotation = Quaternion.Euler(rot);
            }


            {
                car3.transform.position = new Vector3(642.8f, 38.58f, 1391.84f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -84.54201f;
                car3.transform.rotation = Quaternion.Euler(rot);
            }


        }




        // Level 2 is the first tow level: it enables the three TowCar objects and the Level2pkg
        // set before the panel.
        if (MainMenu.i == 2)
        {
            Time.timeScale = 0.00001f;

            TowCar1.SetActive(true);
            TowCar2.SetActive(true);
            TowCar3.SetActive(true);


            Level2pkg1.SetActive(true);
            Level2pkg2.SetActive(true);
            Level2pkg3.SetActive(true);

            L2Instructions.SetActive(true);
            print("Leve2");

            RenderSettings.skybox = s2;
            level2.SetActive(true);
            targetTime = 130;
            {
                car1.transform.position = new Vector3(432.11f, -0.61f, 1641.71f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 115.36f;
                car1.transform.rotation = Quaternion.Euler(rot);
            }

            {
                car2.transform.position = new Vector3(432.11f, -0.61f, 1641.71f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 115.36f;
                car2.transform.rotation = Quaternion.Euler(rot);
            }


            {
                car3.transform.position = new Vector3(432.11f, -0.61f, 1641.71f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 115.36f;
                car3.transform.rotation = Quaternion.Euler(rot);
            }

        }

        // Level 3 enables no extra objects beyond its root and its instruction panel.
        if (MainMenu.i == 3)
        {
            Time.timeScale = 0.00001f;


            L3Instructions.SetActive(true);

            RenderSettings.skybox = s3;
            level3.SetActive(true);
            targetTime = 120;
            {
                car1.transform.position = new Vector3(-257f, -46.87f, 541.3f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 160.791f;
                car1.transform.rotation = Quaternion.Euler(rot);
            }

            {
                car2.transform.position = new Vector3(-257f, -46.87f, 541.3f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 160.791f;
                car2.transform.rotation = Quaternion.Euler(rot);
            }


            {
                car3.transform.position = new Vector3(-257f, -46.87f, 541.3f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 160.791f;
                car3.transform.rotation = Quaternion.Euler(rot);
            }


        }



        // Level 4 reuses level 16's instruction panel, skybox, Level16LG objects, spawn point,
        // heading and 110-second limit, and differs from it only in enabling level4 as its root.
        if (MainMenu.i == 4)
        {
            Time.timeScale = 0.00001f;
            TowCar1.SetActive(true);
            TowCar2.SetActive(true);
            TowCar3.SetActive(true);

            Level16LG.SetActive(true);
            Level16LG2.SetActive(true);
            Level16LG3.SetActive(true);

            L16Instructions.SetActive(true);

            RenderSettings.skybox = s16;
            level4.SetActive(true);
            targetTime = 110;
            {
                car1.transform.position = new Vector3(873.74f, 54.07f, 1353);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -104.688f;
                car1.transform.rotation = Quaternion.Euler(rot);
            }

            {
                car2.transform.position = new Vector3(873.74f, 54.07f, 1353);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -104.688f;
                car2.transform.rotation = Quaternion.Euler(rot);
            }


            {
                car3.transform.position = new Vector3(873.74f, 54.07f, 1353);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -104.688f;
                car3.transform.rotation = Quaternion.Euler(rot);
            }
        }

        if (MainMenu.i == 5)
        {

            Time.timeScale = 0.00001f;



            L5Instructions.SetActive(true);

            RenderSettings.skybox = s5;
            level5.SetActive(true);
            targetTime = 150;
            {
                car1.transform.position = new Vector3(727.63f, 38.85f, 1406.9f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 60.406f;
                car1.transform.rotation = Quaternion.Euler(rot);
            }

            {
                car2.transform.position = new Vector3(727.63f, 38.85f, 1406.9f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 60.406f;
                car2.transform.rotation = Quaternion.Euler(rot);
            }


            {
                car3.transform.position = new Vector3(727.63f, 38.85f, 1406.9f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 60.406f;
                car3.transform.rotation = Quaternion.Euler(rot);
            }
        }

        // Level 6 spawns close to level 13's point, but with its own heading and time limit.
        if (MainMenu.i == 6)
        {

            Time.timeScale = 0.00001f;

            TowCar1.SetActive(true);
            TowCar2.SetActive(true);
            TowCar3.SetActive(true);

            Level6LG.SetActive(true);
            Level6LG2.SetActive(true);
            Level6LG3.SetActive(true);

            L6Instructions.SetActive(true);

            RenderSettings.skybox = s6;
            level6.SetActive(true);
            targetTime = 115;
            {
                car1.transform.position = new Vector3(-222.78f, -51.446f, 612.9f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 36.7f;
                car1.transform.rotation = Quaternion.Euler(rot);
            }

            {
                car2.transform.position = new Vector3(-222.78f, -51.446f, 612.9f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 36.7f;
                car2.transform.rotation = Quaternion.Euler(rot);
            }


            {
                car3.transform.position = new Vector3(-222.78f, -51.446f, 612.9f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 36.7f;
                car3.transform.rotation = Quaternion.Euler(rot);
            }
        }

        if (MainMenu.i == 7)
        {


            Time.timeScale = 0.00001f;



            L7Instructions.SetActive(true);

            RenderSettings.skybox = s7;
            level7.SetActive(true);
            targetTime = 105;
            {
                car1.transform.position = new Vector3(1179.9f, 4.497879f, 754.1f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -8.830001f;
                car1.transform.rotation = Quaternion.Euler(rot);
            }

            {
                car2.transform.position = new Vector3(1179.9f, 4.497879f, 754.1f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -8.830001f;
                car2.transform.rotation = Quaternion.Euler(rot);
            }


            {
                car3.transform.position = new Vector3(1179.9f, 4.497879f, 754.1f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -8.830001f;
                car3.transform.rotation = Quaternion.Euler(rot);
            }
        }


        // A yaw of -182.351 gives the same heading as 177.649, because Quaternion.Euler wraps
        // angles every 360 degrees.
        if (MainMenu.i == 8)
        {
            Time.timeScale = 0.00001f;
            TowCar1.SetActive(true);
            TowCar2.SetActive(true);
            TowCar3.SetActive(true);

            Level8LG.SetActive(true);
            Level8LG2.SetActive(true);
            Level8LG3.SetActive(true);


            L8Instructions.SetActive(true);

            RenderSettings.skybox = s8;
            level8.SetActive(true);
            targetTime = 105;
            {
                car1.transform.position = new Vector3(431.1f, -0.51f, 1677.8f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -182.351f;
                car1.transform.rotation = Quaternion.Euler(rot);
            }

            {
                car2.transform.position = new Vector3(431.1f, -0.51f, 1677.8f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -182.351f;
                car2.transform.rotation = Quaternion.Euler(rot);
            }


            {
                car3.transform.position = new Vector3(431.1f, -0.51f, 1677.8f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -182.351f;
                car3.transform.rotation = Quaternion.Euler(rot);
            }
        }

        // Level 9 uses level 1's spawn point, heading and 110-second limit.
        if (MainMenu.i == 9)
        {

            Time.timeScale = 0.00001f;

            L9Instructions.SetActive(true);

            RenderSettings.skybox = s9;
            level9.SetActive(true);
            targetTime = 110;
            {
                car1.transform.position = new Vector3(642.8f, 38.58f, 1391.84f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -84.54201f;
                car1.transform.rotation = Quaternion.Euler(rot);
            }

            {
                car2.transform.position = new Vector3(642.8f, 38.58f, 1391.84f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -84.54201f;
                car2.transform.rotation = Quaternion.Euler(rot);
            }


            {
                car3.transform.position = new Vector3(642.8f, 38.58f, 1391.84f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -84.54201f;
                car3.transform.rotation = Quaternion.Euler(rot);
            }
        }

        // At 90 seconds, level 10 has the shortest limit set here.
        if (MainMenu.i == 10)
        {
            Time.timeScale = 0.00001f;
            TowCar1.SetActive(true);
            TowCar2.SetActive(true);
            TowCar3.SetActive(true);

            Level10LG.SetActive(true);
            Level10LG2.SetActive(true);
            Level10LG3.SetActive(true);

            L10Instructions.SetActive(true);

            RenderSettings.skybox = s10;
            level10.SetActive(true);
            targetTime = 90;
            {
                car1.transform.position = new Vector3(1179.45f, 4.32f, 755.12f);
                Vector3 rot = transform.rotation.eulerAngles;
                // -367.516 wraps to -7.516, so this heading differs by only about a degree from
                // level 7's -8.830001 at nearly the same position.
                rot.y = -367.516f;
                car1.transform.rotation = Quaternion.Euler(rot);
            }

            {
                car2.transform.position = new Vector3(1179.45f, 4.32f, 755.12f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -367.516f;
                car2.transform.rotation = Quaternion.Euler(rot);
            }


            {
                car3.transform.position = new Vector3(1179.45f, 4.32f, 755.12f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -367.516f;
                car3.transform.rotation = Quaternion.Euler(rot);
            }
        }

        // Level 11 combines the tow cars with its own Level11LG set.
        if (MainMenu.i == 11)
        {
            Time.timeScale = 0.00001f;
            TowCar1.SetActive(true);
            TowCar2.SetActive(true);
            TowCar3.SetActive(true);
            Level11LG.SetActive(true);
            Level11LG2.SetActive(true);
            Level11LG3.SetActive(true);


            L11Instructions.SetActive(true);

            RenderSettings.skybox = s11;
            level11.SetActive(true);
            targetTime = 165;
            {
                car1.transform.position = new Vector3(715.4f, 38.42f, 1401);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 56.946f;
                car1.transform.rotation = Quaternion.Euler(rot);
            }

            {
                car2.transform.position = new Vector3(715.4f, 38.42f, 1401);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 56.946f;
                car2.transform.rotation = Quaternion.Euler(rot);
            }


            {
                car3.transform.position = new Vector3(715.4f, 38.42f, 1401);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 56.946f;
                car3.transform.rotation = Quaternion.Euler(rot);
            }
        }

        // Levels 12 and 14 share this spawn position but face different headings: 132.266 here and
        // 121.249 there.
        if (MainMenu.i == 12)
        {
            Time.timeScale = 0.00001f;

            L12Instructions.SetActive(true);

            Level12pkg1.SetActive(true);
            Level12pkg2.SetActive(true);
            Level12pkg3.SetActive(true);


            RenderSettings.skybox = s12;
            level12.SetActive(true);
            targetTime = 165;
            {
                car1.transform.position = new Vector3(427.86f, -0.62f, 1644.6f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 132.266f;
                car1.transform.rotation = Quaternion.Euler(rot);
            }

            {
                car2.transform.position = new Vector3(427.86f, -0.62f, 1644.6f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 132.266f;
                car2.transform.rotation = Quaternion.Euler(rot);
            }


            {
                car3.transform.position = new Vector3(427.86f, -0.62f, 1644.6f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 132.266f;
                car3.transform.rotation = Quaternion.Euler(rot);
            }


        }

        // Level 13's 172 seconds equals the limit of levels 14 and 15.
        if (MainMenu.i == 13)
        {
            Time.timeScale = 0.00001f;



            L13Instructions.SetActive(true);

            RenderSettings.skybox = s13;
            level13.SetActive(true);
            targetTime = 172;
            {
                car1.transform.position = new Vector3(-226.05f, -51.4f, 612.33f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 43.791f;
                car1.transform.rotation = Quaternion.Euler(rot);
            }

            {
                car2.transform.position = new Vector3(-226.05f, -51.4f, 612.33f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 43.791f;
                car2.transform.rotation = Quaternion.Euler(rot);
            }


            {
                car3.transform.position = new Vector3(-226.05f, -51.4f, 612.33f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 43.791f;
                car3.transform.rotation = Quaternion.Euler(rot);
            }
        }

        if (MainMenu.i == 14)
        {
            Time.timeScale = 0.00001f;

            Level14LG.SetActive(true);
            Level14LG2.SetActive(true);
            Level14LG3.SetActive(true);

            L14Instructions.SetActive(true);

            RenderSettings.skybox = s14;
            level14.SetActive(true);
            targetTime = 172;
            {
                car1.transform.position = new Vector3(427.86f, -0.62f, 1644.6f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 121.249f;
                car1.transform.rotation = Quaternion.Euler(rot);
            }

            {
                car2.transform.position = new Vector3(427.86f, -0.62f, 1644.6f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 121.249f;
                car2.transform.rotation = Quaternion.Euler(rot);
            }


            {
                car3.transform.position = new Vector3(427.86f, -0.62f, 1644.6f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 121.249f;
                car3.transform.rotation = Quaternion.Euler(rot);
            }
        }

        // Level 15 uses level 1's spawn point and heading, with a longer limit of 172 seconds.
        if (MainMenu.i == 15)
        {
            Time.timeScale = 0.00001f;

            L15Instructions.SetActive(true);

            RenderSettings.skybox = s15;
            level15.SetActive(true);
            targetTime = 172;
            {
                car1.transform.position = new Vector3(642.8f, 38.58f, 1391.84f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -84.54201f;
                car1.transform.rotation = Quaternion.Euler(rot);
            }

            {
                car2.transform.position = new Vector3(642.8f, 38.58f, 1391.84f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -84.54201f;
                car2.transform.rotation = Quaternion.Euler(rot);
            }


            {
                car3.transform.position = new Vector3(642.8f, 38.58f, 1391.84f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -84.54201f;
                car3.transform.rotation = Quaternion.Euler(rot);
            }
        }

        if (MainMenu.i == 16)
        {
            Time.timeScale = 0.00001f;
            TowCar1.SetActive(true);
            TowCar2.SetActive(true);
            TowCar3.SetActive(true);

            Level16LG.SetActive(true);
            Level16LG2.SetActive(true);
            Level16LG3.SetActive(true);

            L16Instructions.SetActive(true);

            RenderSettings.skybox = s16;
            level16.SetActive(true);
            targetTime = 110;
            {
                car1.transform.position = new Vector3(873.74f, 54.07f, 1353);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -104.688f;
                car1.transform.rotation = Quaternion.Euler(rot);
            }

            {
                car2.transform.position = new Vector3(873.74f, 54.07f, 1353);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -104.688f;
                car2.transform.rotation = Quaternion.Euler(rot);
            }


            {
                car3.transform.position = new Vector3(873.74f, 54.07f, 1353);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -104.688f;
                car3.transform.rotation = Quaternion.Euler(rot);
            }
        }

        // Level 17 uses level 5's spawn point and heading, with 145 seconds instead of 150.
        if (MainMenu.i == 17)
        {
            Time.timeScale = 0.00001f;

            L17Instructions.SetActive(true);

            RenderSettings.skybox = s17;
            level17.SetActive(true);
            targetTime = 145;
            {
                car1.transform.position = new Vector3(727.63f, 38.85f, 1406.9f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 60.406f;
                car1.transform.rotation = Quaternion.Euler(rot);
            }

            {
                car2.transform.position = new Vector3(727.63f, 38.85f, 1406.9f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 60.406f;
                car2.transform.rotation = Quaternion.Euler(rot);
            }


            {
                car3.transform.position = new Vector3(727.63f, 38.85f, 1406.9f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = 60.406f;
                car3.transform.rotation = Quaternion.Euler(rot);
            }
        }

        // At 175 seconds, level 18 has the longest limit, which is still under ten minutes, as the
        // timer format needs.
        if (MainMenu.i == 18)
        {
            Time.timeScale = 0.00001f;
            TowCar1.SetActive(true);
            TowCar2.SetActive(true);
            TowCar3.SetActive(true);
            Level18LG.SetActive(true);
            Level18LG2.SetActive(true);
            Level18LG3.SetActive(true);


            L18Instructions.SetActive(true);

            RenderSettings.skybox = s18;
            level18.SetActive(true);
            targetTime = 175;
            {
                car1.transform.position = new Vector3(-259.66f, -46.88f, 549.75f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -190.01f;
                car1.transform.rotation = Quaternion.Euler(rot);
            }

            {
                car2.transform.position = new Vector3(-259.66f, -46.88f, 549.75f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -190.01f;
                car2.transform.rotation = Quaternion.Euler(rot);
            }


            {
                car3.transform.position = new Vector3(-259.66f, -46.88f, 549.75f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -190.01f;
                car3.transform.rotation = Quaternion.Euler(rot);
            }
        }

        // -262.439 wraps to 97.561 degrees.
        if (MainMenu.i == 19)
        {
            Time.timeScale = 0.00001f;


            L19Instructions.SetActive(true);


            RenderSettings.skybox = s19;
            level19.SetActive(true);
            targetTime = 165;
            {
                car1.transform.position = new Vector3(218.63f, 54.21f, 1375.11f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -262.439f;
                car1.transform.rotation = Quaternion.Euler(rot);
            }

            {
                car2.transform.position = new Vector3(218.63f, 54.21f, 1375.11f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -262.439f;
                car2.transform.rotation = Quaternion.Euler(rot);
            }


            {
                car3.transform.position = new Vector3(218.63f, 54.21f, 1375.11f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -262.439f;
                car3.transform.rotation = Quaternion.Euler(rot);
            }
        }

        // Here the instruction panel is enabled before timeScale is lowered; both happen in the
        // same Start call, so the order has no visible effect.
        if (MainMenu.i == 20)
        {
            
            L20Instructions.SetActive(true);
            Time.timeScale = 0.00001f;
            TowCar1.SetActive(true);
            TowCar2.SetActive(true);
            TowCar3.SetActive(true);
            Level2pkg1.SetActive(true);
            Level2pkg2.SetActive(true);
            Level2pkg3.SetActive(true);

            RenderSettings.skybox = s20;
            level20.SetActive(true);
            targetTime = 165;
            {
                car1.transform.position = new Vector3(657.1f, 54.17f, 1284.39f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -275.501f;
                car1.transform.rotation = Quaternion.Euler(rot);
            }

            {
                car2.transform.position = new Vector3(657.1f, 54.17f, 1284.39f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -275.501f;
                car2.transform.rotation = Quaternion.Euler(rot);
            }


            {
                car3.transform.position = new Vector3(657.1f, 54.17f, 1284.39f);
                Vector3 rot = transform.rotation.eulerAngles;
                rot.y = -275.501f;
                car3.transform.rotation = Quaternion.Euler(rot);
            }
        }

        // targetTime is passed by value, so the coroutine counts down its own copy and targetTime
        // keeps the full limit. The countdown is started only here, once per scene load.
        StartCoroutine(LevelTimeDisplay(targetTime));
    }


    void Update()
    {

        // Completecheck is set from outside this class. It is cleared in the same frame, so this
        // block runs once per completion, while levelCompleted stays true and keeps the save below
        // running every frame after that.
        if (Completecheck == true)
        {

            // All three cameras are turned off, whichever one was active.
            Camera1.SetActive(false);
            Camera2.SetActive(false);
            Camera3.SetActive(false);
            print("complete");
            // The coroutine is started by its name string, so renaming ShowComplete without
            // updating this string would break it at runtime rather than at compile time.
            StartCoroutine("ShowComplete");
            Sound.SetActive(false);
            soundjgr.SetActive(true);
            Fail.SetActive(false);
            levelCompleted = true;
            Completecheck = false;
            PauseBtn.SetActive(false);
            control.SetActive(false);

        }

        // TimeOver and Failed are not cleared here, so this block runs every frame once either is
        // set and starts a new ShowFail each time. The adsShown flag inside ShowFail keeps the ads
        // to a single showing.
        if (TimeOver || Failed)
        {
            // This runs again on every frame that the fail state holds, so the cameras and sound
            // objects are set repeatedly, with the same result each time.
            Camera1.SetActive(false);
            Camera2.SetActive(false);
            Camera3.SetActive(false);
            print("fail");
            StartCoroutine("ShowFail");
            Sound.SetActive(false);
            soundjgr.SetActive(true);
        }


        // Each branch writes the value 10 under "S" followed by the level number; for example,
        // MainMenu.i of 7 writes key "S7". A MainMenu.i outside 1 to 20 writes nothing.
        if (levelCompleted)
        {
            if (MainMenu.i == 1)
            { PlayerPrefs.SetInt("S1", 10); }

            if (MainMenu.i == 2)
            { PlayerPrefs.SetInt("S2", 10); }

            if (MainMenu.i == 3)
            { PlayerPrefs.SetInt("S3", 10); }

            if (MainMenu.i == 4)
            { PlayerPrefs.SetInt("S4", 10); }

            if (MainMenu.i == 5)
            { PlayerPrefs.SetInt("S5", 10); }

            if (MainMenu.i == 6)
            { PlayerPrefs.SetInt("S6", 10); }

            if (MainMenu.i == 7)
            { PlayerPrefs.SetInt("S7", 10); }

            if (MainMenu.i == 8)
            { PlayerPrefs.SetInt("S8", 10); }

            if (MainMenu.i == 9)
            { PlayerPrefs.SetInt("S9", 10); }

            if (MainMenu.i == 10)
            { PlayerPrefs.SetInt("S10", 10); }

            if (MainMenu.i == 11)
            { PlayerPrefs.SetInt("S11", 10); }

            if (MainMenu.i == 12)
            { PlayerPrefs.SetInt("S12", 10); }

            if (MainMenu.i == 13)
            { PlayerPrefs.SetInt("S13", 10); }

            if (MainMenu.i == 14)
            { PlayerPrefs.SetInt("S14", 10); }

            if (MainMenu.i == 15)
            { PlayerPrefs.SetInt("S15", 10); }

            if (MainMenu.i == 16)
            { PlayerPrefs.SetInt("S16", 10); }

            if (MainMenu.i == 17)
            { PlayerPrefs.SetInt("S17", 10); }


            //18
            if (MainMenu.i == 18)
            { PlayerPrefs.SetInt("S18", 10); }




            //19
            if (MainMenu.i == 19)
            {

                PlayerPrefs.SetInt("S19", 10);
            }

            if (MainMenu.i == 20)
            { PlayerPrefs.SetInt("S20", 10); }
        }
    }

    #region buttons
    /// <summary>
    /// Only toggles cameraView between 0 and 1. Any other starting value becomes 0.
    /// </summary>
    public void camera()
    {
        if (cameraView == 0)
        {
            cameraView = 1;
        }
        else
        {
            cameraView = 0;
        }

    }
    /// <summary>
    /// Opens a fixed store page with Application.OpenURL; no scene state changes.
    /// </summary>
    public void More()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Game+Studio");
    }


    /// <summary>
    /// Complete sequence: it waits one scaled second (timeScale is 1 during play), shows the
    /// complete panel, then nearly freezes time. The adsShown flag shared with ShowFail ensures
    /// only one of complete or fail ever shows ads per scene load.
    /// </summary>
    IEnumerator ShowComplete()
    {

        // The wait is in scaled time. If timeScale is lowered before it ends, for example by
        // Paused, the panel appears far later.
        yield return new WaitForSeconds(1);

        complete.SetActive(true);
        Sound.SetActive(false);
        // 0.0001 is ten times the 0.00001 used in Start and Paused, but still a near-freeze: a
        // one-second scaled wait in the countdown now takes about 10,000 real seconds, which stops
        // the timer in practice without ending LevelTimeDisplay.
        Time.timeScale = 0.0001f;

        if (adsShown == false)
        {
            AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);

            // Admob banner ads.
            AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
            AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();

            adsShown = true;
        }
    }






    IEnumerator text()
    {
        yield return new WaitForSeconds(0f);
    }
    /// <summary>
    /// Update starts a new copy of this coroutine on every frame while TimeOver or Failed holds. At
    /// 60 frames per second, about 120 copies are pending before the first one finishes its
    /// two-second wait. Each copy sets the same panel and time state when it finishes, and adsShown
    /// lets only the first one show ads.
    /// </summary>
    IEnumerator ShowFail()
    {
        yield return new WaitForSeconds(2);
        Fail.SetActive(true);
        Sound.SetActive(false);
        // Update's fail block does not hide the controls, so they disappear only here, two scaled
        // seconds after the fail.
        control.SetActive(false);
        Time.timeScale = 0.0001f;

        if (adsShown == false)
        {
            // This makes the same AdsManager call with the same levelcomplete type as
            // ShowComplete.
            AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);

            // Admob banner ads.
            AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
            AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();

            adsShown = true;
        }
    }

    /// <summary>
    /// It waits zero seconds, so ShowComplete starts on the next frame rather than inside the
    /// caller's frame.
    /// </summary>
    IEnumerator TowComplete()
    {
        yield return new WaitForSeconds(0f);
        // The coroutine is again started by its name string, so it must match the ShowComplete
        // method name exactly.
        StartCoroutine("ShowComplete");
    }
    /// <summary>
    /// Reloads the current scene. The statics and timeScale are not reset here; the reloaded
    /// scene's Start resets them.
    /// </summary>
    public void Restart()
    {
        Sound.SetActive(true);

        // Admob banner ads.
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();

        // GetActiveScene().buildIndex reloads this very scene; the scene must be in the build
        // settings for its index to load.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public void Home()
    {

        // Restored here because timeScale is global and would otherwise stay near zero in the menu
        // scene after a pause, complete or fail.
        Time.timeScale = 1;

        // Admob banner ads.
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();

        // Loaded by name, so the string must match a scene name in the build settings exactly.
        SceneManager.LoadScene("Loading menu");
    }

    /// <summary>
    /// Opens a fixed store page with Application.OpenURL, like More.
    /// </summary>
    public void rateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.towing.game");
    }

    /// <summary>
    /// Dismisses the instruction panel and starts real play. Because every Okpanel and Ok object is
    /// set inactive whatever the level, a single handler serves all 20 levels.
    /// </summary>
    public void Ok()
    {
        MirrorT1.SetActive(true);
        MirrorT2.SetActive(true);

        MirrorT1A.SetActive(true);
        MirrorT2A.SetActive(true);
        print("Instruction Pannel Is removed");
        // Returning timeScale to 1 is what lets the countdown start from its first second, since
        // LevelTimeDisplay waits in scaled time.
        Time.timeScale = 1;
        Okpanel.SetActive(false);
        Okpanel11.SetActive(false);
        Okpanel2.SetActive(false);
        Okpanel3.SetActive(false);
        Okpanel4.SetActive(false);
        Okpanel5.SetActive(false);
        Okpanel6.SetActive(false);
        Okpanel7.SetActive(false);
        Okpanel8.SetActive(false);
        Okpanel9.SetActive(false);
        Okpanel10.SetActive(false);
        Okpanel11.SetActive(false);
        Okpanel12.SetActive(false);
        Okpanel13.SetActive(false);
        Okpanel14.SetActive(false);
        Okpanel15.SetActive(false);
        Okpanel16.SetActive(false);
        Okpanel17.SetActive(false);
        Okpanel18.SetActive(false);
        Okpanel19.SetActive(false);
        Okpanel20.SetActive(false);
        Okpanel.SetActive(false);
        Ok1.SetActive(false);
        Ok2.SetActive(false);
        Ok3.SetActive(false);
        Ok4.SetActive(false);
        Ok5.SetActive(false);
        Ok6.SetActive(false);
        Ok7.SetActive(false);
        Ok8.SetActive(false);
        Ok9.SetActive(false);
        Ok10.SetActive(false);
        Ok11.SetActive(false);
        Ok12.SetActive(false);
        Ok13.SetActive(false);
        Ok14.SetActive(false);
        Ok15.SetActive(false);
        Ok16.SetActive(false);
        Ok17.SetActive(false);
        Ok18.SetActive(false);
        Ok19.SetActive(false);
        Ok20.SetActive(false);
    }

    /// <summary>
    /// Moves on from a completed level. Setting timeScale to 1 first undoes the near-freeze set by
    /// ShowComplete.
    /// </summary>
    public void Next()
    {
        Time.timeScale = 1;

        // Admob banner ads.
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();

        // Set before LoadScene so the static value is already in place when the next scene's
        // scripts run.
        Nextcheck = true;

        // Loads the scene with build index 1, not a level-specific scene.
        SceneManager.LoadScene(1);
    }
    /// <summary>
    /// It hides gameplay cameras, controls and the pause button, shows the pause panel, and nearly
    /// freezes time. The pause ad is shown on every call, unlike the complete/fail ads, which are
    /// guarded by adsShown.
    /// </summary>
    public void Paused()
    {

        // This uses the Pause ad type, not the levelcomplete type used by ShowComplete and
        // ShowFail.
        AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.Pause);

        // Admob banner ads.
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();

        Camera1.SetActive(false);
        Camera2.SetActive(false);
        Camera3.SetActive(false);
        Camera1.SetActive(false);
        Pause.SetActive(true);
        complete.SetActive(false);
        Sound.SetActive(false);
        soundjgr.SetActive(true);
        Fail.SetActive(false);
        PauseBtn.SetActive(false);
        control.SetActive(false);

        // This scale stalls LevelTimeDisplay as well, so paused time does not count down; Resume
        // restores 1.
        Time.timeScale = 0.00001f;


    }
    /// <summary>
    /// Only the camera matching carSelectionnew.counter is re-enabled, as in Start.
    /// </summary>
    public void Resume()
    {

        // Admob banner ads.
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();

        // Each camera's active state is set from its own comparison, so a counter outside 1 to 3
        // leaves all three cameras off.
        Camera1.SetActive(carSelectionnew.counter == 1);
        Camera2.SetActive(carSelectionnew.counter == 2);
        Camera3.SetActive(carSelectionnew.counter == 3);


        Time.timeScale = 1;
        Pause.SetActive(false);
        Sound.SetActive(true);
        // This reverses the Sound and soundjgr swap made by Paused, ShowComplete and Update.
        soundjgr.SetActive(false);
        complete.SetActive(false);
        Fail.SetActive(false);
        PauseBtn.SetActive(true);
        control.SetActive(true);

    }

    #endregion

    /// <summary>
    /// Completion through this path runs ShowComplete but not Update's completion block. The panel,
    /// near-freeze and ads happen, but levelCompleted stays false, so no PlayerPrefs save runs and
    /// the cameras and controls are not hidden.
    /// </summary>
    public void Animationtow()
    {
        StartCoroutine("TowComplete");
    }

    /// <summary>
    /// Counts down once per scaled second and writes the remaining time to TimeDisplay in MM:SS
    /// form, then sets TimeOver. A time of 0 or below skips the loop and reaches TimeOver at once.
    /// </summary>
    public IEnumerator LevelTimeDisplay(int time)

    {
        // This holds the whole minutes of the starting value; for 175 that is 2.
        int minute = time / 60;
        while (time > 0)
        {
            // The minute is decremented whenever the remaining seconds, before the decrement, are a
            // whole minute. For example, 120 becomes 119 with minute 1, and 60 becomes 59 with 0.
            if (time % 60 == 0)
            {
                minute--;
            }
            // The display is written after the decrement and before the wait, so the first text
            // already shows one second gone. For 110, "01:49" appears at once, before any time
            // passes.
            time--;
            // time - (time / 60) * 60 is the remainder of time divided by 60. For 174 it gives 174
            // - 120 = 54, so with minute 2 the display reads "02:54".
            if (time >= 60)
            {
                if (time - (time / 60) * 60 > 9)
                {
                    // The leading "0" yields two minute digits only while minute is below 10,
                    // which holds for every targetTime set in Start (the largest is 175).
                    TimeDisplay.text = "0" + minute.ToString() + ":" + (time - (time / 60) * 60);
                }
                else
                {
                    TimeDisplay.text = "0" + minute.ToString() + ":" + "0" + (time - (time / 60) * 60);
                }
            }

            else if (time > 9)
            {
                // Below one minute, minute has already dropped to 0, so 45 remaining seconds read
                // "00:45".
                TimeDisplay.text = "0" + minute.ToString() + ":" + time;
            }

            else
            {
                // Single-digit seconds are padded with a zero: 9 becomes "00:09", and the final
                // pass, from 1 to 0, writes "00:00" one second before TimeOver is set.
                TimeDisplay.text = "0" + minute.ToString() + ":" + "0" + time;
            }

            // Scaled time: at a timeScale of 1 each step is one real second, while the near-zero
            // scales used for the instruction panel, pause and completion stall the countdown.
            yield return new WaitForSeconds(1);
        }

        TimeDisplay.text = "00:00";
        // Update reads this flag on the next frame and starts the fail flow.
        TimeOver = true;
    }
}
