/*
 * Shows the play mode's notices by moving one of three panels in, and grants two rewards held in
 * PlayerPref's static members: health is set to 100, or ammo is raised by 30. Each reward writes
 * its new value to its text field at once, so the HUD shows it without another call.
 */
using UnityEngine;
using UnityEngine.UI;

//Notices and rewards of the play mode
public class ExtraItemADs : MonoBehaviour
{
    public GAui SuicideNearby;
    public GAui MinesNearby;
    public GAui FreeGrenade;
    public Text TxtHealth;
    public Text TxtAmmo;

    // A suicide bomber is nearby
    public void ExtraTextShow_in()
    {
        SuicideNearby.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
    }

    public void MinesNearby_in()
    {
        MinesNearby.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
    }

    public void FreeGrenade_in()
    {
        FreeGrenade.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
    }

    public void HealthAdsByVedioAds()
    {
        PlayerPref.Health = 100;
        TxtHealth.text = PlayerPref.Health.ToString();
    }

    public void BulletAdsByVedioAds()
    {
        PlayerPref.Ammo += 30;
        TxtAmmo.text = PlayerPref.Ammo.ToString();
    }
}
