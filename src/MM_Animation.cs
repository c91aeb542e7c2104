/*
 * Switches the main menu between its panels using GUIAnimSystem slide animations. Each transition
 * method moves one GAui panel out and another in and records the panel now shown in the status
 * string, and most of them also call SDK.OnShowAd with a fixed number. When Escape is released,
 * Update reads status and runs the matching back transition. Every status value set here must
 * therefore match a case label exactly, including the lowercase "setting".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MM_Animation : MonoBehaviour {



	public Canvas m_Canvas;
	
	public GAui MainMenu;
	public GAui Store;
    public GAui Shop;
    public GAui Quest;
	public GAui LevelSelection;
    public GAui Score;
	public GAui Setting;
	public GAui QuestMedal;
	public GAui ShopMedal;
    public GAui ShopCash;

    public GameObject Fire;

    bool QuiteGame;


    public GameObject Exit_window;




    /// <summary>
    /// Turns off automatic animation, so panels appear only when Start and the transition methods
    /// call MoveIn.
    /// </summary>
    void Awake()
	{
		if (enabled)
		{
			GUIAnimSystem.Instance.m_AutoAnimation = false;
		}
	}

	/// <summary>
	/// Starts as "Menu", which matches the main panel that Start moves in.
	/// </summary>
	string status = "Menu";
	void Update()
	{
        if (Input.GetKeyUp(KeyCode.Escape))
		{
			switch (status)
			{
				case "Menu":
                    // At the top level, Escape goes to SDK.QuiteGame instead of to a transition,
                    // and Exit_window is hidden afterwards.
                    SDK.QuiteGame();
                    Exit_window.SetActive(false);
                    break;
				case "Levelselection":
                        LevelSelectionToMenu();
					break;
				case "Shop":
                        // Needs an MM_manager on this same object; its ShoptoMenu runs before the
                        // panel slides out.
                        GetComponent<MM_manager>().ShoptoMenu();
                        ShopToMenu();
					break;
                case "Score":
                    ScoreToMenu();
                    // Fire is switched back on only along these Escape paths; the button
                    // transitions leave it as it is.
                    Fire.SetActive(true);
                    break;
                case "Store":
					if (status == "Store")
					{
						StoreToMenu ();
                        Fire.SetActive(true);
                    }
					break;
          		case "Quest":
					if (status == "Quest")
					{
						QuestToMenu ();
                        Fire.SetActive(true);
                    }

					break;
				case "setting":
					if (status == "setting")
					{
						SettingToMenu ();
                        Fire.SetActive(true);
                	}
					break;	
			}
			
		}
	}
	
	
	
	
	// Use this for initialization
	void Start () 
	{  
        SDK.OnShowAd(1);
        MainMenu.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
		// Enables the canvas raycaster so the buttons that moved in receive clicks.
		GUIAnimSystem.Instance.SetGraphicRaycasterEnable(m_Canvas, true);
	}

	public	void MenuToLevelSelection()
	{
        SDK.OnShowAd(3);
        status="Levelselection";
		MainMenu.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
		LevelSelection.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);

	}
	public void LevelSelectionToMenu()
	{
        SDK.OnShowAd(1);
        status = "Menu";
		MainMenu.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
		LevelSelection.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
	}

	public void MenuToShop()
	{
        SDK.OnShowAd(4);
        status = "Shop";
		MainMenu.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
		Shop.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
	}

    public void MenuToScore()
    {
        status = "Score";
        MainMenu.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
        Score.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
    }

    public void MenuToStore()
    {
        status = "Store";
        MainMenu.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
        Store.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
    }

    public	void MenuToQuest()
	{
        SDK.OnShowAd(6);
        status = "Quest";
        MainMenu.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
        Quest.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
	}

	public	void MenuToSetting()
	{
        SDK.OnShowAd(5);
        status = "setting";
		MainMenu.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
		Setting.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
	}

    public void ShopToMenu()
    {
        status = "Menu";
        MainMenu.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
        Shop.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
    }

    public	void StoreToMenu()
	{
        SDK.OnShowAd(1);
        status = "Menu";
        MainMenu.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
        Store.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
	}

    /// <summary>
    /// Sets status to "Store", so Escape from here goes back to the main menu through StoreToMenu
    /// rather than to the shop.
    /// </summary>
    public void ShopToStore()
    {
        status = "Store";
        Store.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
        Shop.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
    }

    public void QuestToMenu()
	{
        SDK.OnShowAd(1);
        status = "Menu";
        MainMenu.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
        Quest.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
	}
    public void ScoreToMenu()
    {
        SDK.OnShowAd(1);
        status = "Menu";
        MainMenu.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);

        Score.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
    }
    public	void SettingToMenu()
	{
        SDK.OnShowAd(1);
        status = "Menu";
		MainMenu.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
		Setting.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
	}

    /// <summary>
    /// The medal and cash panels move in with Self only, leaving their children untouched, and they
    /// do not change status, so Escape still acts on the panel beneath them.
    /// </summary>
    public	void QuestMedalA()
	{
		QuestMedal.MoveIn(GUIAnimSystem.eGUIMove.Self);
	}

    public	void ShopCashA()
	{
		ShopCash.MoveIn(GUIAnimSystem.eGUIMove.Self);
	}
	public	void ShopMedalA()
	{
		ShopMedal.MoveIn(GUIAnimSystem.eGUIMove.Self);
	}




}
