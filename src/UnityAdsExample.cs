/*
 * Grants rewards for finished rewarded video ads. ShowRewardedAd stores the reward type in
 * PlayerPref.RewardedBonusType before showing the rewardedVideo placement, and the result callback
 * reads it back after the ad ends. Menu rewards show the RewardAds panel with one matching icon,
 * add to a PlayerPref total, save it to PlayerPrefs and refresh through MM_manager when present.
 * Play-mode rewards are handed to ExtraItemADs or GP_manager on this same GameObject.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class UnityAdsExample : MonoBehaviour
{
    private string gameID = "YOUR_UNITY_ADS_GAME_ID";

    public GameObject RewardAds;
    public GameObject RewardAds_panal;

    void Awake()
    {
        // The second argument, false, turns test mode off.
        Advertisement.Initialize(gameID, false);
    }

  
   


    public void showunityrewardedAds()
    {
        // When no rewardedVideo ad is ready, nothing is shown, no callback runs and no reward is
        // given, though the stored type remains.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }

    }

    public void ShowRewardedAd(string type)
    {
        // Stored first because HandleShowResult runs later. The value must match one of the
        // strings tested in ONCompleteVedioAds, or no reward follows.
        PlayerPref.RewardedBonusType = type;
        showunityrewardedAds();
    }


    //USE FOR REWARD VEDIO ADS
    private void HandleShowResult(ShowResult result)
    {
       

        // Only Finished grants a reward. Skipped is logged, and any other result, such as Failed,
        // does nothing.
        switch (result)
        {        
            case ShowResult.Finished:
                ONCompleteVedioAds();
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
        }
    }

    private void ONCompleteVedioAds()
    {
        string SelectOption = PlayerPref.RewardedBonusType;

        // The panel's children are found by name (RewardText, grenade, armor, medal and cash), so
        // renaming them in the scene breaks these lookups.
        if (SelectOption == "Cash")
        {
            RewardAds.SetActive(true);
            RewardAds_panal.SetActive(true);
            RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "现金 + 15";
            RewardAds.transform.Find("grenade").gameObject.SetActive(false);
            RewardAds.transform.Find("armor").gameObject.SetActive(false);
            RewardAds.transform.Find("medal").gameObject.SetActive(false);
            RewardAds.transform.Find("cash").gameObject.SetActive(true);
            // Example: a total of 100 becomes 115 and is saved under the TotalDoller key, so it
            // persists across sessions.
            PlayerPref.TotalDoller += 15;
            PlayerPrefs.SetInt("TotalDoller", PlayerPref.TotalDoller);
            // ResetDoler is called after every menu reward, but only when an MM_manager is on this
            // GameObject.
            if (gameObject.GetComponent<MM_manager>())
            {
                gameObject.GetComponent<MM_manager>().ResetDoler();
            }
        }
        else if (SelectOption == "Medal")
        {
            RewardAds.SetActive(true);
            RewardAds_panal.SetActive(true);
            RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "勋章 + 3";
            RewardAds.transform.Find("grenade").gameObject.SetActive(false);
            RewardAds.transform.Find("armor").gameObject.SetActive(false);
            RewardAds.transform.Find("medal").gameObject.SetActive(true);
            RewardAds.transform.Find("cash").gameObject.SetActive(false);
            PlayerPref.TotalMedal += 3;
            PlayerPrefs.SetInt("TotalMedal", PlayerPref.TotalMedal);
            if (gameObject.GetComponent<MM_manager>())
            {
                gameObject.GetComponent<MM_manager>().ResetDoler();
            }
        }
        else if (SelectOption == "Grenade")
        {
            RewardAds.SetActive(true);
            RewardAds_panal.SetActive(true);
            RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "手榴弹 + 1";
            RewardAds.transform.Find("grenade").gameObject.SetActive(true);
            RewardAds.transform.Find("armor").gameObject.SetActive(false);
            RewardAds.transform.Find("medal").gameObject.SetActive(false);
            RewardAds.transform.Find("cash").gameObject.SetActive(false);
            PlayerPref.TotalGrenade += 1;
            // Saved under TotalGarnade, the same key the play-mode grenade reward uses.
            PlayerPrefs.SetInt("TotalGarnade", PlayerPref.TotalGrenade);
            if (gameObject.GetComponent<MM_manager>())
            {
                gameObject.GetComponent<MM_manager>().ResetDoler();
            }

        }
        else if (SelectOption == "Armor")
        {
            RewardAds.SetActive(true);
            RewardAds_panal.SetActive(true);
            RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "防弹衣 + 1";
            RewardAds.transform.Find("grenade").gameObject.SetActive(false);
            RewardAds.transform.Find("armor").gameObject.SetActive(true);
            RewardAds.transform.Find("medal").gameObject.SetActive(false);
            RewardAds.transform.Find("cash").gameObject.SetActive(false);
            PlayerPref.TotalArmor += 1;
            PlayerPrefs.SetInt("TotalArmor", PlayerPref.TotalArmor);
            if (gameObject.GetComponent<MM_manager>())
            {
                gameObject.GetComponent<MM_manager>().ResetDoler();
            }
        }
        else if (SelectOption == "Playmode_Health")
        {
            // Health and bullet rewards are applied entirely by ExtraItemADs; nothing is saved
            // here.
            gameObject.GetComponent<ExtraItemADs>().HealthAdsByVedioAds();
        }
        else if (SelectOption == "Playmode_Bullet")
        {
            gameObject.GetComponent<ExtraItemADs>().BulletAdsByVedioAds();
        }
        else if (SelectOption == "Playmode_Grenade")
        {
            PlayerPref.TotalGrenade += 1;
            PlayerPrefs.SetInt("TotalGarnade", PlayerPref.TotalGrenade);
            // Play-mode grenade and armor rewards also update the in-game counters through
            // GP_manager.GPMain.
            gameObject.GetComponent<GP_manager>().GPMain.TxtGarnade.text = PlayerPref.TotalGrenade.ToString();
            gameObject.GetComponent<ExtraItemADs>().FreeGrenade_in();
        }
        else if (SelectOption == "Playmode_Armor")
        {
            PlayerPref.TotalArmor += 1;
            PlayerPrefs.SetInt("TotalArmor", PlayerPref.TotalArmor);
            gameObject.GetComponent<GP_manager>().GPMain.TxtArmor.text = PlayerPref.TotalArmor.ToString();
            // ArmorAdsShow runs after the armor count has been saved and displayed.
            gameObject.GetComponent<GP_manager>().ArmorAdsShow();
        }

    }

}
