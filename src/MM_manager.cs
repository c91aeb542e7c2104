using UnityEngine;
using UnityEngine.UI;

//Main menu manager: shows the saved totals
public class MM_manager : MonoBehaviour
{
    [System.Serializable]
    public class MM_Levelselection
    {
        public Slider[] LoadingSlder; // One loading slider per level box
    }
    public MM_Levelselection OBLevelselection;

    public Text TxtDoller;
    public Text TxtMedal;
    public Text TxtGarnade;
    public Text TxtArmor;

    void Start()
    {
        ResetDoler();
    }

    /// <summary>
    /// Reloads the totals from PlayerPrefs and shows them. Grenades are saved under "TotalGarnade".
    /// </summary>
    public void ResetDoler()
    {
        PlayerPref.TotalDoller = PlayerPrefs.GetInt("TotalDoller");
        PlayerPref.TotalMedal = PlayerPrefs.GetInt("TotalMedal");
        PlayerPref.TotalGrenade = PlayerPrefs.GetInt("TotalGarnade");
        PlayerPref.TotalArmor = PlayerPrefs.GetInt("TotalArmor");
        TxtDoller.text = PlayerPref.TotalDoller.ToString();
        TxtMedal.text = PlayerPref.TotalMedal.ToString();
        TxtGarnade.text = PlayerPref.TotalGrenade.ToString();
        TxtArmor.text = PlayerPref.TotalArmor.ToString();
    }

    // The shop may have changed the totals.
    public void ShoptoMenu()
    {
        ResetDoler();
    }
}
