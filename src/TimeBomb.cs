using UnityEngine;
public class TimeBomb : MonoBehaviour {
    public TextMesh TxtTimeBump;

    private float RemainingTime = 5f;
    private float minutes;
    private float seconds;
    private float timer;
    private float timeLeft;

    public AudioSource AsBombDifuse;

    private bool IsBombDefused;
    private Camera mainCamera;
    public GameObject SparkEffect;
    public GameObject TxtDiffuse;
    public TextMesh Bar;

    public AudioSource aSource;

    float playerDistance;

    private Transform Target;
    float vl;

    public bl_MiniMapItem MMIcon;


    // Use this for initialization
    void Start()
    {
        timer = 0;
        if (GameObject.Find("Weapon Camera"))
        {
            mainCamera = GameObject.Find("Weapon Camera").GetComponent<Camera>();
        }
        // Needs an object named "Weapon Camera" with a Camera, or this line throws.
        Target = mainCamera.transform;
        // Until settime runs 0.05 s later, the countdown uses the default 5 seconds. After that
        // DefuseBombTime counts as minutes, so a value of 2 gives 120 s.
        Invoke("settime", 0.05f);
    }

    void settime()
    {
        RemainingTime = (60 * PlayerPref.DefuseBombTime);
    }
	
	// Update is called once per frame
	void Update () {
        // timeLeft starts at 0, so 00:00 is written before the first countdown step. Once defused,
        // this line still rewrites 00:00 while timeLeft is at or below 0.
        if (timeLeft <= 0)
        {
            TxtTimeBump.text = string.Format("{0:00}:{1:00}", 0, 0);
        }

        if (IsBombDefused) return;

        timer += Time.deltaTime;
        timeLeft = Mathf.Max(RemainingTime - timer, 0);
        // Example: timeLeft 125.4 gives minutes 2 and seconds 5, which shows as 02:05.
        minutes = Mathf.Floor(timeLeft / 60);
        seconds = Mathf.Floor(timeLeft % 60);
        
        TxtTimeBump.text = string.Format("{0:00}:{1:00}", minutes, seconds);
        playerDistance = Vector3.Distance(Target.position, transform.position);
        RaycastHit hit;

        if (mainCamera != null)
        {
            // Defusing needs the camera ray to hit a collider tagged timeBomb within 5 units, with
            // the player within 6. Otherwise, whether the ray hits something else or nothing at all,
            // a running defuse stops.
            if (Physics.Raycast(mainCamera.transform.position, mainCamera.transform.forward, out hit, 5f)
                && hit.collider.tag == "timeBomb" && playerDistance < 6f)
            {
                if (IsStartDefusingBomb == false)
                {
                    IsStartDefusingBomb = true;
                    // The tween counts DefuseTime down to 1 over half its value in seconds, so
                    // from 6 it takes 3 s. Because DefuseTime keeps the last tween value, a
                    // defuse resumed from 4 takes 2 s.
                    iTween.ValueTo(gameObject, iTween.Hash("from",  DefuseTime, "to", 1, "time", DefuseTime* 0.5f, "onupdate", "UpdateDefusingBomb", "oncomplete", "EndDefusingBomb"));
                }
            }
            else
            {
                if (IsStartDefusingBomb == true)
                {
                    iTween.Stop(gameObject);
                    IsStartDefusingBomb = false;
                }
            }
        }
       
	}

    private bool IsStartDefusingBomb;
    private float DefuseTime = 6;

    void StartDefusingBomb()
    {
        IsStartDefusingBomb = true;
    }

    /// <summary>
    /// Runs when the tween reaches 1. It counts the extra task, re-checks mission completion,
    /// silences the ticking source and freezes the timer through IsBombDefused.
    /// </summary>
    void EndDefusingBomb()
    {
    
        PlayerPref.ExtraTask_achivement += 1;
        if (GameObject.Find("GP_Manager").GetComponent<GP_animation>())
        {
            GameObject.Find("GP_Manager").GetComponent<GP_animation>().ExtraTaskCompleteShow("炸弹扩散  " + PlayerPref.ExtraTask_achivement + "/" + PlayerPref.TotalExtraTask);
        }
        if (GameObject.Find("GP_Manager").GetComponent<GP_manager>())
        {
            GameObject.Find("GP_Manager").GetComponent<GP_manager>().CheckMissionCompleteCondition();
        }
        if (AsBombDifuse)
        {
            AsBombDifuse.Play();
        }
        gameObject.GetComponent<AudioSource>().enabled = false;
        IsBombDefused = true;
        TxtTimeBump.text = "停止";
        Bar.text = string.Empty;
        SparkEffect.SetActive(true);
        // The minimap icon is removed only when is_apply_chang is set.
        if (PlayerPref.is_apply_chang)
        {
            MMIcon.HideItem();
            MMIcon.DestroyItem(true);
            Destroy(MMIcon.gameObject,1f);
        }
        Invoke("EndBomb", 2f);
    }

    void EndBomb()
    {
        TxtDiffuse.SetActive(true);
        SparkEffect.SetActive(false);
        TxtTimeBump.text = string.Empty;
    }



    void UpdateDefusingBomb(float t)
    {
        DefuseTime = t;
        // Truncating t picks the bar length. The tween stops at 1, so one dash remains until
        // EndDefusingBomb clears the bar.
        switch ((int)t)
        {
            case 6:
                Bar.text = "------";
                break;
            case 5:
                Bar.text = "-----";
                break;
            case 4:
                Bar.text = "----";
                break;
            case 3:
                Bar.text = "---";
                break;
            case 2:
                Bar.text = "--";
                break;
            case 1:
                Bar.text = "-";
                break;
            case 0:
                Bar.text = string.Empty;
                break;
        }
    }
}
