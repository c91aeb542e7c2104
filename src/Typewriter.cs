/*
 * Types one mission line letter by letter into a UI Text while a sound plays, then hands off to
 * the next Typewriter in the chain. StartTyping picks the line from one of four flags. Name, date
 * and location are read from AllMissionInfo at index MissionNo - 1, so MissionNo is treated as
 * 1-based. The last Typewriter, which has no successor, waits a second, then enables the flying
 * camera, shows the task text and destroys the info object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Typewriter : MonoBehaviour
{
    private string textToWrite;
	private int detailsTypingIndex;
	public Text MissionDetailsTextField;
	public bool doSkip;
	public AudioSource ads;
	public bool doStart;
    public Typewriter nextTypewriter;
    public GameObject info;

    public AllMissionInfo ObAllmissoninfo;

    public bool IsName;
    public bool IsDate;
    public bool IsLocation;
    public bool IsInitialize;
    public GameObject FlyingCamera;



	// Use this for initialization
	void Start ()
	{
		if(doStart)
		{
            StartTyping();
		}
	}

	// Update is called once per frame
	void Update ()
	{
	
	}

	public void StartTyping()
	{
		 ads.Play();
        if (IsName)
        {
            textToWrite = "任务: " + ObAllmissoninfo.MissionName[PlayerPref.MissionNo - 1];
        }
        else if (IsDate)
        {
            textToWrite = "日期: " + ObAllmissoninfo.MissionDate[PlayerPref.MissionNo - 1];
        }
        else if(IsLocation)
        {
            textToWrite = "位置: " + ObAllmissoninfo.MissionLocation[PlayerPref.MissionNo - 1];
        }
        else if (IsInitialize)
        {
            textToWrite = "初始化任务序列……";
        }
		MissionDetailsTextField.text = string.Empty;
		StartCoroutine(typeText());
	}

	IEnumerator typeText()
	{
        Debug.Log("debug   ");
        int typedLetters = 0;
		// An empty line never reaches the last-letter check, so neither the next Typewriter nor
		// delayf is triggered.
		foreach(char letters in textToWrite.ToCharArray())
		{
			 // Setting doSkip stops typing at the next letter without stopping the sound or
			 // continuing the chain.
			 if(doSkip == false)
			 {
                typedLetters++;
			MissionDetailsTextField.text += letters;
                if(typedLetters >= textToWrite.Length)
                {
                    Debug.Log("debug   F");
                    ads.Stop();
                    if (nextTypewriter != null)
                    {
                        nextTypewriter.StartTyping();
                    }
                    else
                    {
                        Invoke("delayf", 1f);
                    }
                }
			 // Each letter waits letterDelay, so a 20-letter line takes about 0.4 seconds.
			 yield return new WaitForSeconds(letterDelay);
			}
			else
			{ 
			yield break;
			}
		}
		detailsTypingIndex++;

	}

    public void delayf()
    {
        GameObject gpManager = GameObject.Find("GP_Manager").gameObject;
        if (FlyingCamera != null)
        {
            FlyingCamera.SetActive(true);
        }
        if (gpManager != null)
        {
            gpManager.GetComponent<GP_animation>().TargetTaskTextShow();
        }
        Destroy(info.gameObject);
    }

	public float letterDelay = 0.02f;

}
//----------End Class---------
