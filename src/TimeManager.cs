/*
 * DoSlowmotion drops timeScale to slowdownFactor, and Update raises it back at 1/slowdownLength
 * per real second, capped at 1. From 0.05 with a length of 2, the climb takes 1.9 seconds.
 */
using UnityEngine;

public class TimeManager : MonoBehaviour {

    public float slowdownFactor = 0.05f;
    public float slowdownLength = 2f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Time.timeScale += (1f / slowdownLength) * Time.unscaledDeltaTime;
		if (Time.timeScale > 1f) Time.timeScale = 1f;
		// Scaling the 0.02 physics step with timeScale keeps the number of physics steps per
		// scaled second unchanged.
		Time.fixedDeltaTime = Time.timeScale * 0.02f;
	}

    
    public void DoSlowmotion()
    {
        Time.timeScale = slowdownFactor;
        Time.fixedDeltaTime = Time.timeScale * 0.02f;
    }
}
