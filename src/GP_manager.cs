using UnityEngine;
using UnityEngine.UI;

//Gameplay manager of a mission
public class GP_manager : MonoBehaviour
{
    [System.Serializable]
    public class GP_Main
    {
        public Text TxtGarnade;
        public Text TxtArmor;
        public GameObject Armor;
        public GameObject Explosion;
        public GameObject GameOver;
        public GameObject MissionComplete;
    }
    public GP_Main GPMain;
    public int TotalExtraTask; // Bombs to defuse in this mission
    public int DefuseBombTime; // Minutes on each bomb

    void Start()
    {
        PlayerPref.TotalExtraTask = TotalExtraTask;
        PlayerPref.DefuseBombTime = DefuseBombTime;
        PlayerPref.KillEnemy = 0;
        PlayerPref.ExtraTask_achivement = 0;
        PlayerPref.IsGameOver = false;
        PlayerPref.isMinesTextShow = false;
        GPMain.TxtGarnade.text = PlayerPref.TotalGrenade.ToString();
        GPMain.TxtArmor.text = PlayerPref.TotalArmor.ToString();
    }

    /// <summary>
    /// A blast at position ends the game.
    /// </summary>
    public void Timeover(Vector3 position)
    {
        PlayerPref.IsGameOver = true;
        GPMain.Explosion.transform.position = position;
        GPMain.Explosion.SetActive(true);
        GPMain.GameOver.SetActive(true);
    }

    /// <summary>
    /// Once every enemy is killed and every extra task done, saves the mission's stats under the
    /// keys Quest reads, unlocks the next level and shows mission complete.
    /// </summary>
    public void CheckMissionCompleteCondition()
    {
        if (PlayerPref.KillEnemy >= PlayerPref.TotalEnemy && PlayerPref.ExtraTask_achivement >= PlayerPref.TotalExtraTask)
        {
            PlayerPrefs.SetInt("Total Enemies Kill In Mission" + PlayerPref.MissionNo, PlayerPref.KillEnemy);
            PlayerPrefs.SetInt("Total Enemy In Mission " + PlayerPref.MissionNo, PlayerPref.TotalEnemy);
            if (PlayerPrefs.GetInt("Total_unlock_levels") < PlayerPref.MissionNo + 1)
            {
                PlayerPrefs.SetInt("Total_unlock_levels", PlayerPref.MissionNo + 1);
            }
            GPMain.MissionComplete.SetActive(true);
        }
    }

    public void ArmorAdsShow()
    {
        GPMain.Armor.SetActive(true);
    }
}
