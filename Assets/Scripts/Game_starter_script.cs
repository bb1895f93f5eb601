using UnityEngine;
/// <summary>
/// Starts the race: 3 s after the scene starts it sets paused, which lets the rickshaw move and
/// wakes the gear button, and PushAt0Gear, which puts first gear in and sets the opponent off.
/// </summary>
[System.Serializable]
public class Game_starter_script : MonoBehaviour
	{
		public bool paused;
		[System.NonSerialized]
		public static bool PushAt0Gear;
		float StartTime;
	virtual public void Start ()
	{
		// Static flags outlive a scene, so a new race clears them.
		paused = false;
		PushAt0Gear = false;
		StartTime = Time.time;
	}
	virtual public void Update ()
	{
		// The countdown is over once 3 s of game time have passed.
		if(Time.time - StartTime >= 3)
		{
			paused = true;
			PushAt0Gear = true;
		}
	}
	}
