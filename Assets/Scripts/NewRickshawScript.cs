/*
 * An empty behaviour: Start and Update both do nothing.
 */
using UnityEngine;
using System;

[Serializable]
public class NewRickshawScript : MonoBehaviour {//////////class started.....

    void Start()
    {
    }
	void Update ()
    {
    }
}
