// Stand-ins for the plugins the scripts call: the ad service (UnityEngine.Advertisements and the
// interstitial script), the analytics component, the local-notification plugin and the Android
// bridge. None reaches a service: each logs what it would send, and a video ad is watched to its end.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;
		/// <summary>
		/// True on every platform here, while the Unity Ads property is false where ads are
		/// unsupported.
		/// </summary>
		public static bool isSupported { get { return true; } }
		public static void Initialize(string appId) { initialized = true; Debug.Log("Ads initialized: " + appId); }
		public static bool IsReady() { return initialized; }
		public static void Show(string placementId, ShowOptions options)
		{
			Debug.Log("Ad shown: " + (placementId ?? "default video"));
			options.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}

public class InterstitialAdDemo : MonoBehaviour
{
	public static bool showAdd;

	void Update()
	{
		if (!showAdd) return;
		Debug.Log("Interstitial ad shown");
		showAdd = false;
	}
}

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public void StartSession() { Debug.Log("Analytics: session started"); }
	public void LogScreen(string title) { Debug.Log("Analytics: screen " + title); }
}

[Serializable]
public class ELANNotification
{
	public string message, title, soundName, fullClassName;
	public int repetition, delay;
	public bool useSound, useVibration;

	public void send()
	{
		Debug.Log("Notification scheduled: " + title + " - " + message + ", in " + delay + " s, every " + repetition + " s");
	}
}

public static class ELANManager
{
	public static void CancelRepeatingNotification() { Debug.Log("Notification: repeating cancelled"); }
}

public class AndroidJavaObject
{
	readonly string className;
	readonly List<string> calls = new List<string>();

	public AndroidJavaObject(string className, params object[] args) { this.className = className; }

	public T GetStatic<T>(string fieldName)
	{
		// The field is not read: a string request gets the field's own name back, and any other
		// type gets a new object named after it.
		if (typeof(T) == typeof(string)) return (T)(object)fieldName;
		return (T)(object)new AndroidJavaObject(fieldName);
	}

	public T Call<T>(string methodName, params object[] args)
	{
		calls.Add(methodName + "(" + string.Join(", ", args) + ")");
		return (T)(object)this;
	}

	public void Call(string methodName, params object[] args)
	{
		if (methodName == "startActivity") Debug.Log("startActivity: " + args[0]);
		else calls.Add(methodName);
	}

	public override string ToString() { return className + " " + string.Join(" ", calls); }
}

public class AndroidJavaClass : AndroidJavaObject
{
	public AndroidJavaClass(string className) : base(className) { }
}
