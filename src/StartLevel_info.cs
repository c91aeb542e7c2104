/*
 * Chooses how a level opens from two shared PlayerPref values. Arriving from the menu shows a
 * mission briefing; otherwise the task text and the optional flying camera appear directly.
 */
using UnityEngine;

public class StartLevel_info : MonoBehaviour
{
    public GameObject Level_One_info;
    public GameObject other_level_info;
    public GameObject FlyingCamera;
    // Use this for initialization
    void Start()
    {
        Debug.Log("mission no = "+PlayerPref.MissionNo+"  come from menu "+PlayerPref.IsComeFromMenu);
        if (PlayerPref.IsComeFromMenu == true)
        {
            if (PlayerPref.MissionNo == 1 || PlayerPref.MissionNo == 2)
            {
                Level_One_info.SetActive(true);
                // Info.newsd runs 0.05 seconds later, after the briefing object has been
                // activated.
                Invoke("leveloneinfo",0.05f);
            }
            else
            {
                other_level_info.SetActive(true);
            }
        }
        else
        {
            gameObject.GetComponent<GP_animation>().TargetTaskTextShow();
            if (FlyingCamera)
            {
                FlyingCamera.SetActive(true);
            }
        }
        // Cleared after either branch, so the next Start without a new menu visit takes the direct
        // path.
        PlayerPref.IsComeFromMenu = false;

    }
    void leveloneinfo()
    {
        Level_One_info.GetComponent<Info>().newsd();
    }
}
