/*
 * Builds the quest board. Start turns the inspector Target values into a description for each of
 * 100 quest slots, reads lifetime stats from PlayerPrefs, and saves each unclaimed quest's
 * progress under a "Temp_percentage =" key. It then pairs child rows named "quest1 (1)", "quest1
 * (2)" and so on with quest indices 0, 1, 2, counts finished but unclaimed quests into
 * PlayerPref.TotalQuest, sorts by progress and lets LogItems draw the rows. A Claim button passes
 * its row to claimQuest, which pays medals, stores -10 as the quest's progress and has resetQuest
 * redraw from the saved keys without recomputing stats.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

public class Quest : MonoBehaviour
{
	public int[] Percentage_accievemetn;
	/// <summary>
	/// Quest rows as data, reordered by progress after each build. items[i] is drawn into quest[i],
	/// so the sort decides which row object shows which quest.
	/// </summary>
	public List<QuestItem> items = new List<QuestItem>();
	/// <summary>
	/// Row objects in child order; unlike items, this list is never sorted.
	/// </summary>
	public List<GameObject> quest = new List<GameObject>();
	public List<Text> TxtTarget = new List<Text>();
	/// <summary>
	/// Reward per quest index; it needs an entry for every row found, or building the board throws.
	/// </summary>
	public int[] medal;
	public string[] QuestTask;
	/// <summary>
	/// Goal per quest index. Start reads entries 0 to 99, so the array needs at least 100 entries.
	/// A goal of 0 gives 0% instead of a division by zero for the stat-based quests.
	/// </summary>
	public int[] Target;
	/// <summary>
	/// Counts the rows found during a build and doubles as the next quest index, so row "quest1
	/// (k)" maps to quest k-1.
	/// </summary>
	int totalquest;
	List<int> percentage_acievement = new List<int> ();
	public bool isRestData = true;
	public Text TextTotalQuest;

	void Start ()
	{
		// Slot i belongs to category i % 10: 0 total kills, 1 minutes played, 2 and 8 clearing
		// missions 1-10 and 11-20, 3 headshots, 4 sniper kills, 5 to 7 kills with one weapon each,
		// and 9 shot distance. For digits 5 to 7 the weapon changes at index 50: shotgun then M4,
		// AK-47 then M9, MP5 then FNP-90.
		QuestTask = new string[100];

		QuestTask [0] = "消灭 " + Target [0] + "个 敌人";
		QuestTask [10] = "消灭 " + Target [10] + "个 敌人";
		QuestTask [20] = "消灭 " + Target [20] + "个 敌人";
		QuestTask [30] = "消灭 " + Target [30] + "个 敌人";
		QuestTask [40] = "消灭 " + Target [40] + "个 敌人";
		QuestTask [50] = "消灭 " + Target [50] + "个 敌人";
		QuestTask [60] = "消灭 " + Target [60] + "个 敌人";
		QuestTask [70] = "消灭 " + Target [70] + "个 敌人";
		QuestTask [80] = "消灭 " + Target [80] + "个 敌人";
		QuestTask [90] = "消灭 " + Target [90] + "个 敌人";


		QuestTask [1] = "累计游戏  " + Target [1] + "(分钟)";
		QuestTask [11] = "累计游戏  " + Target [11] + "(分钟)";
		QuestTask [21] = "累计游戏  " + Target [21] + "(分钟)";
		QuestTask [31] = "累计游戏  " + Target [31] + "(分钟)";
		QuestTask [41] = "累计游戏  " + Target [41] + "(分钟)";
		QuestTask [51] = "累计游戏  " + Target [51] + "(分钟)";
		QuestTask [61] = "累计游戏  " + Target [61] + "(分钟)";
		QuestTask [71] = "累计游戏  " + Target [71] + "(分钟)";
		QuestTask [81] = "累计游戏  " + Target [81] + "(分钟)";
		QuestTask [91] = "累计游戏  " + Target [91] + "(分钟)";

		// The mission number shown is i / 10 + 1, the same number the progress loop uses for its
		// mission keys; slot 8 adds 10 to it.
		QuestTask [2] = "完成任务 1";
		QuestTask [12] = "完成任务 2";
		QuestTask [22] = "完成任务 3";
		QuestTask [32] = "完成任务 4";
		QuestTask [42] = "完成任务 5";
		QuestTask [52] = "完成任务 6";
		QuestTask [62] = "完成任务 7";
		QuestTask [72] = "完成任务 8";
		QuestTask [82] = "完成任务 9";
		QuestTask [92] = "完成任务 10";

		QuestTask [3] = Target [03] + "次 爆头";
		QuestTask [13] = Target [13] + "次 爆头";
		QuestTask [23] = Target [23] + "次 爆头";
		QuestTask [33] = Target [33] + "次 爆头";
		QuestTask [43] = Target [43] + "次 爆头";
		QuestTask [53] = Target [53] + "次 爆头";
		QuestTask [63] = Target [63] + "次 爆头";
		QuestTask [73] = Target [73] + "次 爆头";
		QuestTask [83] = Target [83] + "次 爆头";
		QuestTask [93] = Target [93] + "次 爆头";

		QuestTask [4] = "狙击枪击杀 [" + Target [4] + "]个 敌人";
		QuestTask [14] = "狙击枪击杀 [" + Target [14] + "]个 敌人";
		QuestTask [24] = "狙击枪击杀 [" + Target [24] + "]个 敌人";
		QuestTask [34] = "狙击枪击杀 [" + Target [34] + "]个 敌人";
		QuestTask [44] = "狙击枪击杀 [" + Target [44] + "]个 敌人";
		QuestTask [54] = "狙击枪击杀 [" + Target [54] + "]个 敌人";
		QuestTask [64] = "狙击枪击杀 [" + Target [64] + "]个 敌人";
		QuestTask [74] = "狙击枪击杀 [" + Target [74] + "]个 敌人";
		QuestTask [84] = "狙击枪击杀 [" + Target [84] + "]个 敌人";
		QuestTask [94] = "狙击枪击杀 [" + Target [94] + "]个 敌人";

		QuestTask [5] = "散弹枪击杀 [" + Target [5] + "]个 敌人";
		QuestTask [15] = "散弹枪击杀 [" + Target [15] + "]个 敌人";
		QuestTask [25] = "散弹枪击杀 [" + Target [25] + "]个 敌人";
		QuestTask [35] = "散弹枪击杀 [" + Target [35] + "]个 敌人";
		QuestTask [45] = "散弹枪击杀 [" + Target [45] + "]个 敌人";

		QuestTask [55] = "M4击杀 [" + Target [55] + "]个 敌人";
		QuestTask [65] = "M4击杀 [" + Target [65] + "]个 敌人";
		QuestTask [75] = "M4击杀 [" + Target [75] + "]个 敌人";
		QuestTask [85] = "M4击杀 [" + Target [85] + "]个 敌人";
		QuestTask [95] = "M4击杀 [" + Target [95] + "]个 敌人";

		QuestTask [6] = "AK-47击杀 [" + Target [6] + "]个 敌人";
		QuestTask [16] = "AK-47击杀 [" + Target [16] + "]个 敌人";
		QuestTask [26] = "AK-47击杀 [" + Target [26] + "]个 敌人";
		QuestTask [36] = "AK-47击杀 [" + Target [36] + "]个 敌人";
		QuestTask [46] = "AK-47击杀 [" + Target [46] + "]个 敌人";

		QuestTask [56] = "M9击杀 [" + Target [56] + "]个 敌人";
		QuestTask [66] = "M9击杀 [" + Target [66] + "]个 敌人";
		QuestTask [76] = "M9击杀 [" + Target [76] + "]个 敌人";
		QuestTask [86] = "M9击杀 [" + Target [86] + "]个 敌人";
		QuestTask [96] = "M9击杀 [" + Target [96] + "]个 敌人";

		QuestTask [7] = "MP5击杀 [" + Target [7] + "]个 敌人";
		QuestTask [17] = "MP5击杀 [" + Target [17] + "]个 敌人";
		QuestTask [27] = "MP5击杀 [" + Target [27] + "]个 敌人";
		QuestTask [37] = "MP5击杀 [" + Target [37] + "]个 敌人";
		QuestTask [47] = "MP5击杀 [" + Target [47] + "]个 敌人";

		QuestTask [57] = "FNP-90击杀 [" + Target [57] + "]个 敌人";
		QuestTask [67] = "FNP-90击杀 [" + Target [67] + "]个 敌人";
		QuestTask [77] = "FNP-90击杀 [" + Target [77] + "]个 敌人";
		QuestTask [87] = "FNP-90击杀 [" + Target [87] + "]个 敌人";
		QuestTask [97] = "FNP-90击杀 [" + Target [97] + "]个 敌人";

		QuestTask [8] = "完成任务 11";
		QuestTask [18] = "完成任务 12";
		QuestTask [28] = "完成任务 13";
		QuestTask [38] = "完成任务 14";
		QuestTask [48] = "完成任务 15";
		QuestTask [58] = "完成任务 16";
		QuestTask [68] = "完成任务 17";
		QuestTask [78] = "完成任务 18";
		QuestTask [88] = "完成任务 19";
		QuestTask [98] = "完成任务 20";

		QuestTask [9] = "射杀距离 " + Target [9] + "(米)";
		QuestTask [19] = "射杀距离 " + Target [19] + "(米)";
		QuestTask [29] = "射杀距离 " + Target [29] + "(米)";
		QuestTask [39] = "射杀距离 " + Target [39] + "(米)";
		QuestTask [49] = "射杀距离 " + Target [49] + "(米)";
		QuestTask [59] = "射杀距离 " + Target [59] + "(米)";
		QuestTask [69] = "射杀距离 " + Target [69] + "(米)";
		QuestTask [79] = "射杀距离 " + Target [79] + "(米)";
		QuestTask [89] = "射杀距离 " + Target [89] + "(米)";
		QuestTask [99] = "射杀距离 " + Target [99] + "(米)";


        

        // Lifetime stats are read once per build. Missing keys read as 0, so with no saved stats
        // every stat quest starts at 0%.
        int TotalEnemyKills = PlayerPrefs.GetInt ("Total Enemies Kills In All Missions");
        int headshot = PlayerPrefs.GetInt ("Total HeadShot");
        float TotalTimePlayed = PlayerPrefs.GetFloat("Total Time Played");
        int sniper = PlayerPrefs.GetInt ("Total Enemies Kills By Weapon Sniper");
        int m4 = PlayerPrefs.GetInt ("Total Enemies Kills By Weapon M4");
        int ak47 = PlayerPrefs.GetInt ("Total Enemies Kills By Weapon AK47");
		int shotgun = PlayerPrefs.GetInt ("Total Enemies Kills By Weapon Shotgun");
        int m1911 = PlayerPrefs.GetInt ("Total Enemies Kills By Weapon M1911");
        int mp5 = PlayerPrefs.GetInt ("Total Enemies Kills By Weapon MP5");
        int fnp = PlayerPrefs.GetInt ("Total Enemies Kills By Weapon FNP");
        int distance = PlayerPrefs.GetInt("Total Distance Shot");
        // Whole minutes played: 754 seconds gives Mathf.Floor(12.57) = 12, so a 10-minute goal
        // shows 120%.
        float found_minutes = Mathf.Floor (TotalTimePlayed / 60);
		int percentage;
		// Each unclaimed quest (TaskCompleted i still 0) gets its progress recomputed and saved,
		// while a claimed quest keeps the -10 that claimQuest stored. Every i matches exactly one
		// category test, so each index is written at most once.
		for (int i = 0; i < QuestTask.Length; i++) 
		{
			
          if(i==0||i==10||i==20||i==30||i==40||i==50||i==60||i==70||i==80||i==90) 
            {

                    if (PlayerPrefs.GetInt ("TaskCompleted" + i) == 0)
                    {

                        if (Target[i] != 0)
                        {

                            // Integer math multiplies before dividing: 30 kills against a goal of
                            // 50 gives 3000 / 50 = 60. The result is not capped, so a player past
                            // the goal sees more than 100%.
                            percentage = TotalEnemyKills * 100 / Target [i];

                        }
                        else
                        {
                            percentage = 0;
                        }
                        // The key is spelled "Temp_percentage =" plus the index, for example
                        // "Temp_percentage =12"; the board build and claimQuest use the same
                        // spelling.
                        PlayerPrefs.SetInt("Temp_percentage =" + i, percentage);
                    }
            }
            if(i==1||i==11||i==21||i==31||i==41||i==51||i==61||i==71||i==81||i==91) 
            {
                if (PlayerPrefs.GetInt("TaskCompleted" + i) == 0)
                {
                    if (Target [i] != 0)
                    {

                        percentage = (int)(found_minutes * 100 / Target [i]);

                    }
                    else
                    {
                        percentage = 0;
                    }
                    PlayerPrefs.SetInt("Temp_percentage =" + i, percentage);
                }
            }

            if (i == 2 || i == 12 || i == 22 || i == 32 || i == 42 || i == 52 || i == 62 || i == 72 || i == 82 || i == 92)
            {
                if (PlayerPrefs.GetInt("TaskCompleted" + i) == 0)
                {
                    // Slot i reads mission i / 10 + 1, so i = 12 uses "Total Enemies Kill In
                    // Mission2" and "Total Enemy In Mission 2"; only the second key has a space
                    // before the number.
                    int TotalEnemyKillInMission = PlayerPrefs.GetInt("Total Enemies Kill In Mission" + ((i / 10) + 1));
                    int TotalEnemyInMission = PlayerPrefs.GetInt("Total Enemy In Mission " + ((i / 10) + 1));
                    // With no enemy total saved, nothing is written, and any earlier saved value
                    // stays (0 if there is none).
                    if (TotalEnemyInMission != 0)
                    {
                        percentage = TotalEnemyKillInMission * 100 / TotalEnemyInMission;
                        // Capped at 100, unlike the stat quests, so a cleared mission shows
                        // exactly 100% and becomes claimable.
                        percentage = Mathf.Clamp(percentage, -10, 100);
                        PlayerPrefs.SetInt("Temp_percentage =" + i, percentage);
                    }
                }

            }
            if (i == 8 || i == 18 || i == 28 || i == 38 || i == 48 || i == 58 || i == 68 || i == 78 || i == 88 || i == 98)
            {
                if (PlayerPrefs.GetInt("TaskCompleted" + i) == 0)
                {
                    // Works the same way for missions 11 to 20: i = 18 gives 18 / 10 + 1 + 10 =
                    // 12.
                    int TotalEnemyKillInMission = PlayerPrefs.GetInt("Total Enemies Kill In Mission" + ((i / 10) + 1 + 10));
                    int TotalEnemyInMission = PlayerPrefs.GetInt("Total Enemy In Mission " + ((i / 10) + 1 + 10));
                    if (TotalEnemyInMission != 0)
                    {
                        percentage = TotalEnemyKillInMission * 100 / TotalEnemyInMission;
                        percentage = Mathf.Clamp(percentage, -10, 100);
                        PlayerPrefs.SetInt("Temp_percentage =" + i, percentage);
                    }
                }

            }

			if (i == 3 || i == 13 || i == 23 || i == 33 || i == 43 || i == 53 || i == 63 || i == 73 || i == 83 || i == 93)
			{
				if (PlayerPrefs.GetInt("TaskCompleted" + i) == 0)
				{
					if (Target [i] != 0)
					{

						percentage = headshot * 100 / Target [i];

					}
					else
					{
						percentage = 0;
					}
					PlayerPrefs.SetInt("Temp_percentage =" + i, percentage);
				}
			}

			if (i == 4 || i == 14 || i == 24 || i == 34 || i == 44 || i == 54 || i == 64 || i == 74 || i == 84 || i == 94)
			{
				if (PlayerPrefs.GetInt("TaskCompleted" + i) == 0)
				{
					if (Target [i] != 0)
					{
						percentage = sniper * 100 / Target [i];
					}
					else
					{
						percentage = 0;
					}
					PlayerPrefs.SetInt("Temp_percentage =" + i, percentage);
				}
			}
			if (i == 5 || i == 15 || i == 25 || i == 35 || i == 45)
			{
				if (PlayerPrefs.GetInt("TaskCompleted" + i) == 0)
				{
					if (Target [i] != 0)
					{

						percentage = shotgun * 100 / Target [i];

					}
					else
					{
						percentage = 0;
					}
					PlayerPrefs.SetInt("Temp_percentage =" + i, percentage);
				}
			}
			if (i == 55 || i == 65 || i == 75 || i == 85 || i == 95)
			{
				if (PlayerPrefs.GetInt("TaskCompleted" + i) == 0)
				{
					if (Target [i] != 0)
					{

						percentage = m4 * 100 / Target [i];

					}
					else
					{
						percentage = 0;
					}
					PlayerPrefs.SetInt("Temp_percentage =" + i, percentage);
				}
			}
			if (i == 6 || i == 16 || i == 26 || i == 36 || i == 46)
			{
				if (PlayerPrefs.GetInt("TaskCompleted" + i) == 0) {
					if (Target [i] != 0) {

						percentage = ak47 * 100 / Target [i];

					} else {
						percentage = 0;
					}
					PlayerPrefs.SetInt ("Temp_percentage =" + i, percentage);
				}
			}
			if (i == 56 || i == 66 || i == 76 || i == 86 || i == 96)
			{
				if (PlayerPrefs.GetInt("TaskCompleted" + i) == 0) {
					if (Target [i] != 0) {

						// The M9 quests count the M1911 kill stat.
						percentage = m1911 * 100 / Target [i];

					} else {
						percentage = 0;
					}
					PlayerPrefs.SetInt ("Temp_percentage =" + i, percentage);
				}
			}
			if (i == 7 || i == 17 || i == 27 || i == 37 || i == 47)
			{
				if (PlayerPrefs.GetInt("TaskCompleted" + i) == 0) {
					if (Target [i] != 0) {

						percentage = mp5 * 100 / Target [i];

					} else {
						percentage = 0;
					}
					PlayerPrefs.SetInt ("Temp_percentage =" + i, percentage);
				}
			}
			if (i == 57 || i == 67 || i == 77 || i == 87 || i == 97)
			{
				if (PlayerPrefs.GetInt("TaskCompleted" + i) == 0) {
					if (Target [i] != 0) {

						percentage = fnp * 100 / Target [i];

					} else {
						percentage = 0;
					}
					PlayerPrefs.SetInt ("Temp_percentage =" + i, percentage);
				}
			}
			if (i == 9 || i == 19 || i == 29 || i == 39 || i == 49 || i == 59 || i == 69 || i == 79 || i == 89 || i == 99)
			{
				if (PlayerPrefs.GetInt("TaskCompleted" + i) == 0) {
					if (Target [i] != 0) {

						// Distance uses the same formula on the "Total Distance Shot" stat: 150
						// against a goal of 300 gives 50%.
						percentage = distance * 100 / Target [i];

					} else {
						percentage = 0;
					}
					PlayerPrefs.SetInt ("Temp_percentage =" + i, percentage);
				}
			}

		}
			
			
		// TotalQuest is rebuilt from zero here. resetQuest does not recount it and depends on
		// claimQuest's decrement instead.
		totalquest = 0;
		PlayerPref.TotalQuest = 0;
		int temp_percentage;

		// Children are checked in hierarchy order and must come as "quest1 (1)", "quest1 (2)" and
		// so on, in sequence. A child with another name is skipped, and once an expected name is
		// missing or out of order, no later row matches.
		foreach (Transform child in transform) {

			if (child.name == "quest1 (" + (totalquest + 1) + ")") {
				// Only unclaimed quests at 100% or more add to the claimable total shown in
				// TextTotalQuest.
				if (PlayerPrefs.GetInt ("TaskCompleted" + totalquest) == 0)
				{
					temp_percentage = PlayerPrefs.GetInt ("Temp_percentage =" + totalquest);


					if (temp_percentage >= 100) {
						PlayerPref.TotalQuest++;
					}
				} else {
					// A claimed quest reads back the -10 that claimQuest stored, which LogItems
					// draws as completed.
					temp_percentage = PlayerPrefs.GetInt ("Temp_percentage =" + totalquest);
				}
				quest.Add (child.gameObject);
				items.Add (new QuestItem {
					No = totalquest,
					Percentage = temp_percentage,
					Task = QuestTask [totalquest],
					medal = medal [totalquest]
				});
				totalquest++;
			}
		
		}

		// Descending order puts claimable rows first, in-progress rows next by progress, and
		// claimed rows (-10) last; OrderByDescending keeps equal rows in child order.
		items = items
			.OrderByDescending (w => w.Percentage)
			.ToList ();
		LogItems ("Sorted");
		// Two digits with a leading zero, so 3 shows as "03".
		TextTotalQuest.text = PlayerPref.TotalQuest.ToString ("00");

	}

	/// <summary>
	/// Rebuilds the rows from the saved progress keys without recomputing stats or the claimable
	/// count. A claimed quest is shown at -10 whatever its key holds.
	/// </summary>
	public void resetQuest()
	{
		// Both lists are emptied so the rebuild starts at row 0 and items[i] keeps matching
		// quest[i].
		items.RemoveRange (0, items.Count);
		quest.Clear ();


		totalquest = 0;
		int temp_percentage;
		foreach (Transform child in transform) {

			if (child.name == "quest1 (" + (totalquest + 1) + ")") {
				if (PlayerPrefs.GetInt ("TaskCompleted" + totalquest) == 0)
				{
					temp_percentage = PlayerPrefs.GetInt ("Temp_percentage =" + totalquest);
				} else {
					temp_percentage = -10;
				}
				quest.Add (child.gameObject);
				items.Add (new QuestItem {
					No = totalquest,
					Percentage = temp_percentage,
					Task = QuestTask [totalquest],
					medal = medal [totalquest]
				});
				totalquest++;
			}

		}

		items = items
			.OrderByDescending (w => w.Percentage)
			.ToList ();
		LogItems ("Sorted");
		TextTotalQuest.text = PlayerPref.TotalQuest.ToString ("00");

	}

	/// <summary>
	/// The Claim button's handler: pays the row's medals, marks its quest completed, with one
	/// claimable quest fewer, and redraws the board.
	/// </summary>
	public void claimQuest(GameObject claim)
	{
		// The row's quest index and reward travel on the No and Price sliders that LogItems
		// filled, cast here to int.
		int n = (int)claim.transform.Find ("No").GetComponent<Slider> ().value;
		// Reloading from PlayerPrefs first makes the reward add to the saved total, not to an
		// older in-memory value.
		PlayerPref.TotalMedal = PlayerPrefs.GetInt ("TotalMedal");
		PlayerPref.TotalMedal += (int)claim.transform.Find ("Price").GetComponent<Slider> ().value;
		PlayerPrefs.SetInt ("TotalMedal", PlayerPref.TotalMedal);
		PlayerPrefs.SetInt ("TaskCompleted" + n, 1);
		// -10 marks the quest as claimed for both Start and LogItems, which show it as completed
		// and sort it last.
		PlayerPrefs.SetInt ("Temp_percentage =" + n, -10);
		// resetQuest does not recount, so this decrement is what keeps the displayed total in
		// step.
		PlayerPref.TotalQuest--;
		resetQuest ();
	}

	/// <summary>
	/// Draws items[i] into the i-th row. Each row is first reset to the in-progress look, then
	/// switched by Percentage: 100 or more shows Claim, 0 to 99 keeps the progress bar, and a
	/// negative value shows Completed and GOOD and hides the medal text.
	/// </summary>
	void LogItems (string title)
	{
		for (int i = 0; i < items.Count; i++) 
		{
			quest [i].transform.Find ("slider_percentage").gameObject.SetActive (true);
			quest [i].transform.Find ("Txt_percent").gameObject.SetActive (true);
			quest [i].transform.Find ("Completed").gameObject.SetActive (false);
			quest [i].transform.Find ("GOOD").gameObject.SetActive (false);
			quest [i].transform.Find ("Text_medal").gameObject.SetActive (true);
			quest [i].transform.Find ("Claim").gameObject.SetActive (false);

			quest [i].transform.Find ("Txt_percent").GetComponent<Text> ().text = items [i].Percentage + "%";
			quest [i].transform.Find ("Text_medal").GetComponent<Text> ().text = "+" + items [i].medal;
			// These slider values carry the quest index and reward to claimQuest when this row's
			// Claim button is pressed.
			quest [i].transform.Find ("Claim").Find ("No").GetComponent<Slider> ().value = items [i].No;
			quest [i].transform.Find ("Claim").Find ("Price").GetComponent<Slider> ().value = items [i].medal;
			quest [i].transform.Find ("slider_percentage").GetComponent<Slider> ().value = items [i].Percentage;
			quest [i].transform.Find ("Task").GetComponent<Text> ().text = items [i].Task;


			// A claimable row hides the bar and the percent text and shows the Claim button in
			// their place.
			if (items [i].Percentage >= 100)
			{
				quest [i].transform.Find ("slider_percentage").gameObject.SetActive (false);
				quest [i].transform.Find ("Txt_percent").gameObject.SetActive (false);
				quest [i].transform.Find ("Claim").gameObject.SetActive (true);
               

            }
            else if (items[i].Percentage >= 0)
            {
                quest[i].transform.Find("slider_percentage").gameObject.SetActive(true);
                quest[i].transform.Find("Txt_percent").gameObject.SetActive(true);
                quest[i].transform.Find("Completed").gameObject.SetActive(false);

            }
			else {

				quest [i].transform.Find ("slider_percentage").gameObject.SetActive (false);
				quest [i].transform.Find ("Txt_percent").gameObject.SetActive (false);
				quest [i].transform.Find ("Completed").gameObject.SetActive (true);
				quest [i].transform.Find ("GOOD").gameObject.SetActive (true);
				quest [i].transform.Find ("Text_medal").gameObject.SetActive (false);
			}

		}
	}
}
