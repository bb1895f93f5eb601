/*
 * Reskins the main menu at start-up from inspector values and from files in a Resources folder.
 * Start finds menu objects by name or tag and starts the background music on the first of two
 * AudioSources on a separate object. It then replaces texts only where a string is set, and
 * applies fonts, sizes, colors and sprites in turn. Every color goes through ToOpaqueColor, which
 * rebuilds it as a six-digit hex string and hands it to hexToColor, so alpha always ends up 255.
 * Update does nothing, so all of this runs once per scene load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public class ButtonIconsScript : MonoBehaviour
{
    //all gameobjects
    GameObject background;
    GameObject backgroundBorder;
    GameObject title;
    GameObject playButton;
    GameObject settingsButton;
    GameObject statsButton;
    GameObject socialButton;
    GameObject storeButton;
    GameObject musicVolume;
    GameObject fxVolume;
    GameObject accelerometerToggle;
    GameObject accelerometerToggleBG;
    GameObject checkMark;
    GameObject facebookButton;
    GameObject twitterButton;
    GameObject[] inStoreButtons;
    /// <summary>
    /// Filled in Start from tags, and every object found must carry an Image component.
    /// </summary>
    GameObject[] allBackgroundImages;
    GameObject[] allBackgroundBorderImages;
    GameObject[] allBackButtons;
    GameObject[] sliders;

    //all editable strings
    public string titleText;
    /// <summary>
    /// An empty value leaves the matching scene text as authored, and any other value replaces it
    /// in Start.
    /// </summary>
    public string playText;
    public string settingsText;
    public string statsText;
    public string socialText;
    public string storeText;
    public string musicText;
    public string fxText;
    public string accelerometerText;
    public string accelerometerSensitivityText;
    public string facebookText;
    public string twitterText;
    public string inStoreHeaderTitle;

    //fonts
    Font titleTextFont;
    /// <summary>
    /// Only positive sizes are applied, so 0 or below keeps the size set in the scene.
    /// </summary>
    public int titleTextFontSize;
    Font allTextFont;
    public int allTextFontSize;
    GameObject[] allTextItems;


    //all editable colors
    public Color titleTextColor;

    /// <summary>
    /// Alpha is discarded, so each of these colors is shown fully opaque and an unset field, which
    /// is all zeros, shows as black.
    /// </summary>
    public Color playButtonTextColor;
    public Color settingsButtonTextColor;
    public Color statsButtonTextColor;
    public Color socialButtonTextColor;
    public Color storeButtonTextColor;
    public Color musicVolumeTextColor;
    public Color fxVolumeTextColor;
    public Color accelerometerToggleTextColor;

    public Color facebookButtonTextColor;
    public Color twitterButtonTextColor;
    public Color inStoreHeaderBackground;
    public Color inStoreHeaderTitleColor;
    public Color inStoreScrollerBackground;
    public Color inStatsTextColor;

    //audio stuff
    AudioClip backgroundMusic;
    AudioClip clickSound;
    GameObject audioAttach;
    /// <summary>
    /// Public, but Start overwrites it with the AudioSources found on MainMenuScriptGameObject,
    /// where index 0 plays the music and index 1 holds the click.
    /// </summary>
    public AudioSource[] allAudios;
        
    // Use this for initialization
    void Start()
    {
        //Audio stuff
        audioAttach = GameObject.Find("MainMenuScriptGameObject");
        // GameObject.Find only returns active objects, so that object must exist and hold at least
        // two AudioSources, or the calls and indexing below throw.
        allAudios = audioAttach.GetComponents<AudioSource>();
        allAudios[0].clip = backgroundMusic;
        allAudios[0].loop = true;
        allAudios[0].Play();
        allAudios[1].clip = clickSound;

        // Loaded by name from a Resources folder, and Resources.Load gives null when no asset of
        // that name and type exists.
        backgroundMusic = Resources.Load<AudioClip>("bgmusic");
        clickSound = Resources.Load<AudioClip>("click");

        // Assigned again now that the clips are loaded: source 0 loops the music and source 1
        // keeps the click for later Play calls.
        allAudios[0].clip = backgroundMusic;
        allAudios[0].loop = true;
        allAudios[0].Play();
        allAudios[1].clip = clickSound;

        //finding all gameobjects in the scene
        background = GameObject.Find("BackgroundImage");
        backgroundBorder = GameObject.Find("BackgroundBorderImage");
        title = GameObject.Find("TitleText");
        playButton = GameObject.Find("PlayButton");
        settingsButton = GameObject.Find("SettingsButton");
        statsButton = GameObject.Find("StatsButton");
        socialButton = GameObject.Find("SocialButton");
        storeButton = GameObject.Find("StoreButton");
        musicVolume = GameObject.Find("MusicImage");
        fxVolume = GameObject.Find("FXImage");
        accelerometerToggle = GameObject.Find("AccelerometerImage");
        accelerometerToggleBG = GameObject.Find("ToggleBackground");
        checkMark = GameObject.Find("Checkmark");
        facebookButton = GameObject.Find("FacebookButton");
        twitterButton = GameObject.Find("TwitterButton");


        //all text function calls
        if (titleText != string.Empty)
        {
            // Each override is applied only when its string is non-empty, so blank inspector
            // fields keep the text authored in the scene.
            title.GetComponent<Text>().text = titleText;
        }
        if(playText != string.Empty)
        {
            // The label objects are looked up by their own names, separately from the button
            // objects found above.
            GameObject.Find("PlayText").GetComponent<Text>().text = playText;
        }
        if(settingsText != string.Empty)
        {
            GameObject.Find("SettingsText").GetComponent<Text>().text = settingsText;
        }
        if (statsText != string.Empty)
        {
            GameObject.Find("StatsText").GetComponent<Text>().text = statsText;
        }
        if(socialText != string.Empty)
        {
            GameObject.Find("SocialText").GetComponent<Text>().text = socialText;
        }
        if(storeText != string.Empty)
        {
            GameObject.Find("StoreText").GetComponent<Text>().text = storeText;
        }
        if(musicText != string.Empty)
        {
            GameObject.Find("MusicText").GetComponent<Text>().text = musicText;
        }
        if (fxText != string.Empty)
        {
            GameObject.Find("FXText").GetComponent<Text>().text = fxText;
        }
        if (accelerometerText != string.Empty)
        {
            GameObject.Find("AccelerometerText").GetComponent<Text>().text = accelerometerText;
        }
        if(accelerometerSensitivityText != string.Empty)
        {
            GameObject.Find("SensitivityText").GetComponent<Text>().text = accelerometerSensitivityText;
        }
        if(facebookText != string.Empty)
        {
            GameObject.Find("FacebookText").GetComponent<Text>().text = facebookText;
        }
        if(twitterText != string.Empty)
        {
            GameObject.Find("TwitterText").GetComponent<Text>().text = twitterText;
        }
        if(inStoreHeaderTitle != string.Empty)
        {
            GameObject.Find("HeaderText").GetComponent<Text>().text = inStoreHeaderTitle;
        }

        //changing all texts to a certain size
        allTextItems = GameObject.FindGameObjectsWithTag("texts");
        // Every object tagged texts needs a Text component and gets the allfonts font, but gets
        // the size only when allTextFontSize is above zero, e.g. 0 keeps each label's own size.
        foreach (GameObject obj in allTextItems)
        {
            obj.GetComponent<Text>().font = Resources.Load("allfonts") as Font;
            if (allTextFontSize > 0)
            {
                obj.GetComponent<Text>().fontSize = allTextFontSize;
            }
        }
        // Set after the loop so the title font wins even if the title object also carries the
        // texts tag.
        title.GetComponent<Text>().font = Resources.Load("titlefont") as Font;
        if (titleTextFontSize > 0)
        {
            title.GetComponent<Text>().fontSize = titleTextFontSize;
        }

        //changing all colors
        title.GetComponent<Text>().color = ToOpaqueColor(titleTextColor);
        // Unlike the strings, colors are applied without any check, so every listed text is
        // recolored on each start.
        GameObject.Find("PlayText").GetComponent<Text>().color = ToOpaqueColor(playButtonTextColor);
        GameObject.Find("SettingsText").GetComponent<Text>().color = ToOpaqueColor(settingsButtonTextColor);
        GameObject.Find("StatsText").GetComponent<Text>().color = ToOpaqueColor(statsButtonTextColor);
        GameObject.Find("SocialText").GetComponent<Text>().color = ToOpaqueColor(socialButtonTextColor);
        GameObject.Find("StoreText").GetComponent<Text>().color = ToOpaqueColor(storeButtonTextColor);
        GameObject.Find("MusicText").GetComponent<Text>().color = ToOpaqueColor(musicVolumeTextColor);
        GameObject.Find("FXText").GetComponent<Text>().color = ToOpaqueColor(fxVolumeTextColor);
        GameObject.Find("AccelerometerText").GetComponent<Text>().color = ToOpaqueColor(accelerometerToggleTextColor);
        // The sensitivity label reuses the accelerometer toggle color, since there is no separate
        // field for it.
        GameObject.Find("SensitivityText").GetComponent<Text>().color = ToOpaqueColor(accelerometerToggleTextColor);
        GameObject.Find("FacebookText").GetComponent<Text>().color = ToOpaqueColor(facebookButtonTextColor);
        GameObject.Find("TwitterText").GetComponent<Text>().color = ToOpaqueColor(twitterButtonTextColor);

        // These store and stats objects are also found by name, so they must be active when Start
        // runs.
        GameObject.Find("HeaderText").GetComponent<Text>().color = ToOpaqueColor(inStoreHeaderTitleColor);
        GameObject.Find("HeaderBackgroundColorImage").GetComponent<Image>().color = ToOpaqueColor(inStoreHeaderBackground);
        GameObject.Find("ScrollViewGameObject").GetComponent<Image>().color = ToOpaqueColor(inStoreScrollerBackground);
        GameObject.Find("GameStatsText").GetComponent<Text>().color = ToOpaqueColor(inStatsTextColor);



        //changing background and border backgrounds
        allBackgroundImages = GameObject.FindGameObjectsWithTag("backgroundImage");
        // Resources.Load is called once per tagged object, and a missing sprite leaves the Image
        // with a null sprite.
        foreach (var item in allBackgroundImages)
        {
            item.GetComponent<Image>().sprite = Resources.Load<Sprite>("bg");
        }
        allBackgroundBorderImages = GameObject.FindGameObjectsWithTag("backgroundBorder");
        foreach (var item in allBackgroundBorderImages)
        {
            item.GetComponent<Image>().sprite = Resources.Load<Sprite>("bgborder");
        }

        //changing all images for in game
        playButton.GetComponent<Image>().sprite = Resources.Load<Sprite>("play");
        // Each button's own Image gets a sprite loaded by a fixed Resources name, so the icon
        // files must use exactly these names.
        settingsButton.GetComponent<Image>().sprite = Resources.Load<Sprite>("settings");
        statsButton.GetComponent<Image>().sprite = Resources.Load<Sprite>("stats");
        socialButton.GetComponent<Image>().sprite = Resources.Load<Sprite>("social");
        storeButton.GetComponent<Image>().sprite = Resources.Load<Sprite>("store");
        musicVolume.GetComponent<Image>().sprite = Resources.Load<Sprite>("music");
        fxVolume.GetComponent<Image>().sprite = Resources.Load<Sprite>("fx");
        accelerometerToggle.GetComponent<Image>().sprite = Resources.Load<Sprite>("accel");
        facebookButton.GetComponent<Image>().sprite = Resources.Load<Sprite>("fb");
        twitterButton.GetComponent<Image>().sprite = Resources.Load<Sprite>("twitter");

        //changing all backbuttons
        allBackButtons = GameObject.FindGameObjectsWithTag("backButtons");
        // Tag lookups return only active objects, so back buttons under inactive parents are not
        // reskinned.
        foreach(var item in allBackButtons)
        {
            item.GetComponent<Image>().sprite = Resources.Load<Sprite>("allback");
        }

        //changing the target graphic of all sliders
        sliders = GameObject.FindGameObjectsWithTag("slider");
        // Each tagged slider needs a target graphic that carries an Image, otherwise the chained
        // call throws.
        foreach(var item in sliders)
        {
            // The slider keeps its own target graphic in the scene, which takes the handle image.
            item.GetComponent<Slider>().targetGraphic.GetComponent<Image>().sprite = Resources.Load<Sprite>("sliderhandle");
        }

        //changing checkmark to a certain image
        checkMark.GetComponent<Image>().sprite = Resources.Load<Sprite>("check");
        // GameObject.Find returns a single match, so only one object named ToggleBackground is
        // reskinned.
        accelerometerToggleBG.GetComponent<Image>().sprite = Resources.Load<Sprite>("togglebackground");
    }
    // Update is called once per frame
    void Update()
    {
        
    }
    
    //toOpaqueColor function to be used to assign a certain color
    public static Color ToOpaqueColor(Color32 color)
    {
        // A Color argument converts to Color32 first, scaling each channel to 0-255, and X2 writes
        // two uppercase hex digits per channel, e.g. (255, 128, 0, 0) gives FF8000 with alpha
        // dropped.
        string hex = color.r.ToString("X2") + color.g.ToString("X2") + color.b.ToString("X2");
        // Six digits leave hexToColor's alpha at 255, so (255, 128, 0, 0) comes back as (255, 128,
        // 0, 255).
        return hexToColor(hex);
    }

    //hexToColor function to be used in toOpaqueColor to assign a certain color
    public static Color hexToColor(string hex)
    {
        // Replace removes every occurrence, not just a prefix, and what remains must hold at least
        // six characters or Substring throws ArgumentOutOfRangeException.
        hex = hex.Replace("0x", "");//in case the string is formatted 0xFFFFFF
        hex = hex.Replace("#", "");//in case the string is formatted #FFFFFF
        byte a = 255;//assume fully visible unless specified in hex
        // Non-hex characters make byte.Parse throw FormatException, e.g. FF8000 gives r 255, g 128
        // and b 0.
        byte r = byte.Parse(hex.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
        byte g = byte.Parse(hex.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
        byte b = byte.Parse(hex.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
        //Only use alpha if the string has enough characters
        if (hex.Length == 8)
        {
            // Alpha is read only at a length of exactly eight, e.g. FF000080 gives 128, while
            // seven or nine characters keep 255 and ignore the extra digits.
            a = byte.Parse(hex.Substring(6, 2), System.Globalization.NumberStyles.HexNumber);
        }
        // Color32 keeps 0-255 per channel; the conversion to Color scales each to 0-1, e.g. 128
        // becomes about 0.502.
        return new Color32(r, g, b, a);
    }
}
