using UnityEngine;
using System.Collections;

//Loading scean
public class Loading : MonoBehaviour {

    AsyncOperation async;
    bool is_open_scene;
    public AllMissionInfo info;
    // Use this for initialization
    void Start() {
        is_open_scene = false;
    }

    // Update is called once per frame
    void Update() {
        if (is_open_scene) {
            PlayerPref.Menu_Loading.value = async.progress;
        }
    }


    /// <summary>
    /// Progress from this operation is read every frame in Update once is_open_scene is set.
    /// </summary>
    IEnumerator LoadScene(int levelNo) {

        async = Application.LoadLevelAsync(levelNo);
        yield return async;
    }

    /// <summary>
    /// levelNo is used as both the build scene index and a 1-based mission index, so every array
    /// here is read at levelNo - 1. Level 1 reads entry 0 and loads scene 1.
    /// </summary>
    public void LoadLevel(int levelNo) {
        PlayerPref.LevelNo = levelNo;
        PlayerPref.MissionNo = levelNo;

        PlayerPref.Menu_Loading = gameObject.GetComponent<MM_manager>().OBLevelselection.LoadingSlder[levelNo - 1];
        PlayerPref.MissionTask = info.MissionTask[levelNo - 1];
        PlayerPref.MissionName = info.MissionName[levelNo - 1];
        PlayerPref.TotalEnemy = info.TotalKillInMission[levelNo - 1];
        // Shows the loading slider that Update fills while the scene loads.
        gameObject.GetComponent<MM_manager>().OBLevelselection.LoadingSlder[levelNo - 1].gameObject.SetActive(true);
        is_open_scene = true;
        StartCoroutine(LoadScene(levelNo));
        PlayerPref.IsComeFromMenu = true;
    }
}
