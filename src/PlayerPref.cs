/// <summary>
/// Holds game-wide state as static fields that scripts read and write directly, without an
/// instance. It also holds PlayerPrefQuest's single counter and the QuestItem record that describes
/// one quest row. These values live only in memory. Saving goes through Unity's PlayerPrefs, as
/// Quest does when it reloads and saves TotalMedal.
/// </summary>
public  sealed class PlayerPref
{
	public static  int Score;
	public static  int Health;
	public static  int Remaining_Bullet;
	public static  int KillEnemy;
	public static  int BulletLeft;
	public static  int Ammo;
	public static  int LevelNo;
	public static  int TotalDoller;
	/// <summary>
	/// Mirrors the TotalMedal PlayerPrefs key; claimQuest reloads it from that key before adding a
	/// reward and saving it back.
	/// </summary>
	public static  int TotalMedal;
	public static  int TotalGrenade;
	public static  int TotalArmor;
	public static  int TotalEnemyKills;
	public static  int HeadShoot;
	public static  int TotalHeadShoot ;
	/// <summary>
	/// Counts quests at 100% or more that are not yet claimed. Quest.Start rebuilds it from scratch
	/// and claimQuest lowers it by one per claim.
	/// </summary>
	public static  int TotalQuest;
	public static  int primarygun;
	public static  int CurrentGunIndex ;
	public static  int RewardedBonus;
	public static  int DefuseBombTime;
	public static  int ExtraTask_achivement;
	public static  int TotalExtraTask;
	public static  int Fov = 1;
	public static  int Range_AutoFire = 500;
	public static  int TotalEnemy = 10;
	public static  int MissionNo = 1;
	public static  int secondarygun = 2;
	public static  float TotalTimePlayed;
	public static  float Sensitivity;
	public static  bool IsGameOver;
	public static  bool IsGamePause;
	public static  bool IsZoom;
	/// <summary>
	/// While true, MineLight looks up ExtraItemADs on GP_Manager at Start so that it can report
	/// nearby mines to it.
	/// </summary>
	public static  bool is_apply_chang = true ;
	public static  bool Use_AutoFire = true;
	public static  bool AutoFire= true;
	public static  bool IsSoundOn = true;
	public static  bool IsMusicOn = true;
	public static  bool IsQualityLow = true;
	public static  bool IsComeFromMenu = true;
	public static  bool IsPickArmor;
	public static  bool IsStartArmor; 
	public static  bool isGarnadeThrough;
	/// <summary>
	/// Set by the first MineLight the player comes within 9 units of; while it is true, no other
	/// mine reports.
	/// </summary>
	public static  bool isMinesTextShow;
	public static  bool isExtraItemPick;
	public  static  UnityEngine.UI.Slider Menu_Loading;
	public static  UnityEngine.GameObject CurrentGun;
	public static  string CurrentWeaponName="Sniper";
	public static string RewardedBonusType = "Cash";
	public static  string MissionTask = "Eleminate all Enemies in the first mission";
	public static  string MissionName = "SuicideFactory";

}

public sealed class PlayerPrefQuest
{
	
	public static int ClickButton =0;
	
	
}

/// <summary>
/// One row of the quest board. No is the quest index used in the TaskCompleted and Temp_percentage
/// keys, Percentage is the progress with -10 meaning claimed, and medal is the reward.
/// </summary>
public class QuestItem
{
	public int No { get; set; }
	public int Percentage { get; set; }
	public int Original_Percentage { get; set; }
	public string Task { get; set; }
	public int medal { get; set; }
}
