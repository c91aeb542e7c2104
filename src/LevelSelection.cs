/*
 * Drives the menu's level-selection pages and its car shop. Level boxes are filled in pages of
 * Text_levelno.Length from the saved count of unlocked levels, and the static portion_no picks the
 * page; Start draws the first view, and Btn_Next_level and Btn_Back_level redraw it. The static
 * carmodel selects the shown car: Btn_car_next and Btn_car_back cycle it, and Btn_buy spends the
 * saved TotalDoller coins to mark it owned under the key "is_car_buyed" plus the car index. The
 * sprite, stat and price arrays are all indexed by carmodel, so each must have an entry for every
 * car.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Events;

public class LevelSelection : MonoBehaviour {

    public Text[] Text_levelno; //Display level number on the box I,e 0to9, 10to19, 20to29
    /// <summary>
    /// Indexed by the same loops as Text_levelno, so it needs at least as many entries.
    /// </summary>
    public GameObject[] lock_; // Lock object of each level box on the page
    public Slider level_slider; // It tells which 10 band you are in 

    public GameObject[] Cars;
    public Image car_name_img;
    public Sprite[] car_name_sprite;
    public Image car_price_img;
    public Sprite[] car_price_sprite;


    [Space(20)]
    [Header("GUI Animation")]
    public Canvas m_Canvas;

    int total_level_unlock;
    /// <summary>
    /// Static, so the page survives scene loads within a run, and Start redraws the page last
    /// viewed rather than the first.
    /// </summary>
    static int portion_no = 0; // It tells the position for multiple of 10 mean 10 to19, 20to29 etc
    public Sprite[] img_target_object;
    public GameObject[] Level_target;
    /// <summary>
    /// Static like portion_no, so the chosen car is kept across scene loads and Start reads it to
    /// redraw the shop.
    /// </summary>
    public static int carmodel;
    /// <summary>
    /// Ownership of the shown car, re-read from PlayerPrefs on every car change; Btn_buy acts only
    /// while it is false.
    /// </summary>
    bool is_car_buyed;
    [Space(20)]
    [Header("Shop")]
    public int[] car_price;
    public Image btn_play_car;
    public Sprite[] btn_play_car_img; // 0 for play 1 for select 
    public Image btn_buy_car;
    public Sprite[] btn_buy_car_img; // 0 for buy 1 for disable 
    public int[] power;
    public int[] speed;
    public int[] defence;
    public Slider sliderPower;
    public Slider sliderspeed;
    public Slider sliderdefence;

    public GameObject locks;

    public Text Total_coins;
    public Toggle toggle_sound;
    public Sprite music;
    public Image img;



    /***********  INITIALIZATION   ***************/
    void Start() {

        StartCoroutine(Playbtn());
        // On the first run level 1 starts unlocked, so at least one box is open.
        if (!PlayerPrefs.HasKey("Total_unlock_levels")) {
            PlayerPrefs.SetInt("Total_unlock_levels", 1);
        }
        total_level_unlock = PlayerPrefs.GetInt("Total_unlock_levels");

        for (int a = 0; a < Text_levelno.Length; a++) // Writing Level numbers in per positions
        {
            Text_levelno[a].text = "" + (a + 1 + (portion_no * Text_levelno.Length));
            // Box a stands for the 0-based global level portion_no * length + a. Example with 10
            // boxes, page 1 and 13 unlocked: boxes 0 to 2 show 11 to 13 and are open, and box 3
            // onward is locked.
            if (((portion_no * Text_levelno.Length) + a) >= total_level_unlock) // lock the level
            {
                lock_[a].SetActive(true);
                Text_levelno[a].gameObject.SetActive(false);
            }
            else {
                lock_[a].SetActive(false);
                Text_levelno[a].gameObject.SetActive(true);
            }
        }

        // Car 0 is marked owned on every Start, so the first car never needs buying. Missing keys
        // read as 0, so every other car starts unowned.
        PlayerPrefs.SetInt("is_car_buyed" + 0, 1);
        if (PlayerPrefs.GetInt("is_car_buyed" + carmodel) == 0) {
            is_car_buyed = false;
            btn_play_car.sprite = btn_play_car_img[1];
            btn_buy_car.sprite = btn_buy_car_img[0];
            car_price_img.sprite = car_price_sprite[carmodel];
        }
        else {
            is_car_buyed = true;
            btn_play_car.sprite = btn_play_car_img[0];
            btn_buy_car.sprite = btn_buy_car_img[1];
            car_price_img.sprite = car_price_sprite[carmodel];
        }
        Total_coins.text = "" + PlayerPrefs.GetInt("TotalDoller");
        sliderPower.value = power[carmodel];
        sliderspeed.value = speed[carmodel];
        sliderdefence.value = defence[carmodel];
    }



    void Update() {
    }


    IEnumerator Playbtn() {
        yield return new WaitForSeconds(0.5f);
    }









    public void btn_leveltomainmenu() {
    }

    public void btn_shoptomainmenu() {
    }


    void Awake() {
        if (enabled) {
        }
    }

    /// <summary>
    /// Moves forward one page, up to page 10. The slider moves in steps of 0.1, so page 10 fills it
    /// to 1. Each box shows its lock or its number, as in Start.
    /// </summary>
    public void Btn_Next_level() {
        if (portion_no < 10) {
            portion_no++;
        }
        level_slider.value = portion_no * 0.1f;
        for (int i = 0; i < Text_levelno.Length; i++) {
            Text_levelno[i].text = "" + (i + 1 + (portion_no * Text_levelno.Length));
            if (((portion_no * Text_levelno.Length) + i) >= total_level_unlock) {
                lock_[i].SetActive(true);
                Text_levelno[i].gameObject.SetActive(false);
            }
            else {
                lock_[i].SetActive(false);
                Text_levelno[i].gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Mirrors Btn_Next_level: it steps back one page, stopping at page 0, then redraws the slider
    /// and the boxes with the same lock rule as Start.
    /// </summary>
    public void Btn_Back_level() {
        if (portion_no > 0) {
            portion_no--;
        }
        level_slider.value = portion_no * 0.1f;
        for (int i = 0; i < Text_levelno.Length; i++) {
            Text_levelno[i].text = "" + (i + 1 + (portion_no * Text_levelno.Length));
            if (((portion_no * Text_levelno.Length) + i) >= total_level_unlock) {
                lock_[i].SetActive(true);
                Text_levelno[i].gameObject.SetActive(false);
            }
            else {
                lock_[i].SetActive(false);
                Text_levelno[i].gameObject.SetActive(true);
            }
        }
    }
    public void Btn_m_play() {
    }

    public void Level_nmbr(int levelnmbr) {
    }



    IEnumerator lackofmoneys()
    {
        yield return new WaitForSeconds(1f);
    }



    public void Btn_car_next()
    {
        // Wraps past the last car to car 0; with 6 cars, carmodel 5 goes to 0. Cars is read here
        // only for its length.
        if (carmodel < Cars.Length-1)
        {
            carmodel++;
        }
        else
        {
            carmodel =0;
        }
        car_name_img.sprite = car_name_sprite[carmodel];
        sliderPower.value = power[carmodel];
        sliderspeed.value = speed[carmodel];
        sliderdefence.value = defence[carmodel];
        // Unowned cars show their own price sprite and the lock overlay, while owned cars show
        // car_price_sprite[6], so that array needs at least seven entries.
        if (PlayerPrefs.GetInt("is_car_buyed" + carmodel) == 0)
        {
            is_car_buyed = false;
            btn_play_car.sprite = btn_play_car_img[1];
            btn_buy_car.sprite = btn_buy_car_img[0];
            car_price_img.sprite = car_price_sprite[carmodel];
            locks.SetActive(true);
        }
        else
        {
            is_car_buyed = true;
            btn_play_car.sprite = btn_play_car_img[0];
            btn_buy_car.sprite = btn_buy_car_img[1];
            car_price_img.sprite = car_price_sprite[6];
            locks.SetActive(false);
        }
    }

    /// <summary>
    /// Steps to the previous car, wrapping from car 0 to the last, then refreshes the same widgets
    /// as Btn_car_next.
    /// </summary>
    public void Btn_car_back()
    {

        if (carmodel > 0)
        {
            carmodel--;
        }
        else
        {
            carmodel = Cars.Length - 1;
        }
        car_name_img.sprite = car_name_sprite[carmodel];
        car_price_img.sprite = car_price_sprite[carmodel];
        sliderPower.value = power[carmodel];
        sliderspeed.value = speed[carmodel];
        sliderdefence.value = defence[carmodel];
        if (PlayerPrefs.GetInt("is_car_buyed" + carmodel) == 0)
        {
            is_car_buyed = false;
            btn_play_car.sprite = btn_play_car_img[1];
            btn_buy_car.sprite = btn_buy_car_img[0];
            car_price_img.sprite = car_price_sprite[carmodel];
            locks.SetActive(true);
        }
        else
        {
            is_car_buyed = true;
            btn_play_car.sprite = btn_play_car_img[0];
            btn_buy_car.sprite = btn_buy_car_img[1];
            // An owned car 0 keeps price sprite 0, and other owned cars show sprite 6.
            if (carmodel>0)
            {
                car_price_img.sprite = car_price_sprite[6];
            }
            else
            {
                car_price_img.sprite = car_price_sprite[0];
            }
            locks.SetActive(false);
        }
    }

    /// <summary>
    /// Buys the current car only if it is not owned. The coin count must be at least the price.
    /// Example: 500 coins and a price of 300 leave 200.
    /// </summary>
    public void Btn_buy()
    {
        // Refreshes the coin label first, so it is current even when the purchase is refused.
        Total_coins.text = "" + PlayerPrefs.GetInt("TotalDoller");
        if (is_car_buyed == false)
        {
            // Equal amounts pass: 300 coins buy a car priced at 300 and leave 0.
            if (PlayerPrefs.GetInt("TotalDoller") >= car_price[carmodel])
            {
                int a = PlayerPrefs.GetInt("TotalDoller") - car_price[carmodel];
                PlayerPrefs.SetInt("TotalDoller", a);
                // Keeps the shared PlayerPref.TotalDoller in step with the saved value.
                PlayerPref.TotalDoller = a;
                Total_coins.text = "" + PlayerPrefs.GetInt("TotalDoller");
                is_car_buyed = true;
                car_price_img.sprite = car_price_sprite[6];
                is_car_buyed = true;
                btn_play_car.sprite = btn_play_car_img[0];
                btn_buy_car.sprite = btn_buy_car_img[1];
                locks.SetActive(false);
                // Ownership is saved last, after the coins are deducted; the buy and play sprites
                // swap as in the owned branch of Btn_car_next.
                PlayerPrefs.SetInt("is_car_buyed" + carmodel, 1);
            }
            else
            {
                // With too few coins, nothing is deducted or saved.
                StartCoroutine(lackofmoneys());
            }
        }
    }
    /// <summary>
    /// AudioListener.volume is global, so this mutes or restores every sound in the scene at once,
    /// not just one source.
    /// </summary>
    public void soundonoff()
    {
        if(toggle_sound.isOn)
        {
            AudioListener.volume = 1f;
        }
        else
        {
            AudioListener.volume = 0f;
        }
    }
}
