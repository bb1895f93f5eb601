/*
 * Runs the main menu. Awake restores volumes and accelerometer settings from PlayerPrefs, falling
 * back to 50 and on when the stored play count is zero, then finds canvases, panels, controls and
 * buttons by name and wires their listeners. Opening a sub-menu plays the click, shows its canvas,
 * restarts its panel Animator on an open clip and hides the main menu canvas. Closing plays a
 * close clip and records the time with a flag, and Update waits 1 second (0.75 for the store)
 * before hiding that canvas, stopping its Animator and showing the main menu again. Slider and
 * toggle listeners save each change to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainMenuControl : MonoBehaviour
{
    //all canvas' to turn on/off
    GameObject MainMenuCanvas;
    GameObject SettingsCanvas;
    GameObject StoreCanvas;
    GameObject StatsCanvas;
    GameObject SocialCanvas;

    //all panels to animate
    GameObject MainMenuPanel;
    GameObject SettingsPanel;
    GameObject StorePanel;
    GameObject StatsMainPanel;
    GameObject SocialPanel;

    //all settings panel gameobjects
    Slider MusicSlider;
    Slider FxSlider;
    Toggle AccelerometerToggle;
    Slider AccelerometerSlider;
    GameObject AccelerometerSliderObject;

    //stats gameobjects
    Text GameStatsText;

    //main menu canvas buttons
    Button PlayButton;
    Button SettingsButton;
    Button StatsButton;
    Button StoreButton;
    Button SocialButton;

    //back buttons
    Button SettingsBackButton;
    Button StatsBackButton;
    Button SocialBackButton;
    Button StoreBackButton;

    //timers
    float SettingsTimer;
    /// <summary>
    /// Each flag is set by its Close method and cleared by Update once the delay has passed, and
    /// the paired float holds the Time.time of that close.
    /// </summary>
    bool SettingsOff;
    float SocialTimer;
    bool SocialOff;
    float StatsTimer;
    bool StatsOff;
    float StoreTimer;
    bool StoreOff;

    //audio variables:
    AudioSource BackgroundMusic;
    /// <summary>
    /// Taken from this object's AudioSources by position: index 0 is the music and index 1 the
    /// click.
    /// </summary>
    AudioSource ClickSound;

    //local stored userprefs:
    float musicvolume;
    /// <summary>
    /// Volumes and sensitivity are kept on a 0-100 scale, and audio volume divides by 100, e.g. 50
    /// becomes 0.5.
    /// </summary>
    float fxvolume;
    float accelerometervalue;
    bool accelerometeron;

    //amount of times game played
    int globalmenuplaycount;  

    //awake executes first when game starts
    void Awake()
    {
        //to prevent sleeping
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        //to get all stored values
        musicvolume = PlayerPrefs.GetFloat("musicvolume");
        // PlayerPrefs returns 0 for a key never saved, so a first run reads zeros here and a
        // missing accelerometeron key reads as off.
        fxvolume = PlayerPrefs.GetFloat("fxvolume");
        accelerometervalue = PlayerPrefs.GetFloat("accelerometervalue");
        accelerometeron = (PlayerPrefs.GetInt("accelerometeron") == 0) ? false : true;
        globalmenuplaycount = PlayerPrefs.GetInt("globalmenuplaycount");

        //for the first time user plays
        if(globalmenuplaycount == 0)
        {
            // Applied whenever the stored count is 0, replacing whatever was loaded above; this
            // class only ever sets the count to 1.
            musicvolume = 50f;
            fxvolume = 50f;
            accelerometervalue = 50f;
            accelerometeron = true;
            // Marks defaults as applied; it is saved at the end of Awake and on quit.
            globalmenuplaycount = 1;
        }
        
        //audio attachments
        AudioSource[] audios = GetComponents<AudioSource>();
        // Needs at least two AudioSources on this object in this order, or the indexing throws.
        BackgroundMusic = audios[0];
        ClickSound = audios[1];

        //attach all canvases
        MainMenuCanvas = GameObject.Find("MainMenuCanvas");
        // Found by name, so these objects must be active when Awake runs, because GameObject.Find
        // skips inactive ones.
        SettingsCanvas = GameObject.Find("SettingsCanvas");
        StoreCanvas = GameObject.Find("StoreCanvas");
        StatsCanvas = GameObject.Find("StatsCanvas");
        SocialCanvas = GameObject.Find("SocialCanvas");

        //attach all panels
        MainMenuPanel = GameObject.Find("MainMenuPanel");
        SettingsPanel = GameObject.Find("SettingsPanel");
        StorePanel = GameObject.Find("StorePanel");
        StatsMainPanel = GameObject.Find("StatsMainPanel");
        SocialPanel = GameObject.Find("SocialPanel");
        
        //attach all gameobjects on the settings panel
        MusicSlider = GameObject.Find("MusicSlider").GetComponent<Slider>();
        FxSlider = GameObject.Find("FXSlider").GetComponent<Slider>();
        AccelerometerSlider = GameObject.Find("AccelerometerSlider").GetComponent<Slider>();
        AccelerometerToggle = GameObject.Find("AccelerometerToggle").GetComponent<Toggle>();
        AccelerometerSliderObject = GameObject.Find("AccelerometerSlider");

        //attach the getstats gameobject on stats panel
        GameStatsText = GameObject.Find("GameStatsText").GetComponent<Text>();

        //attach all buttons on main menu
        PlayButton = GameObject.Find("PlayButton").GetComponent<Button>();
        SettingsButton = GameObject.Find("SettingsButton").GetComponent<Button>();
        StatsButton = GameObject.Find("StatsButton").GetComponent<Button>();
        StoreButton = GameObject.Find("StoreButton").GetComponent<Button>();
        SocialButton = GameObject.Find("SocialButton").GetComponent<Button>();

        //attach all button on back buttons
        SettingsBackButton = GameObject.Find("SettingsBackButton").GetComponent<Button>();
        StatsBackButton = GameObject.Find("StatsBackButton").GetComponent<Button>();
        SocialBackButton = GameObject.Find("SocialBackButton").GetComponent<Button>();
        StoreBackButton = GameObject.Find("StoreBackButton").GetComponent<Button>();


        //event transition listeners from main menu canvas to men canvas
        PlayButton.onClick.AddListener(() => PlayOn());
        // Each lambda forwards the click to a method; the open methods play the click sound, but
        // PlayOn does not.
        SettingsButton.onClick.AddListener(() => SettingsOn());
        StatsButton.onClick.AddListener(() => StatsOn());
        StoreButton.onClick.AddListener(() => StoreOn());
        SocialButton.onClick.AddListener(() => SocialOn());

        //event transition listeners from sub canvas to main canvas
        SettingsBackButton.onClick.AddListener(() => SettingsClose());
        // Close methods only start the animation and timer, and Update does the actual switch back
        // to the main menu later.
        StatsBackButton.onClick.AddListener(() => StatsClose());
        SocialBackButton.onClick.AddListener(() => SocialClose());
        StoreBackButton.onClick.AddListener(() => StoreClose());

        //event listerens for settings sliders
        if (accelerometeron)
        {
            // Set before the toggle listener is added, so this assignment fires no callback.
            AccelerometerToggle.isOn = true;
            AccelerometerSlider.interactable = true;
        }
        else
        {
            AccelerometerToggle.isOn = false;
            AccelerometerSlider.interactable = false;
        }
        // Both branches restore the slider to the last saved sensitivity and persist it, so
        // turning the toggle off keeps the value for when it comes back on; only interactable and
        // the flag differ.
        AccelerometerToggle.onValueChanged.AddListener((b) =>
        {
            if (AccelerometerToggle.isOn)
            {
                AccelerometerSlider.interactable = true;
                AccelerometerSlider.value = accelerometervalue;
                accelerometeron = true;
                PlayerPrefs.SetFloat("accelerometervalue", accelerometervalue);
                PlayerPrefs.SetInt("accelerometeron", accelerometeron ? 1 : 0);
            }
            else
            {
                AccelerometerSlider.interactable = false;
                AccelerometerSlider.value = accelerometervalue;
                accelerometeron = false;
                PlayerPrefs.SetFloat("accelerometervalue", accelerometervalue);
                PlayerPrefs.SetInt("accelerometeron", accelerometeron ? 1 : 0);
            }
        });

        // Reads the slider directly instead of the callback argument and writes every move to
        // PlayerPrefs straight away.
        AccelerometerSlider.onValueChanged.AddListener((b) =>
        {
            accelerometervalue = AccelerometerSlider.GetComponent<Slider>().value;
            PlayerPrefs.SetFloat("accelerometervalue", accelerometervalue);
        });

        MusicSlider.onValueChanged.AddListener((b) =>
        {
            musicvolume = MusicSlider.GetComponent<Slider>().value;
            // Changes the music volume live, e.g. slider 75 gives 0.75, while the FX value is only
            // applied on the next click through PlayClickSound.
            BackgroundMusic.volume = musicvolume / 100.0f;
            PlayerPrefs.SetFloat("musicvolume", musicvolume);
        });

        FxSlider.onValueChanged.AddListener((b) =>
        {
            fxvolume = FxSlider.GetComponent<Slider>().value;
            PlayerPrefs.SetFloat("fxvolume", fxvolume);
        });

        //recassign the sliders and toggle
        MusicSlider.value = musicvolume;
        FxSlider.value = fxvolume;
        AccelerometerSlider.value = accelerometervalue;
        AccelerometerToggle.isOn = accelerometeron;

        //reassign sliders again to update sliders accordingly
        PlayerPrefs.SetFloat("accelerometervalue", accelerometervalue);
        PlayerPrefs.SetInt("accelerometeron", accelerometeron ? 1 : 0);

        PlayerPrefs.SetFloat("accelerometervalue", accelerometervalue);
        PlayerPrefs.SetFloat("musicvolume", musicvolume);
        PlayerPrefs.SetFloat("fxvolume", fxvolume);
        PlayerPrefs.SetInt("globalmenuplaycount", globalmenuplaycount);
    }

    void Update()
    {
        //handle all the timer updates
        if(SettingsOff == true)
        {
            // Waits one second after the close so the close animation can play before its canvas
            // is hidden, e.g. closed at 4.2 s, it is hidden on the first frame after 5.2 s.
            if(Time.time > (SettingsTimer + 1))
            {
                // Disabling the Animator here is undone by SettingsOn, which re-enables it before
                // playing the open clip.
                SettingsPanel.GetComponent<Animator>().enabled = false;
                SettingsCanvas.GetComponent<Canvas>().enabled = false;
                SettingsOff = false;
                MainMenuCanvas.GetComponent<Canvas>().enabled = true;
            }
        }

        if (SocialOff == true)
        {
            if (Time.time > (SocialTimer + 1))
            {
                SocialPanel.GetComponent<Animator>().enabled = false;
                SocialCanvas.GetComponent<Canvas>().enabled = false;
                SocialOff = false;
                MainMenuCanvas.GetComponent<Canvas>().enabled = true;
            }
        }

        if (StatsOff == true)
        {
            if (Time.time > (StatsTimer + 1))
            {
                StatsMainPanel.GetComponent<Animator>().enabled = false;
                StatsCanvas.GetComponent<Canvas>().enabled = false;
                StatsOff = false;
                MainMenuCanvas.GetComponent<Canvas>().enabled = true;
            }
        }

        if (StoreOff == true)
        {
            // The store uses a shorter 0.75 s delay than the 1 s of the other panels.
            if (Time.time > (StoreTimer + .75f))
            {
                StorePanel.GetComponent<Animator>().enabled = false;
                StoreCanvas.GetComponent<Canvas>().enabled = false;
                StoreOff = false;
                MainMenuCanvas.GetComponent<Canvas>().enabled = true;
            }
        }
    }

    //all canvas transitions happen here

    //Play button pressed
    public void PlayOn()
    {
        // Loads the scene by this exact name, which must be in the build settings, and plays no
        // click sound first.
        SceneManager.LoadScene("level_selsct");
    }

    //turns on the settings canvas on main menu
    public void SettingsOn()
    {
        PlayClickSound();
        SettingsCanvas.GetComponent<Canvas>().enabled = true;
        SettingsPanel.GetComponent<Animator>().enabled = true;
        SettingsPanel.GetComponent<Animator>().Play("SettingsPanelOpen");
        MainMenuCanvas.GetComponent<Canvas>().enabled = false;

    }

    //Turns on stats canvas on main menu
    public void StatsOn()
    {
        PlayClickSound();
        StatsCanvas.GetComponent<Canvas>().enabled = true;
        StatsMainPanel.GetComponent<Animator>().enabled = true;
        StatsMainPanel.GetComponent<Animator>().Play("StatsPanelOpen");
        // Assigned first and then appended, so reopening rebuilds the text rather than stacking
        // lines.
        GameStatsText.text = "Total SCORE = \t";
        GameStatsText.text += "\nTotal LEVELS ATTEMPTED = \t";
        GameStatsText.text += "\nTotal LEVELS COMPLETED = \t";
        GameStatsText.text += "\nHighest STREAK = \t";
        GameStatsText.text += "\nTotal POINTS = \t";
        MainMenuCanvas.GetComponent<Canvas>().enabled = false;

    }

    //turns on in app store
    public void StoreOn()
    {
        PlayClickSound();
        StoreCanvas.GetComponent<Canvas>().enabled = true;
        StorePanel.GetComponent<Animator>().enabled = true;
        StorePanel.GetComponent<Animator>().Play("StorePanelOpen");
        MainMenuCanvas.GetComponent<Canvas>().enabled = false;
    }

    //turns on social platforms like facebook and twitter
    public void SocialOn()
    {
        PlayClickSound();
        SocialCanvas.GetComponent<Canvas>().enabled = true;
        SocialPanel.GetComponent<Animator>().enabled = true;
        SocialPanel.GetComponent<Animator>().Play("SocialPanelOpen");
        MainMenuCanvas.GetComponent<Canvas>().enabled = false;
    }

    //turns off settings panel
    public void SettingsClose()
    {
        PlayClickSound();
        SettingsPanel.GetComponent<Animator>().Play("SettingsPanelClose");
        // Update compares the current time against this value plus the delay.
        SettingsTimer = Time.time;
        SettingsOff = true; 
    }

    //turns off stats panel
    public void StatsClose()
    {
        PlayClickSound();
        StatsMainPanel.GetComponent<Animator>().Play("StatsPanelClose");
        StatsTimer = Time.time;
        StatsOff = true; 
    }

    //turns off store panel
    public void StoreClose()
    {
        PlayClickSound();
        StorePanel.GetComponent<Animator>().Play("StorePanelClose");
        StoreTimer = Time.time;
        StoreOff = true;
    }

    //turns off social panel
    public void SocialClose()
    {
        PlayClickSound();
        SocialPanel.GetComponent<Animator>().Play("SocialPanelClose");
        SocialTimer = Time.time;
        SocialOff = true;
    }

    //plays click sound
    public void PlayClickSound()
    {
        // The volume is set from fxvolume on every play so the latest FX slider value applies,
        // e.g. 30 gives 0.3.
        ClickSound.volume = fxvolume / 100.0f;
        ClickSound.Play();
    }

    /// <summary>
    /// Saves the settings and the play count again as the application quits.
    /// </summary>
    void OnApplicationQuit()
    {
        // The listeners have already saved each change as it happened, so this write repeats
        // current values.
        PlayerPrefs.SetFloat("accelerometervalue", accelerometervalue);
        PlayerPrefs.SetInt("accelerometeron", accelerometeron ? 1 : 0);
        PlayerPrefs.SetInt("globalmenuplaycount", globalmenuplaycount);

        PlayerPrefs.SetFloat("accelerometervalue", accelerometervalue);
        PlayerPrefs.SetFloat("musicvolume", musicvolume);
        PlayerPrefs.SetFloat("fxvolume", fxvolume);
        PlayerPrefs.SetInt("globalmenuplaycount", globalmenuplaycount);


    }
}
