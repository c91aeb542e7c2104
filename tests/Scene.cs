using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

// Engine state is static: the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds test scenes the way a scene file holds them.</summary>
static class Scene
{
    /// <summary>An empty scene on a fresh install.</summary>
    public static void Fresh()
    {
        EngineHost.NewScene();
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
        Advertisement.TestResult = ShowResult.Finished;
        Time.fixedDeltaTime = 0.02f;
        Billing.Store.SetPaidForTest(false);
        PlayerPref.IsComeFromMenu = false;
    }

    public static GameObject Obj(string name, Component parent = null, bool active = true)
    {
        GameObject o = new GameObject(name);
        o.transform.SetParent(parent == null ? null : parent.transform);
        o.SetActive(active);
        return o;
    }

    public static T Add<T>(string name, Component parent = null, bool active = true) where T : Component, new()
    {
        return Obj(name, parent, active).AddComponent<T>();
    }

    /// <summary>Fills every unset field of type T (a GameObject or a component) with a new object of the field's name.</summary>
    public static void Fill<T>(object target, bool active = true) where T : class
    {
        foreach (var f in target.GetType().GetFields().Where(f => f.FieldType == typeof(T) && f.GetValue(target) == null))
        {
            GameObject o = Obj(f.Name, null, active);
            f.SetValue(target, typeof(T) == typeof(GameObject) ? o : o.AddComponent(typeof(T)));
        }
    }

    /// <summary>The menu object with MM_Animation and MM_manager, its hidden panels and totals.</summary>
    public static MM_Animation Menu()
    {
        MM_Animation menu = Add<MM_Animation>("Menu");
        Fill<GAui>(menu, false);
        menu.Fire = Obj("Fire");
        menu.Exit_window = Obj("Exit_window");
        Fill<Text>(menu.gameObject.AddComponent<MM_manager>());
        return menu;
    }

    /// <summary>The mission's "GP_Manager" with its scripts and hidden panels, "Weapon Camera" at the origin facing +z, "FPS Player".</summary>
    public static GP_manager Mission()
    {
        GP_manager gp = Add<GP_manager>("GP_Manager");
        Fill<Text>(gp.GPMain = new GP_manager.GP_Main());
        Fill<GameObject>(gp.GPMain, false);
        foreach (Component c in new Component[] { gp.gameObject.AddComponent<GP_animation>(), gp.gameObject.AddComponent<ExtraItemADs>() })
        {
            Fill<GAui>(c, false);
            Fill<Text>(c);
        }
        gp.gameObject.AddComponent<UnityAdsExample>();
        Fill<GameObject>(gp.gameObject.AddComponent<StartLevel_info>(), false);
        Add<Camera>("Weapon Camera");
        Obj("FPS Player");
        return gp;
    }

    /// <summary>What the action writes to the log.</summary>
    public static string Log(Action act)
    {
        StringWriter log = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(log);
        try { act(); }
        finally { Console.SetOut(console); }
        return log.ToString();
    }
}
