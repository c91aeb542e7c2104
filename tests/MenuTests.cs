/*
 * Drives the menu scripts through the stub engine: most tests start from Scene.Fresh or a new
 * scene, build just the objects a script reads with the Scene helpers, run frames through
 * EngineHost, then check saved PlayerPrefs values, which objects are active, and texts. The helper
 * builders QuestBoard, Levels and Settings wire fixed data, such as quest targets, car prices and
 * toggles, so each expected number can be traced from its inputs. Escape presses, ad results and
 * store payment are simulated through TapKey, Advertisement.TestResult and
 * Billing.Store.SetPaidForTest.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void MenuNavigationAndEscapeReturnToTheMainMenu()
    {
        Scene.Fresh();
        MM_Animation menu = Scene.Menu();
        EngineHost.Frame();
        Assert.True(menu.MainMenu.gameObject.activeSelf);

        menu.MenuToSetting();
        Assert.True(menu.Setting.gameObject.activeSelf);
        Assert.False(menu.MainMenu.gameObject.activeSelf);
        // Fire is switched off by hand so the next assertion shows that leaving Setting with
        // Escape turns it back on.
        menu.Fire.SetActive(false);
        EngineHost.TapKey(KeyCode.Escape);
        Assert.True(menu.MainMenu.gameObject.activeSelf);
        Assert.False(menu.Setting.gameObject.activeSelf);
        Assert.True(menu.Fire.activeSelf);

        menu.MenuToShop();
        // The balance is changed while the shop is open, so the "70" checked below shows the main
        // menu rereads TotalDoller on the way back rather than keeping the text it showed at
        // start.
        PlayerPrefs.SetInt("TotalDoller", 70);
        EngineHost.TapKey(KeyCode.Escape);
        Assert.True(menu.MainMenu.gameObject.activeSelf);
        Assert.False(menu.Shop.gameObject.activeSelf);
        Assert.Equal("70", menu.GetComponent<MM_manager>().TxtDoller.text);

        // The level selection panel is given a LevelSelection child; Escape from it must return to
        // the main menu and leave Application.quitRequested false.
        Levels().transform.SetParent(menu.LevelSelection.transform);
        menu.MenuToLevelSelection();
        EngineHost.TapKey(KeyCode.Escape);
        Assert.True(menu.MainMenu.gameObject.activeSelf);
        Assert.False(Application.quitRequested);
    }

    [Fact]
    public void EscapeFromTheStoreOpenedInTheShopReturnsToTheMenu()
    {
        Scene.Fresh();
        MM_Animation menu = Scene.Menu();
        EngineHost.Frame();
        menu.MenuToShop();
        // Store is opened from inside the shop, two levels deep, and a single Escape is expected
        // to land on the main menu, not on the shop.
        menu.ShopToStore();
        EngineHost.TapKey(KeyCode.Escape);
        Assert.True(menu.MainMenu.gameObject.activeSelf);
        Assert.False(menu.Store.gameObject.activeSelf);
    }

    /// <summary>A started quest board of four rows, for a 20-kill quest paying 7 medals and a 5-minute quest.</summary>
    static Quest QuestBoard()
    {
        Quest board = Scene.Add<Quest>("Quest");
        // Target holds one goal per quest index; only the first two are set, 20 kills and 5 for
        // the time quest, and medal[0] is the 7 paid for claiming the first.
        board.Target = new int[100];
        board.Target[0] = 20;
        board.Target[1] = 5;
        board.medal = new[] { 7, 0, 0, 0 };
        board.TextTotalQuest = Scene.Add<Text>("TotalQuest");
        for (int i = 1; i <= 4; i++)
        {
            // Each of the four rows carries the child names the board looks up: two status
            // markers, three texts, a progress slider and a Claim object with its own two sliders.
            Transform row = Scene.Obj("quest1 (" + i + ")", board.transform).transform;
            foreach (string name in new[] { "Completed", "GOOD" }) Scene.Obj(name, row);
            foreach (string name in new[] { "Txt_percent", "Text_medal", "Task" }) Scene.Add<Text>(name, row);
            Scene.Add<Slider>("slider_percentage", row);
            Transform claim = Scene.Obj("Claim", row).transform;
            Scene.Add<Slider>("No", claim);
            Scene.Add<Slider>("Price", claim);
        }
        // One frame lets the board's start-up code read the saved totals and lay out the rows
        // before the caller asserts on them.
        EngineHost.Frame();
        return board;
    }

    [Fact]
    public void QuestBoardShowsRowsByProgressAndCompletedLast()
    {
        Scene.Fresh();
        // 23 kills against the 20-kill target is the 115% asserted for the first row, which is why
        // only that row's Claim is shown.
        PlayerPrefs.SetInt("Total Enemies Kills In All Missions", 23);
        PlayerPrefs.SetFloat("Total Time Played", 150);
        PlayerPrefs.SetInt("Total HeadShot", 5);
        PlayerPrefs.SetInt("TotalMedal", 10);
        Quest board = QuestBoard();
        Assert.Equal(new[] { "115%", "40%", "0%", "0%" }, board.quest.Select(q => q.transform.Find("Txt_percent").GetComponent<Text>().text));
        Assert.True(board.quest[0].transform.Find("Claim").gameObject.activeSelf);
        Assert.False(board.quest[1].transform.Find("Claim").gameObject.activeSelf);
        Assert.Equal("01", board.TextTotalQuest.text);

        // Claiming adds the first quest's 7 medals to the saved 10, giving 17, and the claimable
        // count shown drops from "01" to "00".
        board.claimQuest(board.quest[0].transform.Find("Claim").gameObject);
        Assert.Equal(17, PlayerPrefs.GetInt("TotalMedal"));
        Assert.Equal("00", board.TextTotalQuest.text);
        ClaimedLast(board);
        // The board is built again in a new scene to check that the claimed quest's place at the
        // end comes from saved data, not from the first board's objects.
        EngineHost.NewScene();
        ClaimedLast(QuestBoard());

        // A claimed quest sits in the last row with Completed shown and no Claim, and its item's
        // No is 0.
        void ClaimedLast(Quest shown)
        {
            Assert.Equal(0, shown.items[3].No);
            Assert.True(shown.quest[3].transform.Find("Completed").gameObject.activeSelf);
            Assert.False(shown.quest[3].transform.Find("Claim").gameObject.activeSelf);
            Assert.False(shown.quest[0].transform.Find("Completed").gameObject.activeSelf);
        }
    }

    [Fact]
    public void RewardedAdsGrantTheirTypeOnlyWhenWatched()
    {
        Scene.Fresh();
        PlayerPrefs.SetInt("TotalMedal", 10);
        MM_Animation menu = Scene.Menu();
        UnityAdsExample ads = menu.gameObject.AddComponent<UnityAdsExample>();
        // Both reward objects start inactive, so the panel being active afterwards shows the ad
        // path switched it on.
        ads.RewardAds = Scene.Obj("RewardAds", null, false);
        ads.RewardAds_panal = Scene.Obj("RewardAds_panal", null, false);
        Text rewardText = Scene.Add<Text>("RewardText", ads.RewardAds.transform);
        string[] kinds = { "grenade", "armor", "medal", "cash" };
        // One child per reward kind; after an ad exactly the child for the granted kind should be
        // active.
        foreach (string kind in kinds) Scene.Obj(kind, ads.RewardAds.transform);
        EngineHost.Frame();

        // A watched Medal ad adds 3 to the saved 10, giving 13, and the menu text, the reward text
        // and the medal icon all follow.
        ads.ShowRewardedAd("Medal");
        Assert.Equal(13, PlayerPrefs.GetInt("TotalMedal"));
        Assert.Equal("13", menu.GetComponent<MM_manager>().TxtMedal.text);
        Assert.True(ads.RewardAds_panal.activeSelf);
        Assert.Equal("勋章 + 3", rewardText.text);
        Assert.Equal(new[] { "medal" }, kinds.Where(k => ads.RewardAds.transform.Find(k).gameObject.activeSelf));

        // A cash ad from no saved coins gives 15; once TestResult is Skipped the same call leaves
        // 15, so only watched ads pay.
        ads.ShowRewardedAd("Cash");
        Assert.Equal(15, PlayerPrefs.GetInt("TotalDoller"));
        Advertisement.TestResult = ShowResult.Skipped;
        ads.ShowRewardedAd("Cash");
        Assert.Equal(15, PlayerPrefs.GetInt("TotalDoller"));
    }

    [Fact]
    public void StorePurchasesPayOutOnlyOnceAndOnlyWhenPaid()
    {
        Scene.Fresh();
        PlayerPrefs.SetInt("TotalDoller", 100);
        BuyProdectIAP shop = Scene.Add<BuyProdectIAP>("Store");
        Scene.Fill<Text>(shop);
        EngineHost.Frame();
        // Before any payment is reported, buying 210 cash leaves the saved 100 untouched.
        shop.BuyItemCash(210);
        Assert.Equal(100, PlayerPrefs.GetInt("TotalDoller"));

        // With the billing stub reporting a paid purchase, 100 + 210 gives 310 and the text
        // follows; the medal buy starts from no saved medals, so 45 is the whole total, and
        // CashADs adds nothing to cash.
        Billing.Store.SetPaidForTest(true);
        shop.BuyItemCash(210);
        Assert.Equal(310, PlayerPrefs.GetInt("TotalDoller"));
        Assert.Equal("310", shop.TxtDoller.text);
        shop.BuyItemMedal(45);
        Assert.Equal(45, PlayerPrefs.GetInt("TotalMedal"));
        shop.CashADs();
        Assert.Equal(310, PlayerPrefs.GetInt("TotalDoller"));
    }

    /// <summary>LevelSelection with 10 level boxes and three cars priced 0, 300 and 500.</summary>
    static LevelSelection Levels()
    {
        // carmodel and the private static portion_no are reset, the latter through reflection,
        // because static fields keep their values from one test to the next in the same process.
        LevelSelection.carmodel = 0;
        typeof(LevelSelection).GetField("portion_no", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, 0);
        LevelSelection levels = Scene.Add<LevelSelection>("LevelSelection");
        Scene.Fill<Image>(levels);
        Scene.Fill<Slider>(levels);
        Scene.Fill<Text>(levels);
        Scene.Fill<Toggle>(levels);
        levels.locks = Scene.Obj("locks");
        levels.Text_levelno = Enumerable.Range(1, 10).Select(i => Scene.Add<Text>("Level" + i)).ToArray();
        levels.lock_ = Enumerable.Range(1, 10).Select(i => Scene.Obj("lock" + i)).ToArray();
        levels.Cars = Enumerable.Range(0, 3).Select(i => Scene.Obj("Car" + i)).ToArray();
        // Builds sprite arrays of the given length with distinct instances, so tests can use
        // Assert.Same to tell which sprite a button shows.
        Func<int, Sprite[]> sprites = n => Enumerable.Range(0, n).Select(i => new Sprite()).ToArray();
        levels.car_name_sprite = sprites(3);
        levels.car_price_sprite = sprites(7);
        levels.btn_play_car_img = sprites(2);
        levels.btn_buy_car_img = sprites(2);
        // Car 0 is free, car 1 costs 300 and car 2 costs 500; the stat arrays differ per car so a
        // slider value tells which car is on show.
        levels.car_price = new[] { 0, 300, 500 };
        levels.power = new[] { 10, 20, 30 };
        levels.speed = new[] { 11, 21, 31 };
        levels.defence = new[] { 12, 22, 32 };
        return levels;
    }

    [Fact]
    public void CarIsBoughtWithCoinsEqualToItsPrice()
    {
        Scene.Fresh();
        PlayerPrefs.SetInt("TotalDoller", 299);
        LevelSelection levels = Levels();
        EngineHost.Frame();
        Assert.Equal("299", levels.Total_coins.text);
        // Car 1 costs 300, so with 299 coins the purchase fails and no is_car_buyed1 flag is
        // saved.
        levels.Btn_car_next();
        levels.Btn_buy();
        Assert.Equal(299, PlayerPrefs.GetInt("TotalDoller"));
        Assert.Equal(0, PlayerPrefs.GetInt("is_car_buyed1"));

        // Both the saved TotalDoller and the static PlayerPref.TotalDoller are set to exactly 300,
        // and both must read 0 after the buy, which checks that a price equal to the balance is
        // enough.
        PlayerPrefs.SetInt("TotalDoller", PlayerPref.TotalDoller = 300);
        levels.Btn_buy();
        Assert.Equal(1, PlayerPrefs.GetInt("is_car_buyed1"));
        Assert.Equal(new[] { 0, 0 }, new[] { PlayerPrefs.GetInt("TotalDoller"), PlayerPref.TotalDoller });
        Assert.Equal("0", levels.Total_coins.text);
        // Once owned, the car shows the first play-button sprite and its lock is hidden.
        Assert.Same(levels.btn_play_car_img[0], levels.btn_play_car.sprite);
        Assert.False(levels.locks.activeSelf);
    }

    [Fact]
    public void SortedItemsAreLoggedUnderTheTitleInStartPosOrder()
    {
        Scene.Fresh();
        SortedItems sorted = Scene.Add<SortedItems>("Items");
        // Scene.Log captures console output during the first frame, in which SortedItems sorts and
        // prints its items.
        string log = Scene.Log(() => EngineHost.Frame());
        // Start positions come out ascending, 1, 2, 4, 5, and the log ends with the Sorted title
        // and one line per item in that order.
        Assert.Equal(new[] { 1, 2, 4, 5 }, sorted.items.Select(i => i.startPos));
        string nl = Environment.NewLine;
        Assert.EndsWith("Sorted" + nl + "1 ITEM01 ITEMTYPE1" + nl + "2 ITEM75 ITEMTYPE1" + nl + "4 ITEM64 ITEMTYPE4" + nl + "5 ITEM05 ITEMTYPE1" + nl, log);
    }

    /// <summary>MM_Setting with its toggles, each with a "Background" image, and two sounds under OBSound.</summary>
    static MM_Setting Settings()
    {
        MM_Setting setting = Scene.Add<MM_Setting>("Setting");
        Scene.Fill<Toggle>(setting);
        // Each toggle gets the Background image child that the first-run assertions look for.
        foreach (Toggle t in new[] { setting.sound, setting.music, setting.quality, setting.auto_shoot }) Scene.Add<Image>("Background", t);
        setting.sensitivity = Scene.Add<Slider>("sensitivity");
        setting.bbmusic = Scene.Add<AudioSource>("music");
        setting.OBSound = Scene.Obj("Sounds").transform;
        Scene.Add<AudioSource>("Shot", setting.OBSound);
        Scene.Add<AudioSource>("Fire", setting.OBSound);
        EngineHost.Frame();
        return setting;
    }

    [Fact]
    public void SettingsAreWrittenOnFirstRunSavedWhenChangedAndReadBack()
    {
        Scene.Fresh();
        MM_Setting setting = Settings();
        // On first run every switch is saved as 1 and the float under the key sensivity as 1;
        // quality on gives level 3 here and off gives 4 below.
        Assert.All(new[] { "sound", "music", "autoshoot", "lowquality" }, key => Assert.Equal(1, PlayerPrefs.GetInt(key)));
        Assert.Equal(1f, PlayerPrefs.GetFloat("sensivity"));
        Assert.True(setting.bbmusic.isPlaying);
        Assert.Equal(3, QualitySettings.GetQualityLevel());
        Assert.All(new[] { setting.sound, setting.music, setting.quality, setting.auto_shoot }, t => Assert.False(t.transform.Find("Background").GetComponent<Image>().enabled));

        AudioSource[] sources = setting.OBSound.GetComponentsInChildren<AudioSource>();
        // The two sounds keep different volumes, 1 for Shot and 0.1 for Fire; turning sound off
        // zeroes both and turning it back on restores both.
        Assert.Equal(new[] { 1f, 0.1f }, sources.Select(a => a.volume));
        setting.sound.isOn = false;
        Assert.Equal(new[] { 0f, 0f }, sources.Select(a => a.volume));
        Assert.Equal(0, PlayerPrefs.GetInt("sound"));
        setting.sound.isOn = true;
        Assert.Equal(new[] { 1f, 0.1f }, sources.Select(a => a.volume));
        setting.music.isOn = false;
        Assert.False(setting.bbmusic.isPlaying);
        setting.quality.isOn = false;
        Assert.Equal(4, QualitySettings.GetQualityLevel());
        setting.sensitivity.value = 0.4f;
        Assert.Equal(0.4f, PlayerPrefs.GetFloat("sensivity"));

        // Sound is turned off again before leaving the scene so the reload must bring it back from
        // the saved 0.
        setting.sound.isOn = false;
        EngineHost.NewScene();
        // Quality is forced to 0 so the 4 read after reload can only come from the saved setting,
        // not from the level left over in QualitySettings.
        QualitySettings.SetQualityLevel(0);
        setting = Settings();
        Assert.False(setting.sound.isOn);
        Assert.False(setting.music.isOn);
        Assert.Equal(4, QualitySettings.GetQualityLevel());
        Assert.Equal(0.4f, setting.sensitivity.value);
        // Fire's volume is 0 after reload because sound was saved as off.
        Assert.Equal(0f, setting.OBSound.Find("Fire").GetComponent<AudioSource>().volume);
    }

    static string Locks(LevelSelection levels)
    {
        // One letter per level box: L when its lock is active, o when it is open.
        return string.Concat(levels.lock_.Select(l => l.activeSelf ? "L" : "o"));
    }

    [Fact]
    public void LevelPagesShowTenLevelsAndLockThoseNotUnlocked()
    {
        Scene.Fresh();
        LevelSelection levels = Levels();
        EngineHost.Frame();
        // With nothing saved only level 1 is open.
        Assert.Equal("oLLLLLLLLL", Locks(levels));

        Scene.Fresh();
        // With 12 levels unlocked the whole first page is open; Back on the first page stays on
        // level 1, and Next shows 11 to 20 with just 11 and 12 open.
        PlayerPrefs.SetInt("Total_unlock_levels", 12);
        levels = Levels();
        EngineHost.Frame();
        Assert.Equal("oooooooooo", Locks(levels));
        levels.Btn_Back_level();
        Assert.Equal("1", levels.Text_levelno[0].text);
        levels.Btn_Next_level();
        Assert.Equal(Enumerable.Range(11, 10).Select(i => i.ToString()), levels.Text_levelno.Select(t => t.text));
        Assert.Equal("ooLLLLLLLL", Locks(levels));
        Assert.Equal(0.1f, levels.level_slider.value);
        // Starting from 11, twelve more pages of ten would reach 131, so the asserted 101 checks
        // that paging stops with 101 as its first level.
        for (int i = 0; i < 12; i++) levels.Btn_Next_level();
        Assert.Equal("101", levels.Text_levelno[0].text);
    }

    [Fact]
    public void CarsWrapRoundShowOwnershipAndSoundToggles()
    {
        Scene.Fresh();
        PlayerPrefs.SetInt("TotalDoller", 1000);
        LevelSelection levels = Levels();
        EngineHost.Frame();
        // Back from car 0 wraps to car 2, whose stats are 30, 31 and 32; it is not owned, so the
        // buy sprite and the lock show.
        levels.Btn_car_back();
        Assert.Equal(new[] { 30f, 31f, 32f }, new[] { levels.sliderPower.value, levels.sliderspeed.value, levels.sliderdefence.value });
        Assert.Same(levels.btn_buy_car_img[0], levels.btn_buy_car.sprite);
        Assert.True(levels.locks.activeSelf);
        // Next from car 2 wraps to car 0, which is free, so its lock is hidden and Btn_buy leaves
        // the 1000 coins as they were.
        levels.Btn_car_next();
        Assert.Equal(10f, levels.sliderPower.value);
        Assert.Same(levels.btn_buy_car_img[1], levels.btn_buy_car.sprite);
        Assert.False(levels.locks.activeSelf);
        levels.Btn_buy();
        Assert.Equal(1000, PlayerPrefs.GetInt("TotalDoller"));

        // AudioListener.volume is expected to follow the toggle each time soundonoff runs: 0 when
        // off, 1 when on.
        levels.toggle_sound.isOn = false;
        levels.soundonoff();
        Assert.Equal(0f, AudioListener.volume);
        levels.toggle_sound.isOn = true;
        levels.soundonoff();
        Assert.Equal(1f, AudioListener.volume);
    }

    [Fact]
    public void LoadingALevelSetsItsMissionFillsItsSliderAndLoadsItsScene()
    {
        Scene.Fresh();
        bool built = false;
        // Registers a builder for build index 2 that only records that it ran, so the test can see
        // when the loaded scene is built.
        SceneList.Scenes[2] = () => built = true;
        MM_Animation menu = Scene.Menu();
        Slider[] sliders = { Scene.Add<Slider>("Loading1", null, false), Scene.Add<Slider>("Loading2", null, false) };
        menu.GetComponent<MM_manager>().OBLevelselection = new MM_manager.MM_Levelselection { LoadingSlder = sliders };
        Loading loading = menu.gameObject.AddComponent<Loading>();
        loading.info = Scene.Add<AllMissionInfo>("AllMissionInfo");
        loading.info.MissionTask = new[] { "task 1", "task 2" };
        loading.info.MissionName = new[] { "name 1", "name 2" };
        loading.info.TotalKillInMission = new[] { 5, 7 };
        EngineHost.Frame();
        // IsComeFromMenu is cleared first so the true asserted below must come from LoadLevel.
        PlayerPref.IsComeFromMenu = false;

        // Level 2 takes the second entries of MissionTask, MissionName and TotalKillInMission and
        // shows the second slider, so level n uses index n - 1.
        loading.LoadLevel(2);
        Assert.Equal((2, 2, "task 2", "name 2", 7, true), (PlayerPref.MissionNo, PlayerPref.LevelNo, PlayerPref.MissionTask, PlayerPref.MissionName, PlayerPref.TotalEnemy, PlayerPref.IsComeFromMenu));
        Assert.True(sliders[1].gameObject.activeSelf);
        Assert.False(sliders[0].gameObject.activeSelf);
        // Frames run, up to 100, until the scene is built; shown keeps the slider value from the
        // frame before, which must already be 1.
        float shown = 0;
        for (int i = 0; i < 100 && !built; i++)
        {
            shown = sliders[1].value;
            EngineHost.Frame();
        }
        Assert.True(built);
        Assert.Equal(1f, shown);
    }

    [Fact]
    public void MenuShowsTheSavedTotals()
    {
        Scene.Fresh();
        PlayerPrefs.SetInt("TotalDoller", 5);
        PlayerPrefs.SetInt("TotalMedal", 6);
        PlayerPrefs.SetInt("TotalGarnade", 7);
        PlayerPrefs.SetInt("TotalArmor", 8);
        MM_manager totals = Scene.Menu().GetComponent<MM_manager>();
        EngineHost.Frame();
        Assert.Equal(new[] { "5", "6", "7", "8" }, new[] { totals.TxtDoller.text, totals.TxtMedal.text, totals.TxtGarnade.text, totals.TxtArmor.text });
    }

    [Fact]
    public void SdkCallsOnlyLogOffAndroid()
    {
        // On the stub's LinuxPlayer platform each SDK call only writes a log line and GetAdFlag
        // returns true, so no Java class is touched.
        bool flag = false;
        string log = Scene.Log(() =>
        {
            SDK.OnShowAd(2);
            SDK.QuiteGame();
            SDK.OnShowToast();
            flag = SDK.GetAdFlag(1);
        });
        Assert.True(flag);
        string nl = Environment.NewLine;
        Assert.Equal("evlalio----------showAd 2" + nl + "evlalio----------QuiteGame " + nl + "evlalio----------showAd " + nl + "evlalio----------GetAdFlag 1" + nl, log);
    }

    [Fact]
    public void MenuPrefabIsCopiedOnceAndTheCopyStarts()
    {
        Scene.Fresh();
        MenuInstantiate spawner = Scene.Add<MenuInstantiate>("Spawner");
        // The Menu object is made a prefab; after a second of frames its copy, found by the
        // Menu(Clone) name, has turned while the prefab's own angle is still 0.
        spawner.Menu = EngineHost.AsPrefab(Scene.Add<RotateGameobject>("Menu")).gameObject;
        EngineHost.Run(1f);
        GameObject copy = GameObject.Find("Menu(Clone)");
        Assert.True(copy.transform.eulerAngles.y > 0);
        Assert.Equal(0f, spawner.Menu.transform.eulerAngles.y);
        // The assertion right after expects the destroyed copy to be gone from GameObject.Find at
        // once.
        UnityEngine.Object.Destroy(copy);
        Assert.Null(GameObject.Find("Menu(Clone)"));
    }

    [Fact]
    public void ClickCountsTheScoreUpWithSoundAndReleaseRestoresTheScale()
    {
        Scene.Fresh();
        ValueToExample clicker = Scene.Add<ValueToExample>("Clicker");
        clicker.gameObject.AddComponent<Renderer>();
        clicker.scoreDisplay = Scene.Add<GUIText>("Score");
        clicker.ads = clicker.gameObject.AddComponent<AudioSource>();
        EngineHost.Frame();
        // A click raises score to 15 at once; the display catches up over about a second, and the
        // sound plays only while the count runs, so it has stopped by 1.05 seconds.
        clicker.gameObject.SendMessage("OnMouseDown");
        Assert.Equal(15, clicker.score);
        EngineHost.Run(1.05f);
        Assert.Equal("HighScore: 15", clicker.scoreDisplay.text);
        Assert.False(clicker.ads.isPlaying);

        // A second click, then a third half a second later while the sound is playing, adds 15
        // each, so the display ends at 45.
        clicker.gameObject.SendMessage("OnMouseDown");
        EngineHost.Run(0.5f);
        Assert.True(clicker.ads.isPlaying);
        clicker.gameObject.SendMessage("OnMouseDown");
        EngineHost.Run(1.05f);
        Assert.Equal("HighScore: 45", clicker.scoreDisplay.text);

        // Release sets the x scale to 1.5 and a tween brings it back to 1 within 0.55 seconds.
        clicker.gameObject.SendMessage("OnMouseUp");
        Assert.Equal(1.5f, clicker.transform.localScale.x);
        EngineHost.Run(0.55f);
        Assert.Equal(1f, clicker.transform.localScale.x);
    }
}
