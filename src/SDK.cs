/*
 * Bridges to Java on Android through static calls on the current activity. QuiteGame, OnShowAd,
 * OnShowToast and GetAdFlag each refresh currActivity through GetSdk first. They then call the
 * static Java method of the same name, logging any exception instead of passing it on. On other
 * platforms these calls do nothing, and GetAdFlag returns true.
 */
using UnityEngine;

public class SDK: MonoBehaviour {

	public static SDK sdk = null;  
	static AndroidJavaClass unityClass;
	static AndroidJavaObject currActivity;
	public static bool IsPause = false;

	public static void QuiteGame()
	{
		Debug.Log("evlalio----------QuiteGame ");
		GetSdk ();
		if (Application.platform == RuntimePlatform.Android) {
			try {
				currActivity.CallStatic ("QuiteGame");
			} catch (System.Exception e) {
				Debug.Log (e);
			}
		}
	}

	public static void OnShowAd(int index)
	{
		GetSdk ();
		Debug.Log ("evlalio----------showAd " + index);
		if (Application.platform == RuntimePlatform.Android) {
			try {
				currActivity.CallStatic ("OnShowAd", index);
			} catch (System.Exception e) {
				Debug.Log (e);
			}
		}
	}

	public static void OnShowToast()
	{
		GetSdk ();
		Debug.Log ("evlalio----------showAd ");
		if (Application.platform == RuntimePlatform.Android) {
			try {
				currActivity.CallStatic ("OnShowToast");
			} catch (System.Exception e) {
				Debug.Log (e);
			}
		}
	}

    public static void GetSdk()
	{
		if (Application.platform == RuntimePlatform.Android) {
			try {
				// The activity is looked up again on every call. If the lookup fails, currActivity
				// keeps its previous value.
				unityClass = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
				currActivity = unityClass.GetStatic<AndroidJavaObject> ("currentActivity");
			} catch (System.Exception e) {
				Debug.Log (e);
			}
		}
	}

	public static bool GetAdFlag (int index)
	{	
		GetSdk ();
		Debug.Log ("evlalio----------GetAdFlag " + index);
		if (Application.platform == RuntimePlatform.Android) {
			try {
				// A Java exception or a missing activity is logged and falls through to the return
				// false below, so a failed call on Android reads as false.
				return currActivity.CallStatic<bool> ("GetAdFlag", index);
			} catch (System.Exception e) {
				Debug.Log (e);
			}
		} else {
			// Outside Android the flag is always true.
			return true;
		}
		return false;
	}
		
}

public class ITEM								
{
	public string  itemName {get;set;}								
	public string  itemType {get;set;}								
	public int startPos {get;set;}	
}
