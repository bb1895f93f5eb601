/*
 * Pages through four panels using the counter x. LeftPanel and Rightpanel play a click and step x
 * by one. Each frame, Update keeps only the panel numbered x active and loads the "menu" scene
 * when x is 0.
 */
using UnityEngine;
using System;


[System.Serializable]
public class PanelViewScript : MonoBehaviour
{
    public int x;
    public GameObject  Panel1, Panel2, Panel3, Panel4;
    public AudioSource ClickSound;

    void Start()
    {
        x = 1;
    }
    void Update()
    {
        // Values over 4 fall back to 4 and values below -1 wrap to 1. x = -1 matches no branch, so
        // the panels stay as they were.
        if (x < -1) x = 1;
        if (x > 4)  x = 4;
        if (x == 0) Application.LoadLevel("menu");
        if (x == 1)
        {

            Panel1.active = true;
            Panel2.active = false;
            Panel3.active = false;
            Panel4.active = false;
        }
        if (x == 2)
        {

            Panel2.active = true;
            Panel1.active = false;
            Panel3.active = false;
            Panel4.active = false;
        }
        if (x == 3)
        {

            Panel3.active = true;
            Panel1.active = false;
            Panel2.active = false;
            Panel4.active = false;
        }
        if (x == 4)
        {

            Panel4.active = true;
            Panel1.active = false;
            Panel2.active = false;
            Panel3.active = false;
        }
    }

    public void LeftPanel()
    {
        ClickSound.GetComponent<AudioSource>().Play();

        Debug.Log("Left");
        x = x - 1;
    }
    public void Rightpanel()
    {
        ClickSound.GetComponent<AudioSource>().Play();

        Debug.Log("Right");
        x = x + 1;
        
    }
}
