/*
 * Reads the stored PerfectShiftCount once at Start and shows "1" in PlugText only when it is
 * exactly 4; any other count, including 5, shows "0".
 */
using UnityEngine;
using System;

[System.Serializable]
public class PlugTextScripts : MonoBehaviour
{

    public GameObject PlugText;
    public int PerfectShiftCount;




    // Use this for initialization
    void Start()
    {
        PerfectShiftCount = PlayerPrefs.GetInt("PerfectShiftCount");

        if (PerfectShiftCount == 4)
            PlugText.GetComponent<UnityEngine.UI.Text>().text = "1";
        else
            PlugText.GetComponent<UnityEngine.UI.Text>().text = "0";
    }

    // Update is called once per frame
    void Update()
    {

    }
}
