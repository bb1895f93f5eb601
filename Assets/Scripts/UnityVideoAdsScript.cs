/*
 * Runs the store's rewarded-video button and its message panel. showVideoAdd allows one ad per ten
 * minutes, using a saved timestamp, and adds 1000 to the saved MONEY when an ad finishes;
 * otherwise purchasePanelOpen swaps the store canvas for a "not available" message.
 * purchasePanelClose starts the closing animation, and Update swaps the canvases back a second
 * later.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class UnityVideoAdsScript : MonoBehaviour {
    public GameObject StoreCanvas;
    public GameObject StorePanel;

	public GameObject PurchaseCanvas;
	public GameObject PurchasePanel;

	public Text PurchaseText;

	/// <summary>
	/// Time.time when the panel began closing; Update measures the one-second wait from it.
	/// </summary>
	private float PurchasePanelTimer = 0.0f;
	private bool PurchaseOff = false;
    public static System.DateTime videoAdTime;
    // Use this for initialization
    void Start () {
        if (Advertisement.isSupported)
        { // If runtime platform is supported...
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID"); // ...initialize.
        }
        else
        { // If the platform is not supported...
            Debug.Log("Platform not supported");
        }
		PurchaseCanvas = GameObject.Find ("PurchaseCanvas");
		PurchasePanel = GameObject.Find ("PurchasePanel");

        // Looked up by name so the ad callback can show the new balance.
        Text_money = GameObject.Find("Text_money").GetComponent<Text>(); 
    }

    public Text Text_money;


    // Update is called once per frame
    void Update() {
		if(PurchaseOff)
		{
			// For example, closing at 12.0 swaps the canvases on the first frame after 13.0.
			if(Time.time > PurchasePanelTimer + 1.0f)
			{
				PurchasePanel.GetComponent<Animator> ().enabled = false;
				PurchaseCanvas.GetComponent<Canvas> ().enabled = false;
				PurchaseOff = false;
				StoreCanvas.GetComponent<Canvas> ().enabled = true;
			}
		}
    }

    public void showVideoAdd()
    {
        // The callback adds to this value, which is read before the ad plays.
        int MONEY = PlayerPrefs.GetInt("MONEY");
        // A missing or unparsable saved string leaves the default minimum date, which always
        // passes the check below.
        System.DateTime.TryParse(PlayerPrefs.GetString("videoAdTime"), out videoAdTime);

        // For example, an ad started at 10:00 allows the next one only after 10:10.
        if (System.DateTime.Now > videoAdTime.AddMinutes(10))
        {

            if (Advertisement.IsReady())
            {
                // The time is saved before the ad shows, so the cooldown starts even if the ad is
                // skipped.
                PlayerPrefs.SetString("videoAdTime", System.DateTime.Now.ToString());
                ShowOptions options = new ShowOptions();
                options.resultCallback = delegate (ShowResult result)
                {
                    Debug.Log(result.ToString());
                    // Only a finished view pays, for example 500 becomes 1500; other results are
                    // only logged.
                    if (result.ToString() == "Finished")
                    {
                        Debug.Log("Show Video ");
                        MONEY = MONEY + 1000;
                        PlayerPrefs.SetInt("MONEY", MONEY);
                        Text_money.text = MONEY.ToString();
                        Debug.Log(MONEY);

                    }
                };
                Advertisement.Show(null, options);
                Debug.Log("Video not availabel 1");

            }
            else
            {
                Debug.Log("Video not availabel");
                PurchaseText.text = "Video Not Available.\nTry Again Later.";
                purchasePanelOpen();
            }
        }
        else
        {
            PurchaseText.text = "Video Not Available.\nTry Again Later.";
            purchasePanelOpen();
        }
    }

	public void purchasePanelOpen()
	{
		StoreCanvas.GetComponent<Canvas> ().enabled = false;
		PurchaseCanvas.GetComponent<Canvas> ().enabled = true;
		PurchasePanel.GetComponent<Animator> ().enabled = true;
		PurchasePanel.GetComponent<Animator> ().Play ("PurchasePanelOpen");
	}

	/// <summary>
	/// Update finishes closing the panel once PurchaseOff is set.
	/// </summary>
	public void purchasePanelClose()
	{
		PurchasePanel.GetComponent<Animator> ().enabled = true;
		PurchasePanel.GetComponent<Animator> ().Play ("PurchasePanelClose");
		PurchasePanelTimer = Time.time;
		PurchaseOff = true;
	}
}
