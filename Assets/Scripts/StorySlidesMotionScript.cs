/*
 * Plays four story scenes in turn on a timer, then loads the menu. Each Update compares the clock
 * with LastSlideCompletionTime, and once the gap exceeds SlideSpeed seconds, x advances. The
 * matching Slide method then shows its scene object and records the time, which restarts the wait.
 */
using UnityEngine;

public class StorySlidesMotionScript : MonoBehaviour {

	// Use this for initialization
	public int x;
	public int TransitionTime;
	public GameObject GameScene1;
	public GameObject GameScene2;
	public GameObject GameScene3;
	public GameObject GameScene4;
	public bool Flag;
	public int SlideCounter;
	public float SlideSpeed;
	public float SlideTranissionTime;
	public float LastSlideCompletionTime;

	void Start ()
	{
		Time.timeScale = 1;
		SlideSpeed =5;
		GameScene1.active =false;
		GameScene2.active = false;
		GameScene3.active =false;
		GameScene4.active = false;
		x=0;
		// Starting at -5 against a 5-second wait lets the first slide appear as soon as any time
		// has passed.
		LastSlideCompletionTime =-5;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

	}


	void Update ()
	{   SlideTranissionTime = Time.time;
	   Debug.Log("Printing   "+SlideTranissionTime +" -- "+Time.time);
		if(SlideTranissionTime - LastSlideCompletionTime>SlideSpeed )
		{
			x=x+1;  //Next Slide Call

		if(x==1) Slide1();
		if(x==2) Slide2();
		if(x==3) Slide3();
		if(x==4) Slide4();
		if(x==5) Slide5();
		// Restores the 5-second wait after NextSlide has set it to zero.
		if (x==2)SlideSpeed =5;
			if (x==3)SlideSpeed =5;
			if (x==4)SlideSpeed =5;
		}
		
	}
	public void Slide1()

	{

	Debug.Log("Slide1");

	GameScene1.active =true;
		LastSlideCompletionTime =(0);
	}

	public void Slide2()
	{ 
		Debug.Log("Slide2");
		GameScene2.active =true;
		LastSlideCompletionTime =(Time.time);
	}
	public void Slide3()
	{

		Debug.Log("Slide3");
		GameScene3.active =true;
		LastSlideCompletionTime =(Time.time);

	}

	public void Slide4()

	{

		Debug.Log("Slide4");
		GameScene4.active = true;
		LastSlideCompletionTime = (Time.time);

}

	public void Slide5()

	{

		Application.LoadLevel("menu");
	
	}
	public void SkipToMenu()
	{
		Application.LoadLevel("menu");
	
	}

	public void NextSlide()

	{
		Debug.Log("Next Button Presed");

		// A zero wait and a zero completion time make the next Update advance at once.
		if (x==1)SlideSpeed =0;
		if (x==2)SlideSpeed =0;
		if (x==3)SlideSpeed =0;

		LastSlideCompletionTime =0;

	}
}
