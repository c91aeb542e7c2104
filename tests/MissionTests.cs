/*
 * Drives the mission scene's scripts through the test engine host and checks the briefing intro,
 * enemy areas, the time bomb, mission completion, bomber and mine warnings, rewarded ads, slow
 * motion and small animation scripts. Each test builds its objects with the Scene helpers and sets
 * PlayerPref statics. It then advances time with EngineHost.Frame or EngineHost.Run and asserts on
 * UI text, active flags and saved PlayerPrefs. Every test begins with Scene.Fresh, because engine
 * and preference state are static and carry over from one test to the next.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests
{
    /// <summary>
    /// Builds one briefing line under the given parent, with the Text it types into and the
    /// AudioSource it needs.
    /// </summary>
    static Typewriter Line(GameObject parent)
    {
        Typewriter line = Scene.Add<Typewriter>("Line", parent.transform);
        line.MissionDetailsTextField = line.gameObject.AddComponent<Text>();
        line.ads = line.gameObject.AddComponent<AudioSource>();
        return line;
    }

    [Fact]
    public void IntroTypesTheBriefingInTurnThenShowsTheTask()
    {
        Scene.Fresh();
        GP_manager gp = Scene.Mission();
        StartLevel_info intro = gp.GetComponent<StartLevel_info>();
        AllMissionInfo info = Scene.Add<AllMissionInfo>("AllMissionInfo");
        info.MissionName = new[] { "Factory" };
        info.MissionDate = new[] { "Monday" };
        info.MissionLocation = new[] { "Docks" };
        // Four lines chained in order, each flagged to type one field: name, date, location, then
        // the fixed initialization line.
        Typewriter[] lines = Enumerable.Range(0, 4).Select(i => Line(intro.Level_One_info)).ToArray();
        lines[0].IsName = lines[1].IsDate = lines[2].IsLocation = lines[3].IsInitialize = true;
        for (int i = 0; i < 4; i++)
        {
            lines[i].ObAllmissoninfo = info;
            // Each line hands over to the next, and the last gets null, so typing runs strictly in
            // turn and ends after the fourth line.
            lines[i].nextTypewriter = i < 3 ? lines[i + 1] : null;
        }
        // Only the last line gets the intro panel and flying camera, since finishing the chain is
        // what removes the panel and shows the camera.
        lines[3].info = intro.Level_One_info;
        lines[3].FlyingCamera = intro.FlyingCamera;
        intro.Level_One_info.AddComponent<Info>().FirstTypewriter = lines[0];
        // Mission 1 reached from the menu is the case that shows Level_One_info, not
        // other_level_info, and the task text is what the task panel should display afterwards.
        PlayerPref.MissionNo = 1;
        PlayerPref.IsComeFromMenu = true;
        PlayerPref.MissionTask = "Defuse the bomb";

        EngineHost.Frame();
        Assert.True(intro.Level_One_info.activeSelf);
        EngineHost.Run(0.1f);
        // After 0.1 s the first line has started but the second is still empty, which shows the
        // handover waits for the previous line to finish.
        Assert.NotEqual("", lines[0].MissionDetailsTextField.text);
        Assert.Equal("", lines[1].MissionDetailsTextField.text);
        EngineHost.Run(3f);
        Assert.Equal(new[] { "任务: Factory", "日期: Monday", "位置: Docks", "初始化任务序列……" }, lines.Select(l => l.MissionDetailsTextField.text));
        Assert.True(intro.FlyingCamera.activeSelf);
        GP_animation task = gp.GetComponent<GP_animation>();
        Assert.True(task.TargetTask.gameObject.activeSelf);
        Assert.Equal("Defuse the bomb", task.TxtTargetTask.text);
        // A destroyed UnityEngine.Object converts to false, so this asserts the intro panel was
        // destroyed and not just hidden.
        Assert.False(intro.Level_One_info);
    }

    [Fact]
    public void IntroDependsOnTheMissionAndOnComingFromTheMenuAndTypingCanBeSkipped()
    {
        Scene.Fresh();
        StartLevel_info intro = Scene.Mission().GetComponent<StartLevel_info>();
        PlayerPref.MissionNo = 3;
        PlayerPref.IsComeFromMenu = true;
        EngineHost.Frame();
        // Any mission other than 1 from the menu uses the generic intro panel.
        Assert.True(intro.other_level_info.activeSelf);
        Assert.False(intro.Level_One_info.activeSelf);

        // A second scene in the same test, started with the flags the first start left behind,
        // skips the intro: the task panel and flying camera are active after one frame.
        EngineHost.NewScene();
        GP_manager gp = Scene.Mission();
        EngineHost.Frame();
        Assert.True(gp.GetComponent<GP_animation>().TargetTask.gameObject.activeSelf);
        Assert.True(gp.GetComponent<StartLevel_info>().FlyingCamera.activeSelf);

        Typewriter line = Line(gp.gameObject);
        line.IsInitialize = true;
        line.StartTyping();
        EngineHost.Run(0.1f);
        // Setting doSkip part way stops typing where it is; the text no longer changes and never
        // reaches the full line.
        line.doSkip = true;
        string typed = line.MissionDetailsTextField.text;
        EngineHost.Run(1f);
        Assert.Equal(typed, line.MissionDetailsTextField.text);
        Assert.NotEqual("初始化任务序列……", typed);
    }

    [Fact]
    public void EnemyAreasOpenOneAfterAnother()
    {
        Scene.Fresh();
        Target target = Scene.Add<Target>("Target");
        // Two areas, the first with 2 enemies and the second with 1.
        target.GPTargetArea = new[] { 2, 1 }.Select(n => new Target.GP_TargetArea { Enemyies = Enumerable.Range(0, n).Select(i => Scene.Obj("Enemy")).ToArray() }).ToArray();
        EngineHost.Frame();
        GameObject[] first = target.GPTargetArea[0].Enemyies, second = target.GPTargetArea[1].Enemyies;
        Assert.True(first.All(e => e.activeSelf));
        Assert.False(second[0].activeSelf);
        // Each checkClearArea call counts one kill in the open area. The second area opens only
        // after the first call that clears area 0, here the second call.
        target.checkClearArea();
        Assert.False(second[0].activeSelf);
        target.checkClearArea();
        Assert.True(second[0].activeSelf);
        // The third call clears area 1, and the fourth shows counts stay at the area sizes, ending
        // at {2, 1}.
        target.checkClearArea();
        target.checkClearArea();
        Assert.Equal(new[] { 2, 1 }, target.GPTargetArea.Select(a => a.killEnemy));
    }

    [Fact]
    public void TimeBombCountsDownAndIsDefusedByLookingAtItUpClose()
    {
        Scene.Fresh();
        PlayerPref.MissionNo = 1;
        GP_manager gp = Scene.Mission();
        gp.TotalExtraTask = 1;
        // DefuseBombTime is in minutes, so 2 gives a two-minute clock; one minute with 61 s
        // elapsed reads 00:00 in the next test.
        gp.DefuseBombTime = 2;
        TimeBomb bomb = Scene.Add<TimeBomb>("TimeBomb");
        bomb.tag = "timeBomb";
        bomb.transform.position = new Vector3(0, 0, 10);
        bomb.gameObject.AddComponent<Collider>().radius = 2;
        bomb.gameObject.AddComponent<AudioSource>();
        Scene.Fill<TextMesh>(bomb);
        Scene.Fill<GameObject>(bomb, false);
        bomb.MMIcon = Scene.Add<bl_MiniMapItem>("MiniMapIcon");
        // A crate sits 3 units above the eye's later spot at z 6.5, so pitching the eye up points
        // it at the crate instead of the bomb.
        Scene.Add<Collider>("Crate").transform.position = new Vector3(0, 3, 6.5f);
        Transform eye = GameObject.Find("Weapon Camera").transform;
        EngineHost.Frame();
        // Kill counts are set after the first frame, because starting the mission resets them to
        // zero, as the last check of the completion test shows.
        PlayerPref.TotalEnemy = PlayerPref.KillEnemy = 4;

        EngineHost.Run(0.1f);
        Assert.Equal("01:59", bomb.TxtTimeBump.text);
        // At z 3.5 the eye is 6.5 from the bomb, too far to start defusing, so the bar stays empty
        // while the clock keeps running.
        eye.position = new Vector3(0, 0, 3.5f);
        EngineHost.Run(1f);
        Assert.Equal("01:58", bomb.TxtTimeBump.text);
        Assert.Equal("", bomb.Bar.text);

        // At 3.5 units the bomb is close enough, and one second of looking at it shows a bar of
        // four dashes.
        eye.position = new Vector3(0, 0, 6.5f);
        EngineHost.Run(1f);
        Assert.Equal("----", bomb.Bar.text);
        // Pitched -90 degrees the eye faces the crate, and the bar holds at four dashes instead of
        // moving.
        eye.eulerAngles = new Vector3(-90, 0, 0);
        EngineHost.Run(2f);
        Assert.Equal("----", bomb.Bar.text);
        eye.eulerAngles = new Vector3(0, 0, 0);
        EngineHost.Run(1f);
        // The bar only moves while the bomb is in view: one more second takes it from four dashes
        // to two, and facing away holds it there.
        Assert.Equal("--", bomb.Bar.text);
        eye.eulerAngles = new Vector3(0, 180, 0);
        EngineHost.Run(2f);
        Assert.Equal("--", bomb.Bar.text);
        eye.eulerAngles = new Vector3(0, 0, 0);
        // Finishing the bar stops the clock, records the extra task as 1 of 1, removes the minimap
        // icon and completes the mission.
        EngineHost.Run(1.5f);
        Assert.Equal("停止", bomb.TxtTimeBump.text);
        Assert.Equal("", bomb.Bar.text);
        Assert.Equal("炸弹扩散  1/1", gp.GetComponent<GP_animation>().TxtExtraTask.text);
        Assert.False(bomb.MMIcon);
        Assert.True(gp.GPMain.MissionComplete.activeSelf);
        // Completing mission 1 raises the unlock count to 2 and saves the mission's enemy total
        // under its own key.
        Assert.Equal(2, PlayerPrefs.GetInt("Total_unlock_levels"));
        Assert.Equal(4, PlayerPrefs.GetInt("Total Enemy In Mission 1"));
    }

    [Fact]
    public void TimeBombClockStopsAtZeroWhenTimeRunsOut()
    {
        Scene.Fresh();
        Scene.Mission().DefuseBombTime = 1;
        TimeBomb bomb = Scene.Add<TimeBomb>("TimeBomb");
        Scene.Fill<TextMesh>(bomb);
        EngineHost.Run(61f);
        Assert.Equal("00:00", bomb.TxtTimeBump.text);
    }

    [Fact]
    public void MissionCompletesOnlyWithKillsAndBombsDoneAndNeverLowersUnlocks()
    {
        Scene.Fresh();
        PlayerPrefs.SetInt("Total_unlock_levels", 5);
        PlayerPref.MissionNo = 3;
        PlayerPref.TotalEnemy = 2;
        GP_manager gp = Scene.Mission();
        gp.TotalExtraTask = 1;
        EngineHost.Frame();
        // Enough kills with no bomb, or a bomb with too few kills, must each leave the mission
        // incomplete.
        foreach ((int kills, int bombs) in new[] { (1, 1), (2, 0) })
        {
            PlayerPref.KillEnemy = kills;
            PlayerPref.ExtraTask_achivement = bombs;
            gp.CheckMissionCompleteCondition();
            Assert.False(gp.GPMain.MissionComplete.activeSelf);
        }
        PlayerPref.ExtraTask_achivement = 1;
        gp.CheckMissionCompleteCondition();
        Assert.True(gp.GPMain.MissionComplete.activeSelf);
        // Finishing mission 3 with 5 levels already unlocked keeps 5, so the unlock count is never
        // lowered.
        Assert.Equal(5, PlayerPrefs.GetInt("Total_unlock_levels"));
        Assert.Equal(2, PlayerPrefs.GetInt("Total Enemies Kill In Mission3"));

        EngineHost.NewScene();
        Scene.Mission();
        EngineHost.Frame();
        // Starting a new mission scene resets the kill and extra-task counters.
        Assert.Equal((0, 0), (PlayerPref.KillEnemy, PlayerPref.ExtraTask_achivement));
    }

    [Fact]
    public void SuicideBomberWarnsOnceThenBlowsUpClose()
    {
        Scene.Fresh();
        GP_manager gp = Scene.Mission();
        GameObject warning = gp.GetComponent<ExtraItemADs>().SuicideNearby.gameObject;
        Suicide bomber = Scene.Add<Suicide>("Bomber");
        bomber.gameObject.AddComponent<Animator>();
        bomber.Target = GameObject.Find("FPS Player").transform;
        // At 31 units from the player no warning shows; at 20 it does.
        bomber.transform.position = new Vector3(0, 0, 31);
        EngineHost.Frame();
        Assert.False(warning.activeSelf);
        bomber.transform.position = new Vector3(0, 0, 20);
        EngineHost.Frame();
        Assert.True(warning.activeSelf);
        // Once the warning is hidden it stays hidden while the bomber is still near, so it fires
        // only once.
        warning.SetActive(false);
        EngineHost.Frame();
        Assert.False(warning.activeSelf);

        // At 2 units the bomber ends the game, places the explosion at its own position and
        // deactivates itself.
        bomber.transform.position = new Vector3(0, 0, 2);
        EngineHost.Frame();
        Assert.True(gp.GPMain.GameOver.activeSelf);
        Assert.Equal(2f, gp.GPMain.Explosion.transform.position.z);
        Assert.False(bomber.gameObject.activeSelf);
    }

    [Fact]
    public void MinesNoticeShowsOnceForAllMinesAndTheLightPulses()
    {
        Scene.Fresh();
        PlayerPref.is_apply_chang = true;
        GameObject notice = Scene.Mission().GetComponent<ExtraItemADs>().MinesNearby.gameObject;
        MineLight[] mines = { Scene.Add<MineLight>("Mine"), Scene.Add<MineLight>("Mine") };
        foreach (MineLight mine in mines)
        {
            mine.gameObject.AddComponent<Renderer>();
            // Both mines start 20 units away, outside the range that shows the notice.
            mine.transform.position = new Vector3(0, 0, 20);
        }
        EngineHost.Frame();
        Assert.False(notice.activeSelf);
        mines[0].transform.position = new Vector3(0, 0, 9);
        EngineHost.Frame();
        Assert.True(notice.activeSelf);
        notice.SetActive(false);
        // A second mine coming closer does not reshow the hidden notice, so the notice is shared
        // by all mines, not one per mine.
        mines[1].transform.position = new Vector3(0, 0, 5);
        EngineHost.Frame();
        Assert.False(notice.activeSelf);

        Material light = mines[0].GetComponent<Renderer>().material;
        // Over 60 frames the light's inner colour power should sweep the full range from 0.25 to
        // 1.
        float[] power = Enumerable.Range(0, 60).Select(i => { EngineHost.Frame(); return light.GetFloat("_InnerColorPower"); }).ToArray();
        Assert.Equal((0.25f, 1f), (power.Min(), power.Max()));
    }

    [Fact]
    public void PlayModeAdsGrantTheirReward()
    {
        Scene.Fresh();
        GP_manager gp = Scene.Mission();
        EngineHost.Frame();
        UnityAdsExample ads = gp.GetComponent<UnityAdsExample>();
        ExtraItemADs extra = gp.GetComponent<ExtraItemADs>();
        PlayerPref.TotalGrenade = 2;
        PlayerPref.TotalArmor = 1;
        PlayerPref.Ammo = 5;
        // Scene.Fresh makes every ad report Finished, so each rewarded ad grants at once: grenades
        // go 2 to 3, armor 1 to 2, health to 100 and ammo 5 to 35.
        ads.ShowRewardedAd("Playmode_Grenade");
        Assert.Equal("3", gp.GPMain.TxtGarnade.text);
        Assert.Equal(3, PlayerPrefs.GetInt("TotalGarnade"));
        Assert.True(extra.FreeGrenade.gameObject.activeSelf);
        ads.ShowRewardedAd("Playmode_Armor");
        Assert.Equal("2", gp.GPMain.TxtArmor.text);
        Assert.True(gp.GPMain.Armor.activeSelf);
        ads.ShowRewardedAd("Playmode_Health");
        Assert.Equal("100", extra.TxtHealth.text);
        ads.ShowRewardedAd("Playmode_Bullet");
        Assert.Equal("35", extra.TxtAmmo.text);
    }

    [Fact]
    public void SlowMotionScalesTimeAndThePhysicsStep()
    {
        Scene.Fresh();
        Scene.Add<TimeManager>("TimeManager").DoSlowmotion();
        // The physics step scales with time: 0.02 × 0.05 = 0.001.
        Assert.Equal(0.05f, Time.timeScale);
        Assert.Equal(0.001f, Time.fixedDeltaTime, 6);
        EngineHost.Run(1f);
        // Time scale climbs 0.5 per second of the run: 0.05 + 0.5 = 0.55 after one second. After
        // 1.5 more it would pass 1, so it is capped at 1 and the step goes back to 0.02.
        Assert.Equal(0.55f, Time.timeScale, 3);
        EngineHost.Run(1.5f);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0.02f, Time.fixedDeltaTime);
    }

    [Fact]
    public void PointerBobsDownAndUpAndObjectSpinsRoundY()
    {
        Scene.Fresh();
        MovePointout pointer = Scene.Add<MovePointout>("Pointer");
        pointer.transform.position = new Vector3(0, 10, 0);
        RotateGameobject spinner = Scene.Add<RotateGameobject>("Spinner");
        EngineHost.Frame();
        float[] y = Enumerable.Range(0, 40).Select(i => { EngineHost.Frame(); return pointer.transform.position.y; }).ToArray();
        // Starting at y 10, the pointer reaches 5 within 16 frames and is back at 10 by the later
        // frames.
        Assert.Equal(5f, y.Take(16).Min());
        Assert.Equal(10f, y.Skip(20).Max());
        float turned = spinner.transform.eulerAngles.y;
        EngineHost.Run(1f);
        // The spinner turns 10 degrees about y per second.
        Assert.Equal(10f, spinner.transform.eulerAngles.y - turned, 3);
    }

    [Fact]
    public void StartAnimationsPlayTheirStateAndTheGunShowsAfter32Seconds()
    {
        Scene.Fresh();
        StartAnimaton door = Scene.Add<StartAnimaton>("Door");
        door.AnimationNamme = "Open";
        StartAnimaiotn hands = Scene.Add<StartAnimaiotn>("Hands");
        hands.anim_name = "Draw";
        hands.Gun = Scene.Obj("Gun");
        foreach (Component c in new Component[] { door, hands }) c.gameObject.AddComponent<Animator>();
        EngineHost.Frame();
        Assert.True(door.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Open"));
        Assert.True(hands.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Draw"));
        Assert.False(hands.Gun.activeSelf);
        // The gun stays hidden until 32 s: still off at 31.9 s and on by 32.1 s.
        EngineHost.Run(31.9f);
        Assert.False(hands.Gun.activeSelf);
        EngineHost.Run(0.2f);
        Assert.True(hands.Gun.activeSelf);
    }
}
