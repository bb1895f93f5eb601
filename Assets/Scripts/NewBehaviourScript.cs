/*
 * Drives a vehicle's engine, gearbox and motion each frame from touch and keyboard input and from
 * state read on other components. Start picks the rpm band edges (G1U to G4) by scene name and
 * resets everything to neutral. Update raises or lowers rpm_speed, grades each launch or gear
 * shift by the band rpm_speed is in, adjusts speed and limit, saves perfect shifts to PlayerPrefs,
 * and moves the object along its local x axis while local_paused is true. OnGUI turns rpm_speed
 * and PerfectShiftRpmNeedleCheck, both set in Update, into a rotated needle drawing, and pauses or
 * resumes the audio from touchclick.PauseCheck. ShiftSound, StopAnimGear and
 * GearButtonAnimcontroller are public statics written here.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[Serializable]
public class NewBehaviourScript : MonoBehaviour
{
    ///////////////
    public int Gear0UpLimit;
    public int Gear0DownLimit;

    public int Gear1UpLimit;
    public int Gear1DownLimit;

    public int Gear2UpLimit;
    public int Gear2DownLimit;

    public int Gear3UpLimit;
    public int Gear3DownLimit;


    //;;;;;;;;
    public string NameOfTheLevel;
    
    public int SpeedFactor; //depericated
    public bool GreaterLevelCheck;// depericated
    /// <summary>
    /// Set on every OnGUI pass: true while the F key is held or while PerfectShiftRpmNeedleCheck is
    /// true.
    /// </summary>
    public bool RpmToAnimateCheck;



    public int UpGradedSpeed;
    /// <summary>
    /// Counts perfect launches and shifts, meaning those whose rpm_speed falls in [G3U, G3D). Each
    /// increment is written straight to the PlayerPrefs key "PerfectShiftCount", which Start sets
    /// to 0 at scene load.
    /// </summary>
    public int PerfectShiftCount;
    /// <summary>
    /// True only while rpm_speed is in the perfect band [G3U, G3D). It is recomputed at the end of
    /// every Update, so OnGUI sees the value for the frame's final rpm.
    /// </summary>
    public bool PerfectShiftRpmNeedleCheck;
    public GameObject PauseText;




    public AudioSource SoundTrack;
    public AudioSource EngineSound;


    /// <summary>
    /// Start sets it true and the launch block in Update clears it, so the automatic first-gear
    /// engage happens once per scene.
    /// </summary>
    public bool FirstGearCheck; // to auto clutch at first gear!
    public UnityEngine.UI.Button GearButton;
    public int local_vallue;
    /// <summary>
    /// Cleared at the top of every Update and set true only in a frame where a shift is taken, so
    /// readers see a one-frame pulse.
    /// </summary>
    [System.NonSerialized]
    public static bool ShiftSound;

    /// <summary>
    /// The accelerate block sets these, GearButtonAnimcontroller in second gear and StopAnimGear in
    /// fourth; only Start sets them back to false.
    /// </summary>
    [System.NonSerialized]

    public static bool StopAnimGear, GearButtonAnimcontroller;



    //Rpm needle
    public float XcordRpmNeedle,YcordRpmNeedle;

    /// <summary>
    /// gearbox holds the gear in hundredths: 0 is neutral and 0.01 to 0.04 are gears one to four.
    /// Each shift adds 0.01, and a shift is taken only while gearbox differs from lastgear, which
    /// Start sets to 0.04.
    /// </summary>
    public int abc; public float gearbox; public int c; public float lastgear;

    /// <summary>
    /// Per-frame copies of other components' state, overwritten at the top of every Update. The
    /// launch block can then force local_check_click and local_shift_check true for the rest of
    /// that frame.
    /// </summary>
    public bool local_check_click, local_shift_check, engine_check, local_paused;
    

    //texture
    public Texture2D speedOMeterDial, speedOMeterPointer;
    public Texture2D rmp_meter,rmp_meter_needle;
    public Texture2D gui_checker;


    //code
    public UnityEngine.UI.Image[] gears;
    public bool check_move;
    /// <summary>
    /// Every frame, Update reads touchclick from mera_touch, enigneblow from mera_engine,
    /// Game_starter_script from mera_paused and mainscript from SlowTheRickshawAfterRaceIsOver1. A
    /// missing component makes those reads throw.
    /// </summary>
    public GameObject mera_touch, mera_engine,mera_paused, SlowTheRickshawAfterRaceIsOver1;
    public TextMesh text;
    /// <summary>
    /// Each of the four shift objects needs a Text component, and the panel needs an Animation with
    /// "popdown" and "popup" clips. Each graded shift writes its label into one Text and blanks the
    /// other three.
    /// </summary>
    public GameObject GoodBadShiftPanel,PoorShift,GoodShift,PerfectShift,BurnoutShift;


    /// <summary>
    /// speed feeds both the wheel angle in OnGUI and the distance moved per frame. limit caps the
    /// fast speed climb and rises by 0.1 per perfect gear shift. rpm_speed drives the needle and
    /// the shift grade, and drops to 0 after each shift.
    /// </summary>
    public float i, x,y,z,speed,limit,fielding, rpm_speedFactor,rpm_speed;//whell speed...rpm


    //cam
    public Camera cam1, cam2, cam3;




    //raod
    public bool FirstGearSpeedCheck;
    /// <summary>
    /// Copied each frame from mainscript.GameFinish; when it is true, Update forces engine_check
    /// off so the vehicle only slows.
    /// </summary>
    public bool SlowTheRickshawAfterRaceIsOver;

    /// <summary>
    /// Created at 50x50 with a 16-bit depth buffer on the first Update if left unassigned.
    /// </summary>
    public RenderTexture rt;




    //GearBox
    public float G1U;

    /// <summary>
    /// Band edges on rpm_speed used to grade launches and shifts: [G1U, G1D) is poor, [G2U, G2D)
    /// good, [G3U, G3D) perfect, and G4 or above burnout. Neighbouring bands share edges, so any
    /// non-negative rpm_speed falls in exactly one band, while a value just below 0 falls in none.
    /// </summary>
    public float G1D;
    public float G2U;
    public float G2D;
    public float G3U;
    public float G3D;
    public float G4;


    /// <summary>
    /// Chooses the band edges from the scene name, zeroes the stored perfect-shift count, and
    /// resets gearbox, rpm, speed, cameras and gear images to a neutral start.
    /// </summary>
    void Start()
    {

        NameOfTheLevel = Application.loadedLevelName;   
        // Scenes "7Level" to "20Level" all get a perfect band of 0.5 to 0.6; any other scene gets
        // poor up to 0.2 and a wider perfect band of 0.5 to 0.8. For example, rpm_speed 0.65
        // grades as burnout in "12Level" but as perfect in any unlisted scene.
        if (NameOfTheLevel == "7Level")
        {
            G1U = 0;
            G1D = 0.3f;
            G2U = 0.3f;
            G2D = 0.5f;
            G3U = 0.5f;
            G3D = 0.6f;
            G4 = 0.6f;
            Debug.Log("This is working");

        }
        else if (NameOfTheLevel == "8Level")
        {
            G1U = 0;
            G1D = 0.3f;

            G2U = 0.3f;
            G2D = 0.5f;

            G3U = 0.5f;
            G3D = 0.6f;

            G4 = 0.6f;
        }
        else if (NameOfTheLevel == "9Level")
        {
            G1U = 0;
            G1D = 0.3f;

            G2U = 0.3f;
            G2D = 0.5f;

            G3U = 0.5f;
            G3D = 0.6f;

            G4 = 0.6f;
        }
        else if (NameOfTheLevel == "10Level")
        {
            G1U = 0;
            G1D = 0.3f;

            G2U = 0.3f;
            G2D = 0.5f;

            G3U = 0.5f;
            G3D = 0.6f;

            G4 = 0.6f;
        }
        else if (NameOfTheLevel == "11Level")
        {
            G1U = 0;
            G1D = 0.3f;

            G2U = 0.3f;
            G2D = 0.5f;

            G3U = 0.5f;
            G3D = 0.6f;

            G4 = 0.6f;
        }
        else if (NameOfTheLevel == "12Level")
        {
            G1U = 0;
            G1D = 0.3f;

            G2U = 0.3f;
            G2D = 0.5f;

            G3U = 0.5f;
            G3D = 0.6f;

            G4 = 0.6f;
        }
        else if (NameOfTheLevel == "13Level")
        {
            G1U = 0;
            G1D = 0.3f;

            G2U = 0.3f;
            G2D = 0.5f;

            G3U = 0.5f;
            G3D = 0.6f;

            G4 = 0.6f;
        }
        else if (NameOfTheLevel == "14Level")
        {
            G1U = 0;
            G1D = 0.3f;

            G2U = 0.3f;
            G2D = 0.5f;

            G3U = 0.5f;
            G3D = 0.6f;

            G4 = 0.6f;
        }
        else if (NameOfTheLevel == "15Level")
        {
            G1U = 0;
            G1D = 0.3f;

            G2U = 0.3f;
            G2D = 0.5f;

            G3U = 0.5f;
            G3D = 0.6f;

            G4 = 0.6f;
        }
        else if (NameOfTheLevel == "16Level")
        {
            G1U = 0;
            G1D = 0.3f;

            G2U = 0.3f;
            G2D = 0.5f;

            G3U = 0.5f;
            G3D = 0.6f;

            G4 = 0.6f;
        }
        else if (NameOfTheLevel == "17Level")
        {
            G1U = 0;
            G1D = 0.3f;

            G2U = 0.3f;
            G2D = 0.5f;

            G3U = 0.5f;
            G3D = 0.6f;

            G4 = 0.6f;
        }
        else if (NameOfTheLevel == "18Level")
        {
            G1U = 0;
            G1D = 0.3f;

            G2U = 0.3f;
            G2D = 0.5f;

            G3U = 0.5f;
            G3D = 0.6f;

            G4 = 0.6f;
        }
        else if (NameOfTheLevel == "19Level")
        {
            G1U = 0;
            G1D = 0.3f;

            G2U = 0.3f;
            G2D = 0.5f;

            G3U = 0.5f;
            G3D = 0.6f;

            G4 = 0.6f;
        }
        else if (NameOfTheLevel == "20Level")
        {
            G1U = 0;
            G1D = 0.3f;

            G2U = 0.3f;
            G2D = 0.5f;


            G3U = 0.5f;
            G3D = 0.6f;

            G4 = 0.6f;
        }

        else
        {
            G1U = 0;
            G1D = 0.2f;

            G2U = 0.2f;
            G2D = 0.5f;

            G3U = 0.5f;
            G3D = 0.8f;

            G4 = 0.8f;

            Debug.Log("This is not working");

        }
        // Starting at 0 makes the stored count, which PlugTextScripts reads, cover only perfect
        // shifts made since this scene loaded.
        PlayerPrefs.SetInt("PerfectShiftCount", 0);

        local_shift_check = false;

        FirstGearCheck = true;
        XcordRpmNeedle = 96;
        YcordRpmNeedle = 87;
        ShiftSound = false;
        StopAnimGear = false;
        GearButtonAnimcontroller = false;
        check_move = false;
       
        // The gear button stays non-interactive until Update sees local_paused true.
        GearButton.interactable = false;

        gearbox = 0;
        c = 1;
        lastgear = 0.04f;
        i = 0;
        x = 0;
        y = 0;
        z = 0;
        speed = 0;
        limit = 0;
        fielding = 179;

        FirstGearSpeedCheck=false;
        SlowTheRickshawAfterRaceIsOver = false;


        //cam mechanics
        cam2.enabled = false;
        cam1.enabled = true;
        cam3.enabled = false;

        gears[0].enabled = true;
        gears[1].enabled = false;
        gears[2].enabled = false;
        gears[3].enabled = false;
        gears[4].enabled = false;

        engine_check = true;



        // PlayerPrefs.GetInt returns 0 for a missing key, so an unset or zero upgrade value
        // becomes 1.
        UpGradedSpeed = PlayerPrefs.GetInt("UpGradedEngineSpeed");
        if (UpGradedSpeed == 0)
            UpGradedSpeed = 1;

        Debug.Log("UpGradedSpeed----- " + UpGradedSpeed);

    }
    /// <summary>
    /// Runs in a fixed order: pull outside state, decide whether the engine is on, do the one-time
    /// launch into first gear, accelerate or coast, take any requested shift, move the object, then
    /// recompute the needle flag from the final rpm_speed. Reordering these steps changes which rpm
    /// value a shift is graded on.
    /// </summary>
    void Update()////////////////////////////////////////////////////////////////                          UPDATE!!!!                         ///////////////////////////////////////////////////////////////////////////
    {

        
        Debug.Log("rpm_speed" + rpm_speed);
        ShiftSound = false;
        local_check_click = mera_touch.GetComponent<touchclick>().check_click;
        // perfect_shift.shift_check is a one-shot request; the shift block clears it after use.
        local_shift_check = perfect_shift.shift_check;
        local_paused = mera_paused.GetComponent<Game_starter_script>().paused;
        engine_check = mera_engine.GetComponent<enigneblow>().local_engine_check;



        SlowTheRickshawAfterRaceIsOver = SlowTheRickshawAfterRaceIsOver1.GetComponent<mainscript>().GameFinish;


        // The race ending overrides enigneblow for this frame and sends Update down the engine-off
        // branch.
        if (SlowTheRickshawAfterRaceIsOver == true)
        {
            engine_check = false;//if race is over the rickshaw can only decelerate....
        }

        if (engine_check == true)
        {
            // While the touch is held before PushAt0Gear, the engine revs in neutral: gearbox is
            // forced back to 0 and speed is overwritten by the band rpm_speed is in. With the
            // extra 0.02 added below for neutral, rpm climbs about 0.035 per frame, so from 0 it
            // passes 0.3 after about nine frames.
            if ((local_check_click == true) && (Game_starter_script.PushAt0Gear!=true))//accelration factor.
            {

                rpm_speed = rpm_speed + 0.015f;

                // A negative rpm_speed matches no band and leaves speed unchanged.
                if (rpm_speed >= G1U && rpm_speed < G1D)
                {
                    speed = 0.02f;

                    gearbox = 0;
                }
                if (rpm_speed >= G2U && rpm_speed < G2D)
                {
                    speed = 0.06f;
                    gearbox = 0;
                }

                if (rpm_speed >= G3U && rpm_speed < G3D)
                {
                    speed = 0.07f;
                    gearbox = 0;
                }

                if (rpm_speed >= G4)
                {
                    speed = 0.02f;
                    gearbox = 0;
                }
            }
            else
                if (gearbox == 0)//decelration factor
            {
                if (rpm_speed > 0)
                    rpm_speed = rpm_speed - 0.02f;
            }

            // Runs once, when the start signal PushAt0Gear arrives. It engages first gear, grades
            // the launch on the rpm_speed built up in neutral, then zeroes rpm. Unlike a gear
            // shift, a perfect launch only adds to the count and changes neither speed nor limit.
            if (Game_starter_script.PushAt0Gear == true && FirstGearCheck == true)
            {

                gearbox = 0.01f;
                FirstGearCheck = false;
                Debug.Log("First gear mechanics");

                
                
                // If the accelerator was never pressed, touch and shift are forced true for the
                // rest of this frame, so the accelerate and shift blocks below also run now.
                if (touchclick.FIRSTGEARCHECK != true)//this check is placed in touchclick script..
                {
                    Debug.Log(" not pressed the accelerator");
                    gearbox = 0.01f;

                    touchclick.FIRSTGEARCHECK = true;

                    local_shift_check = true;
                    local_check_click = true;
                }
                

                if (rpm_speed >= G1U && rpm_speed < G1D)
                {
                    PoorShift.GetComponent<Text>().text = "Poor Shift";
                    GoodShift.GetComponent<Text>().text = "";
                    PerfectShift.GetComponent<Text>().text = "";
                    BurnoutShift.GetComponent<Text>().text = "";
                    // Animation.Play with the default mode stops other clips on the same layer, so
                    // each pair of calls leaves the panel playing "popup".
                    GoodBadShiftPanel.GetComponent<Animation>().Play("popdown");
                    GoodBadShiftPanel.GetComponent<Animation>().Play("popup");

                    GoodBadShiftPanel.GetComponent<Animation>().Play("popdown");
                    GoodBadShiftPanel.GetComponent<Animation>().Play("popup");
                    speed = speed - 0.00079f;

                }
                if (rpm_speed >= G2U && rpm_speed < G2D)
                {
                    PoorShift.GetComponent<Text>().text = "";
                    GoodShift.GetComponent<Text>().text = "Good Shift";
                    PerfectShift.GetComponent<Text>().text = "";
                    BurnoutShift.GetComponent<Text>().text = "";

                    GoodBadShiftPanel.GetComponent<Animation>().Play("popdown");
                    GoodBadShiftPanel.GetComponent<Animation>().Play("popup");

                    GoodBadShiftPanel.GetComponent<Animation>().Play("popdown");
                    GoodBadShiftPanel.GetComponent<Animation>().Play("popup");
                    speed = speed - 0.00089f;

                }

                if (rpm_speed >= G3U && rpm_speed < G3D)
                {
                    PoorShift.GetComponent<Text>().text = "";
                    GoodShift.GetComponent<Text>().text = "";
                    PerfectShift.GetComponent<Text>().text = "Perfect Shift";
                    BurnoutShift.GetComponent<Text>().text = "";

                    GoodBadShiftPanel.GetComponent<Animation>().Play("popdown");
                    GoodBadShiftPanel.GetComponent<Animation>().Play("popup");

                    GoodBadShiftPanel.GetComponent<Animation>().Play("popdown");
                    GoodBadShiftPanel.GetComponent<Animation>().Play("popup");
                    PerfectShiftCount = PerfectShiftCount + 1;
                    PlayerPrefs.SetInt("PerfectShiftCount", PerfectShiftCount);

                }
                if (rpm_speed >= G4)
                {
                    PoorShift.GetComponent<Text>().text = "";
                    GoodShift.GetComponent<Text>().text = "";
                    PerfectShift.GetComponent<Text>().text = "";
                    BurnoutShift.GetComponent<Text>().text = "Burnout Shift";

                    GoodBadShiftPanel.GetComponent<Animation>().Play("popdown");
                    GoodBadShiftPanel.GetComponent<Animation>().Play("popup");

                    GoodBadShiftPanel.GetComponent<Animation>().Play("popdown");
                    GoodBadShiftPanel.GetComponent<Animation>().Play("popup");
                    speed = speed - 0.00099f;

                }
                rpm_speed = 0;
            }


            // With the accelerator held (up arrow or touch), each higher gear adds less rpm per
            // frame: 0.01, 0.005, 0.003, then 0.001. In scenes 7Level to 20Level, reaching the
            // perfect band at 0.5 from 0 takes 50 frames in first, 100 in second, about 167 in
            // third and 500 in fourth.
            if (Input.GetKey("up") || (local_check_click == true))
            {
                // rpm_speed only rises while it is below 1; the speed steps in the next block
                // still run above that.
                if (rpm_speed < 1)
                {
                    if (gearbox == 0.01f)
                    {
                        rpm_speed = rpm_speed + 0.01f;
                        gears[1].enabled = true;
                        gears[0].enabled = false;
                        gears[2].enabled = false;
                        gears[3].enabled = false;
                        gears[4].enabled = false;
                    }
                    if (gearbox == 0.02f)
                    {
                        rpm_speed = rpm_speed + 0.005f;
                        GearButtonAnimcontroller = true;
                        gears[2].enabled = true;
                        gears[1].enabled = false;
                        gears[0].enabled = false;
                        gears[3].enabled = false;
                        gears[4].enabled = false;
                    }
                    if (gearbox == 0.03f)
                    {
                        rpm_speed = rpm_speed + 0.003f;
                        gears[3].enabled = true;
                        gears[1].enabled = false;
                        gears[2].enabled = false;
                        gears[0].enabled = false;
                        gears[4].enabled = false;
                    }
                    if (gearbox == 0.04f)
                    {
                        rpm_speed = rpm_speed + 0.001f;
                        gears[4].enabled = true;
                        gears[1].enabled = false;
                        gears[2].enabled = false;
                        gears[3].enabled = false;
                        gears[0].enabled = false;
                        StopAnimGear = true;
                    }
                    // In any gear, speed creeps up by 0.00013 per frame while it is below 1.
                    if (gearbox != 0)
                        if (speed < 1)
                            speed = speed + 0.00013f;
                    if (gearbox == 0)
                        rpm_speed = rpm_speed + 0.02f;
                }
                {
                    // The faster 0.0013 climb applies only below limit, which starts at 0 and
                    // grows by 0.1 per perfect shift; after two perfect shifts, speed can climb
                    // quickly to 0.2. Fourth gear adds another 0.00033 per frame up to 0.8.
                    if (speed < limit)
                        speed = speed + 0.0013f;
                    if (gearbox == 0.04f && speed< 0.8f)
                        speed = speed + 0.00033f;
                }
            }
            else
            {
                // Coasting to a speed of exactly 0 drops back to neutral and clears the limit
                // earned by perfect shifts.
                if (speed == 0)
                {
                    limit = 0;
                    gearbox = 0;
                }

                if (rpm_speed > 0)
                    rpm_speed = rpm_speed - 0.02f;



                // Coasting in gear loses 0.0001 speed per frame.
                if (speed > 0)
                    speed = speed - 0.0001f;


            }
            rpm_speedFactor = 0;
        }
        else
        {
            // With the engine off, from enigneblow or the race ending, rpm falls by 0.02 and speed
            // by 0.01 per frame. Speed 0.5 reaches 0 in about 50 frames and is then held at 0.
            if (rpm_speed > 0)
            {
                rpm_speed = rpm_speed - 0.02f;
                Debug.Log("rpm_speed" + rpm_speed);
            }


            if (speed > 0)
                speed = speed - 0.01f;
            else
                speed = 0;
        }

        // A shift comes from the A key or a perfect_shift request, and it is taken even with the
        // engine off. It is graded on rpm_speed before the reset: poor and burnout cost a little
        // speed, good adds 0.0089, and perfect raises limit by 0.1 and counts. The gear then steps
        // up by 0.01 and rpm restarts from 0.
        if (Input.GetKeyDown("a") || (local_shift_check == true))
        {

            if (gearbox != lastgear)
            {
          
                ShiftSound = true;

                if (rpm_speed >= G1U && rpm_speed < G1D)
                {
                    PoorShift.GetComponent<Text>().text = "Poor Shift";
                    GoodShift.GetComponent<Text>().text = "";
                    PerfectShift.GetComponent<Text>().text = "";
                    BurnoutShift.GetComponent<Text>().text = "";
                    PerfectShiftRpmNeedleCheck = false;

                    GoodBadShiftPanel.GetComponent<Animation>().Play("popdown");
                    GoodBadShiftPanel.GetComponent<Animation>().Play("popup");

                    GoodBadShiftPanel.GetComponent<Animation>().Play("popdown");
                    GoodBadShiftPanel.GetComponent<Animation>().Play("popup");
                    speed = speed - 0.00072f;

                }
                if (rpm_speed >= G2U && rpm_speed < G2D)
                {
                    PoorShift.GetComponent<Text>().text = "";
                    GoodShift.GetComponent<Text>().text = "Good Shift";
                    PerfectShift.GetComponent<Text>().text = "";
                    BurnoutShift.GetComponent<Text>().text = "";
                    PerfectShiftRpmNeedleCheck = false;

                    GoodBadShiftPanel.GetComponent<Animation>().Play("popdown");
                    GoodBadShiftPanel.GetComponent<Animation>().Play("popup");

                    GoodBadShiftPanel.GetComponent<Animation>().Play("popdown");
                    GoodBadShiftPanel.GetComponent<Animation>().Play("popup");
                    speed = speed + 0.0089f;

                }
                if (rpm_speed >= G3U && rpm_speed < G3D)
                {
                    PoorShift.GetComponent<Text>().text = "";
                    GoodShift.GetComponent<Text>().text = "";
                    PerfectShift.GetComponent<Text>().text = "Perfect Shift";
                    BurnoutShift.GetComponent<Text>().text = "";
                    PerfectShiftRpmNeedleCheck = true;

                    GoodBadShiftPanel.GetComponent<Animation>().Play("popdown");
                    GoodBadShiftPanel.GetComponent<Animation>().Play("popup");

                    GoodBadShiftPanel.GetComponent<Animation>().Play("popdown");
                    GoodBadShiftPanel.GetComponent<Animation>().Play("popup");


                    limit = limit + 0.1f;

                    PerfectShiftCount = PerfectShiftCount + 1;
                    PlayerPrefs.SetInt("PerfectShiftCount", PerfectShiftCount);
                }
                if (rpm_speed >= G4)
                {
                    PoorShift.GetComponent<Text>().text = "";
                    GoodShift.GetComponent<Text>().text = "";
                    PerfectShift.GetComponent<Text>().text = "";
                    BurnoutShift.GetComponent<Text>().text = "Burnout Shift";
                    PerfectShiftRpmNeedleCheck = false;

                    GoodBadShiftPanel.GetComponent<Animation>().Play("popdown");
                    GoodBadShiftPanel.GetComponent<Animation>().Play("popup");

                    GoodBadShiftPanel.GetComponent<Animation>().Play("popdown");
                    GoodBadShiftPanel.GetComponent<Animation>().Play("popup");
                    speed = speed - 0.00099f;
                    
                }
                gearbox = gearbox + 0.01f;
                rpm_speed = 0;
            }
            // The request is cleared whether or not a shift was taken, including when the vehicle
            // is already in fourth.
            perfect_shift.shift_check = false;


        }

        // Motion happens only while Game_starter_script reports paused true, which also enables
        // the gear button. The step is 340 × speed × deltaTime along local x, so speed 0.5 moves
        // 170 units per second; negative speed produces no movement.
        if (local_paused == true)
        {
            GearButton.interactable = true;
            speed = speed + 0.00002f;
            if (100 * Time.deltaTime * 2 * speed >= 0)
                transform.Translate(100 * Time.deltaTime * 2 * speed * 1.7f, 0, 0);
        }


        if (rt == null)
            rt = new RenderTexture(50, 50, 16, RenderTextureFormat.ARGB32);
        rt.Create();

        // Recomputed from the frame's final rpm_speed. A value just below 0 matches no band and
        // keeps the flag set earlier in the frame.
        if (rpm_speed >= G1U && rpm_speed < G1D)
        {
            PerfectShiftRpmNeedleCheck = false;

        }
        if (rpm_speed >= G2U && rpm_speed < G2D)
        {
            PerfectShiftRpmNeedleCheck = false;

        }

        if (rpm_speed >= G3U && rpm_speed < G3D)
        {
            PerfectShiftRpmNeedleCheck = true;

        }
        if (rpm_speed >= G4)
        {
            PerfectShiftRpmNeedleCheck = false;

        }

    }///////////////////////////////////////////////////////UPDATE ENDED !!!!!!!!!!!!!!!!!!!!        ////////////////////////////////////////////



    /// <summary>
    /// Both wall tags turn the object to a yaw of -90 degrees; the left wall also moves it to x =
    /// -26, keeping y and z.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "Wall_Return_Right")
        {
            var vect1 = transform.eulerAngles;
            vect1.y = -90;
            transform.eulerAngles = vect1;
        }

        if (col.gameObject.tag == "Wall_Return_Left")
        {
            var vect1 = transform.eulerAngles;
            vect1.y = -90;
            transform.eulerAngles = vect1;

            var vect2 = transform.position;
            vect2.x = -26;
            transform.position = vect2;
        }
  
    }



    /// <summary>
    /// Unity may call OnGUI several times per frame. touchclick.PauseCheck true means running:
    /// audio resumes, the pause text hides and the rpm needle is drawn. False pauses both audio
    /// sources and shows the pause text.
    /// </summary>
    void OnGUI()///////////////////////////////////OnGUI////////////////////////////////////////////////
    {

        if (touchclick.PauseCheck == true)
        {
            SoundTrack.UnPause();
            EngineSound.UnPause();
            PauseText.active = false;

            // The matrix is saved before the wheel rotation and restored after it, so the needle
            // rotation below starts from an unrotated GUI.
            Matrix4x4 tempMat = GUI.matrix;

            float angle_for_wheel;
            // Lerp clamps speed to 0..1, so the angle stays within 0..180 degrees and negative
            // speed is mirrored.
            if (speed >= 0)
                angle_for_wheel = Mathf.Lerp(0, 180, speed);
            else angle_for_wheel = Mathf.Lerp(0, 180, -speed);



            GUIUtility.RotateAroundPivot(angle_for_wheel, new Vector2(Screen.width - 115, Screen.height - 30));

            GUI.matrix = tempMat;


            //HERE CALCULATING THE RPM NEEDLE
            float angle_for_needle = 0;

            rpm_speedFactor = rpm_speed;


            if (rpm_speedFactor >= 0)
                angle_for_needle = Mathf.Lerp(-40, 50, -rpm_speedFactor);
            // Lerp clamps its factor to 0..1, giving -40 + 90 × rpm_speed degrees. So 0 gives -40,
            // 0.5 gives 5, and 1 or more gives 50; negative rpm stays at -40.
            angle_for_needle = Mathf.Lerp(-40, 50, rpm_speedFactor);


            // This rotation stays in GUI.matrix, so it turns the needle drawn below about a pivot
            // at (width/2.4, height/2).
            GUIUtility.RotateAroundPivot(angle_for_needle, new Vector2((Screen.width / 2.4f), (Screen.height / 2)));

            if (Input.GetKey("f") || PerfectShiftRpmNeedleCheck == true)
            {
                RpmToAnimateCheck = true;
            }
            else
            {
                RpmToAnimateCheck = false;
            }


            // The needle rect starts at 0.15 of the width and 0.52 of the height and is 0.03w by
            // 0.12h. On 1920×1080 that is x 288, y 561.6, size 57.6 by 129.6 pixels.
            GUI.DrawTexture(new Rect(Screen.width - 0.85f * Screen.width, Screen.height - 0.48f * Screen.height, Screen.width - 0.97f * Screen.width, Screen.height - 0.88f * Screen.height), rmp_meter_needle);

        }
        else
        {
            PauseText.active = true;
            SoundTrack.Pause();
            EngineSound.Pause();
        }
    }//////////////onGUI end///////////////
}
