using UnityEngine;

public class ScreenTimeOut : MonoBehaviour {
	
	// Use this for initialization
	public virtual void Awake () {
		// Keeps the device screen awake for as long as the app runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
}
