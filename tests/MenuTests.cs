using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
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
        menu.Fire.SetActive(false);
        EngineHost.TapKey(KeyCode.Escape);
        Assert.True(menu.MainMenu.gameObject.activeSelf);
        Assert.False(menu.Setting.gameObject.activeSelf);
        Assert.True(menu.Fire.activeSelf);

        menu.MenuToShop();
        PlayerPrefs.SetInt("TotalDoller", 70);
        EngineHost.TapKey(KeyCode.Escape);
        Assert.True(menu.MainMenu.gameObject.activeSelf);
        Assert.False(menu.Shop.gameObject.activeSelf);
        Assert.Equal("70", menu.GetComponent<MM_manager>().TxtDoller.text);
    }

    [Fact]
    public void EscapeFromTheStoreOpenedInTheShopReturnsToTheMenu()
    {
        Scene.Fresh();
        MM_Animation menu = Scene.Menu();
        EngineHost.Frame();
        menu.MenuToShop();
        menu.ShopToStore();
        EngineHost.TapKey(KeyCode.Escape);
        Assert.True(menu.MainMenu.gameObject.activeSelf);
        Assert.False(menu.Store.gameObject.activeSelf);
    }

    [Fact]
    public void QuestBoardShowsRowsByProgressAndCompletedLast()
    {
        Scene.Fresh();
        PlayerPrefs.SetInt("Total Enemies Kills In All Missions", 23);
        PlayerPrefs.SetFloat("Total Time Played", 150);
        PlayerPrefs.SetInt("Total HeadShot", 5);
        Quest board = Scene.Add<Quest>("Quest");
        board.Target = new int[100];
        board.Target[0] = 20;
        board.Target[1] = 5;
        board.medal = new int[4];
        board.TextTotalQuest = Scene.Add<Text>("TotalQuest");
        for (int i = 1; i <= 4; i++)
        {
            Transform row = Scene.Obj("quest1 (" + i + ")", board.transform).transform;
            foreach (string name in new[] { "Completed", "GOOD" }) Scene.Obj(name, row);
            foreach (string name in new[] { "Txt_percent", "Text_medal", "Task" }) Scene.Add<Text>(name, row);
            Scene.Add<Slider>("slider_percentage", row);
            Transform claim = Scene.Obj("Claim", row).transform;
            Scene.Add<Slider>("No", claim);
            Scene.Add<Slider>("Price", claim);
        }
        EngineHost.Frame();
        Assert.Equal(new[] { "115%", "40%", "0%", "0%" }, board.quest.Select(q => q.transform.Find("Txt_percent").GetComponent<Text>().text));
        Assert.True(board.quest[0].transform.Find("Claim").gameObject.activeSelf);
        Assert.False(board.quest[1].transform.Find("Claim").gameObject.activeSelf);
        Assert.Equal("01", board.TextTotalQuest.text);

        PlayerPrefs.SetInt("TaskCompleted0", 1);
        board.resetQuest();
        Assert.Equal(0, board.items[3].No);
        Assert.True(board.quest[3].transform.Find("Completed").gameObject.activeSelf);
        Assert.False(board.quest[0].transform.Find("Completed").gameObject.activeSelf);
    }

    [Fact]
    public void RewardedAdsGrantTheirTypeOnlyWhenWatched()
    {
        Scene.Fresh();
        PlayerPrefs.SetInt("TotalMedal", 10);
        MM_Animation menu = Scene.Menu();
        UnityAdsExample ads = menu.gameObject.AddComponent<UnityAdsExample>();
        ads.RewardAds = Scene.Obj("RewardAds", null, false);
        ads.RewardAds_panal = Scene.Obj("RewardAds_panal", null, false);
        Text rewardText = Scene.Add<Text>("RewardText", ads.RewardAds.transform);
        string[] kinds = { "grenade", "armor", "medal", "cash" };
        foreach (string kind in kinds) Scene.Obj(kind, ads.RewardAds.transform);
        EngineHost.Frame();

        ads.ShowRewardedAd("Medal");
        Assert.Equal(13, PlayerPrefs.GetInt("TotalMedal"));
        Assert.Equal("13", menu.GetComponent<MM_manager>().TxtMedal.text);
        Assert.True(ads.RewardAds_panal.activeSelf);
        Assert.Equal("勋章 + 3", rewardText.text);
        Assert.Equal(new[] { "medal" }, kinds.Where(k => ads.RewardAds.transform.Find(k).gameObject.activeSelf));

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
        shop.BuyItemCash(210);
        Assert.Equal(100, PlayerPrefs.GetInt("TotalDoller"));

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
        Func<int, Sprite[]> sprites = n => Enumerable.Range(0, n).Select(i => new Sprite()).ToArray();
        levels.car_name_sprite = sprites(3);
        levels.car_price_sprite = sprites(7);
        levels.btn_play_car_img = sprites(2);
        levels.btn_buy_car_img = sprites(2);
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
        PlayerPrefs.SetInt("total_coin", 299);
        LevelSelection levels = Levels();
        EngineHost.Frame();
        levels.Btn_car_next();
        levels.Btn_buy();
        Assert.Equal(299, PlayerPrefs.GetInt("total_coin"));
        Assert.Equal(0, PlayerPrefs.GetInt("is_car_buyed1"));

        PlayerPrefs.SetInt("total_coin", 300);
        levels.Btn_buy();
        Assert.Equal(1, PlayerPrefs.GetInt("is_car_buyed1"));
        Assert.Equal(0, PlayerPrefs.GetInt("total_coin"));
        Assert.Same(levels.btn_play_car_img[0], levels.btn_play_car.sprite);
        Assert.False(levels.locks.activeSelf);
    }

    [Fact]
    public void SortedItemsAreLoggedUnderTheTitleInStartPosOrder()
    {
        Scene.Fresh();
        SortedItems sorted = Scene.Add<SortedItems>("Items");
        StringWriter log = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(log);
        try { EngineHost.Frame(); }
        finally { Console.SetOut(console); }
        Assert.Equal(new[] { 1, 2, 4, 5 }, sorted.items.Select(i => i.startPos));
        string nl = Environment.NewLine;
        Assert.EndsWith("Sorted" + nl + "1 ITEM01 ITEMTYPE1" + nl + "2 ITEM75 ITEMTYPE1" + nl + "4 ITEM64 ITEMTYPE4" + nl + "5 ITEM05 ITEMTYPE1" + nl, log.ToString());
    }
}
