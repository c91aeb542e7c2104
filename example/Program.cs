// Does the engine's part for the game: builds the menu scene (0) and the first mission (1) as the
// scene files would hold them, runs frames, gives the player's input and prints what the screen
// shows. Game time is simulated.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Handles to the scripts that the scene builders create, so Main can read and drive them. Each
    /// one is set when its scene is built.
    /// </summary>
    static MM_Animation menu;
    static LevelSelection levels;
    static GP_manager mission;
    static Typewriter[] typewriters;
    static TimeBomb bomb;

    static void Main()
    {
        // LoadScene and a finished asynchronous load both look up these builders by build index,
        // so both must be registered before the first load.
        SceneList.Scenes[0] = BuildMenu;
        SceneList.Scenes[1] = BuildMission;

        Say("1. The game starts on the menu scene.");
        EngineHost.LoadScene(0);
        // Building a scene only creates objects. Awake and Start run in the first Frame, so
        // MM_manager.Start reads the saved totals here, and its texts are empty until this call.
        EngineHost.Frame();
        MM_manager totals = menu.GetComponent<MM_manager>();
        Say("main menu shown: " + menu.MainMenu.gameObject.activeSelf);
        Say("cash " + totals.TxtDoller.text + ", medals " + totals.TxtMedal.text + ", grenades " + totals.TxtGarnade.text + ", armor " + totals.TxtArmor.text);

        Say("2. The player watches a rewarded ad for medals.");
        UnityAdsExample ads = menu.GetComponent<UnityAdsExample>();
        ads.ShowRewardedAd("Medal");
        // The reward text is found through the child named RewardText that BuildMenu placed under
        // RewardAds.
        Say("reward panel: " + ads.RewardAds.transform.Find("RewardText").GetComponent<Text>().text + "; medals " + totals.TxtMedal.text);
        menu.MenuToShop();
        // The key goes down in one frame and up in the next, so scripts that read either key state
        // each get a frame to act.
        EngineHost.TapKey(KeyCode.Escape);
        Say("shop opened and left with Escape; main menu shown: " + menu.MainMenu.gameObject.activeSelf);

        Say("3. Level selection, then level 1.");
        menu.MenuToLevelSelection();
        // The level page's scripts get Awake and Start only in a frame where the page is active in
        // the hierarchy, so one frame runs before the boxes and locks are read.
        EngineHost.Frame();
        Say("level boxes: " + string.Join(" ", levels.Text_levelno.Select((t, i) => t.text + (levels.lock_[i].activeSelf ? "(locked)" : "(open)"))));
        // The first box's slider is kept before loading begins, because every menu object is
        // destroyed when the mission scene replaces them.
        Slider loading = totals.OBLevelselection.LoadingSlder[0];
        menu.GetComponent<Loading>().LoadLevel(1);
        // Each 0.1 s step runs six frames of 1/60 s, and the host raises load progress by twice
        // each frame's length, so progress grows by 0.2 per step. mission stays null until
        // BuildMission runs, on the frame after progress reaches 1.
        for (; mission == null; EngineHost.Run(0.1f)) Say("loading " + Math.Round(loading.value * 100) + "%");
        // GameObject.Find returns only objects that are active in the hierarchy.
        Say("mission scene built: " + GameObject.Find("GP_Manager").name);

        Say("4. The intro types the briefing.");
        GP_animation task = mission.GetComponent<GP_animation>();
        string shown = "";
        while (!task.TargetTask.gameObject.activeSelf)
        {
            EngineHost.Frame();
            string typing = string.Join(" | ", typewriters.Select(t => t.MissionDetailsTextField.text).Where(t => t != ""));
            // A line prints only when at least six more characters have appeared since the last
            // print, or when every typewriter is gone. !t uses Object's bool conversion, which is
            // false for a destroyed component.
            if (typing.Length - shown.Length >= 6 || typewriters.All(t => !t)) Say(shown = typing);
        }
        // !typewriters[0] prints True once the first typewriter has been destroyed.
        Say("task: " + task.TxtTargetTask.text + "; intro gone: " + !typewriters[0] + "; flying camera on: " + GameObject.Find("FlyingCamera").activeSelf);

        Say("5. The player walks up to the time bomb and looks at it.");
        Transform player = GameObject.Find("Weapon Camera").transform;
        // The camera starts 12 units from the bomb on the same height and line, and moves 0.05
        // nearer each frame. It comes within 4.5 units after about 150 frames, and a status line
        // prints every 30 frames, which is half a second of game time.
        for (int frame = 0; Vector3.Distance(player.position, bomb.transform.position) > 4.5f; frame++)
        {
            if (frame % 30 == 0) Say("distance " + Math.Round(Vector3.Distance(player.position, bomb.transform.position)) + ", clock " + bomb.TxtTimeBump.text);
            player.position = player.position + new Vector3(0, 0, 0.05f);
            EngineHost.Frame();
        }
        // The player now stands still within 4.5 units while half-second steps run until the
        // mission complete screen is active.
        while (!mission.GPMain.MissionComplete.activeSelf)
        {
            EngineHost.Run(0.5f);
            Say("clock " + bomb.TxtTimeBump.text + ", defuse bar " + bomb.Bar.text);
        }
        Say("extra task: " + task.TxtExtraTask.text);
        // Total_unlock_levels is raised only by CheckMissionCompleteCondition, to MissionNo + 1,
        // and only when that is higher than the saved value.
        Say("mission complete shown: " + mission.GPMain.MissionComplete.activeSelf + "; Total_unlock_levels " + PlayerPrefs.GetInt("Total_unlock_levels"));
    }

    static void Say(string line)
    {
        Console.WriteLine("> " + line);
    }

    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        GameObject o = new GameObject(name);
        // A null parent puts the object at the scene root.
        o.transform.SetParent(parent == null ? null : parent.transform);
        // An object built inactive, and everything under it, is skipped by Frame and by
        // GameObject.Find until something activates it.
        o.SetActive(active);
        return o;
    }

    static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new()
    {
        // Each component gets an object of its own, named after it, so scripts and Find can locate
        // it by that name.
        return Obj(name, parent, active).AddComponent<T>();
    }

    static Sprite[] Sprites(int count)
    {
        // Makes count empty Sprite objects, named by their index.
        return Enumerable.Range(0, count).Select(i => new Sprite { name = "placeholder" + i }).ToArray();
    }

    /// <summary>The mission data prefab that both scenes hold.</summary>
    static AllMissionInfo MissionInfo()
    {
        AllMissionInfo info = Add<AllMissionInfo>("AllMissionInfo");
        info.MissionName = new[] { "自杀工厂", "港口" };
        info.MissionTask = new[] { "拆除工厂里的定时炸弹", "消灭港口的所有敌人" };
        info.MissionDate = new[] { "2026年3月14日", "2026年3月15日" };
        info.MissionLocation = new[] { "工业区", "港口码头" };
        // Mission 1 has no kills to make and mission 2 has ten.
        info.TotalKillInMission = new[] { 0, 10 };
        return info;
    }

    static void BuildMenu()
    {
        Canvas canvas = Add<Canvas>("Canvas");
        menu = Add<MM_Animation>("MM_Manager");
        menu.m_Canvas = canvas;
        // Every public field of MM_Animation whose type is GAui gets its own inactive panel under
        // the canvas, named after the field, so MainMenu, LevelSelection and the rest exist
        // without listing them.
        foreach (var field in typeof(MM_Animation).GetFields().Where(f => f.FieldType == typeof(GAui)))
        {
            field.SetValue(menu, Add<GAui>(field.Name, canvas.gameObject, false));
        }
        // Fire is a root object, not a child of the canvas.
        menu.Fire = Obj("Fire");
        menu.Exit_window = Obj("Exit_window", canvas.gameObject, false);

        MM_manager totals = menu.gameObject.AddComponent<MM_manager>();
        totals.TxtDoller = Add<Text>("TxtDoller", menu.MainMenu.gameObject);
        totals.TxtMedal = Add<Text>("TxtMedal", menu.MainMenu.gameObject);
        totals.TxtGarnade = Add<Text>("TxtGarnade", menu.MainMenu.gameObject);
        totals.TxtArmor = Add<Text>("TxtArmor", menu.MainMenu.gameObject);

        levels = menu.LevelSelection.gameObject.AddComponent<LevelSelection>();
        GameObject page = menu.LevelSelection.gameObject;
        // Ten level boxes, each with a lock and an inactive loading slider at the same index.
        // Their names count from 1, but they sit at indices 0 to 9.
        levels.Text_levelno = Enumerable.Range(1, 10).Select(i => Add<Text>("Level" + i, page)).ToArray();
        levels.lock_ = Enumerable.Range(1, 10).Select(i => Obj("lock" + i, page)).ToArray();
        totals.OBLevelselection = new MM_manager.MM_Levelselection { LoadingSlder = Enumerable.Range(1, 10).Select(i => Add<Slider>("Loading" + i, page, false)).ToArray() };
        levels.level_slider = Add<Slider>("level_slider", page);
        // Two cars, with only the first shown. The per-car arrays below (name sprites, prices,
        // play and buy images, power, speed, defence) hold one entry per car in the same order,
        // while the price sprites number seven.
        levels.Cars = new[] { Obj("Car0", page), Obj("Car1", page, false) };
        levels.car_name_img = Add<Image>("car_name", page);
        levels.car_name_sprite = Sprites(2);
        levels.car_price_img = Add<Image>("car_price", page);
        levels.car_price_sprite = Sprites(7);
        levels.car_price = new[] { 0, 300 };
        levels.btn_play_car = Add<Image>("btn_play_car", page);
        levels.btn_play_car_img = Sprites(2);
        levels.btn_buy_car = Add<Image>("btn_buy_car", page);
        levels.btn_buy_car_img = Sprites(2);
        levels.power = new[] { 40, 60 };
        levels.speed = new[] { 50, 70 };
        levels.defence = new[] { 30, 45 };
        levels.sliderPower = Add<Slider>("sliderPower", page);
        levels.sliderspeed = Add<Slider>("sliderspeed", page);
        levels.sliderdefence = Add<Slider>("sliderdefence", page);
        levels.locks = Obj("locks", page, false);
        levels.Total_coins = Add<Text>("Total_coins", page);
        levels.toggle_sound = Add<Toggle>("toggle_sound", page);

        // Loading gets its own AllMissionInfo in the menu scene.
        menu.gameObject.AddComponent<Loading>().info = MissionInfo();

        UnityAdsExample ads = menu.gameObject.AddComponent<UnityAdsExample>();
        ads.RewardAds = Obj("RewardAds", canvas.gameObject, false);
        ads.RewardAds_panal = Obj("RewardAds_panal", canvas.gameObject, false);
        Add<Text>("RewardText", ads.RewardAds);
        // One child per reward kind under RewardAds, beside the RewardText that step 2 reads.
        foreach (string kind in new[] { "grenade", "armor", "medal", "cash" }) Obj(kind, ads.RewardAds);
    }

    static void BuildMission()
    {
        // LoadScene has already destroyed the menu objects when this runs, so the menu handle is
        // cleared.
        menu = null;
        AllMissionInfo info = MissionInfo();
        GameObject hud = Add<Canvas>("Canvas").gameObject;
        // The flying camera starts inactive, and the last typewriter holds a reference to it.
        GameObject flyingCamera = Add<Camera>("FlyingCamera", null, false).gameObject;
        Obj("FPS Player");
        // The weapon camera stands at z = -12, 12 units in front of the bomb at the same height,
        // which is where step 5 starts walking.
        Add<Camera>("Weapon Camera").transform.position = new Vector3(0, 1.5f, -12);

        mission = Add<GP_manager>("GP_Manager");
        mission.TotalExtraTask = 1;
        // GP_manager.Start copies both values into PlayerPref on the mission scene's first frame.
        mission.DefuseBombTime = 2;
        mission.GPMain = new GP_manager.GP_Main
        {
            TxtGarnade = Add<Text>("TxtGarnade", hud),
            TxtArmor = Add<Text>("TxtArmor", hud),
            Armor = Obj("Armor", hud, false),
            Explosion = Obj("Explosion", null, false),
            GameOver = Obj("GameOver", hud, false),
            MissionComplete = Obj("MissionComplete", hud, false),
        };
        GP_animation task = mission.gameObject.AddComponent<GP_animation>();
        task.TargetTask = Add<GAui>("TargetTask", hud, false);
        task.TxtTargetTask = Add<Text>("TxtTargetTask", task.TargetTask.gameObject);
        task.ExtraTask = Add<GAui>("ExtraTask", hud, false);
        task.TxtExtraTask = Add<Text>("TxtExtraTask", task.ExtraTask.gameObject);
        ExtraItemADs extra = mission.gameObject.AddComponent<ExtraItemADs>();
        extra.SuicideNearby = Add<GAui>("SuicideNearby", hud, false);
        extra.MinesNearby = Add<GAui>("MinesNearby", hud, false);
        extra.FreeGrenade = Add<GAui>("FreeGrenade", hud, false);
        extra.TxtHealth = Add<Text>("TxtHealth", hud);
        extra.TxtAmmo = Add<Text>("TxtAmmo", hud);
        mission.gameObject.AddComponent<UnityAdsExample>();

        StartLevel_info intro = mission.gameObject.AddComponent<StartLevel_info>();
        intro.FlyingCamera = flyingCamera;
        intro.other_level_info = Obj("other_level_info", hud, false);
        intro.Level_One_info = Obj("Level_One_info", hud, false);
        // Four typewriters under Level_One_info, one per briefing line, each with exactly one of
        // the four flags set. All of them share one AllMissionInfo.
        typewriters = new[] { "Name", "Date", "Location", "Initialize" }.Select(line =>
        {
            Typewriter t = Add<Typewriter>("Typewriter" + line, intro.Level_One_info);
            t.MissionDetailsTextField = t.gameObject.AddComponent<Text>();
            t.ads = t.gameObject.AddComponent<AudioSource>();
            t.ObAllmissoninfo = info;
            t.IsName = line == "Name";
            t.IsDate = line == "Date";
            t.IsLocation = line == "Location";
            t.IsInitialize = line == "Initialize";
            return t;
        }).ToArray();
        // Each of the first three points to the next, so they form one chain in the order Name,
        // Date, Location, Initialize.
        for (int i = 0; i < 3; i++) typewriters[i].nextTypewriter = typewriters[i + 1];
        typewriters[3].info = intro.Level_One_info;
        typewriters[3].FlyingCamera = flyingCamera;
        // Info starts the chain from the first typewriter.
        intro.Level_One_info.AddComponent<Info>().FirstTypewriter = typewriters[0];

        bomb = Add<TimeBomb>("TimeBomb");
        bomb.tag = "timeBomb";
        bomb.transform.position = new Vector3(0, 1.5f, 0);
        // The collider gives Physics.Raycast a sphere of radius 0.5 at the bomb's position to hit.
        bomb.gameObject.AddComponent<Collider>();
        // The bomb carries two AudioSources. GetComponent<AudioSource>() returns this first one,
        // already playing, while AsBombDifuse is the second.
        bomb.gameObject.AddComponent<AudioSource>().Play();
        bomb.TxtTimeBump = Add<TextMesh>("TxtTimeBump", bomb.gameObject);
        bomb.Bar = Add<TextMesh>("Bar", bomb.gameObject);
        bomb.SparkEffect = Obj("SparkEffect", bomb.gameObject, false);
        bomb.TxtDiffuse = Obj("TxtDiffuse", bomb.gameObject, false);
        bomb.AsBombDifuse = bomb.gameObject.AddComponent<AudioSource>();
        // The minimap marker is a child object of the bomb.
        bomb.MMIcon = Add<bl_MiniMapItem>("MiniMapIcon", bomb.gameObject);
    }
}
