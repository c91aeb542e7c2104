/*
 * Loads, applies and saves the menu settings for sound, music, graphics quality, auto-shoot and
 * sensitivity. Start collects the transforms under OBSound, wires each toggle and the slider to a
 * handler, and then calls defaultsetting. That method writes first-run defaults and pushes the
 * saved values into the controls, the shared PlayerPref fields, the audio sources and
 * QualitySettings. Each handler later copies one control into PlayerPref and PlayerPrefs, so the
 * stored keys must be spelled the same in both places.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Events;

// This script is used for setting
public class MM_Setting : MonoBehaviour {

    public Toggle sound;
    public Toggle music;
   public Toggle quality;
    public Toggle auto_shoot;
    public Slider sensitivity;
    public AudioSource bbmusic; // Back ground music

    public Transform OBSound;// Object  of sound should  all object of sound should be in array for mute and unmute
    public Transform[] ObSound_no;

    // Use this for initialization
    void Start () {
    // GetComponentsInChildren returns OBSound itself and all of its active descendants at any
    // depth, so an AudioSource on the root or on a nested child is muted too. The array is filled
    // here because defaultsetting loops over it.
    ObSound_no = 	OBSound.GetComponentsInChildren<Transform>();
		sound.onValueChanged.AddListener (delegate {
			Sound (sound.isOn);
		});
		music.onValueChanged.AddListener (delegate {
			Music (music.isOn);
		});
		quality.onValueChanged.AddListener (delegate {
			Quality (quality.isOn);
		});
		auto_shoot.onValueChanged.AddListener (delegate {
			Auto_shoot (auto_shoot.isOn);
		});
        sensitivity.onValueChanged.AddListener(delegate {
            ValueChangeCheck();
        });
        // The listeners are added first, so when defaultsetting changes a toggle's isOn the
        // matching handler also runs and writes the same value back.
        defaultsetting ();
	}
	
    void ValueChangeCheck()
    {
        PlayerPref.Sensitivity = sensitivity.value;
        // The key is spelled "sensivity" here and in defaultsetting, and both must match.
        PlayerPrefs.SetFloat("sensivity", PlayerPref.Sensitivity);
    }
    // Default Value for setting
	public void defaultsetting()
	{
		// Only the "sound" key is checked, so all five defaults are written together on the first
		// run and never again.
		if (!PlayerPrefs.HasKey ("sound")) {
			PlayerPrefs.SetInt ("sound", 1);
			PlayerPrefs.SetInt ("music", 1);
			PlayerPrefs.SetInt ("autoshoot", 1); // 1 for true and 0 for false
			PlayerPrefs.SetInt ("lowquality", 1); // 0 for false 1 for true
            PlayerPrefs.SetFloat("sensivity", 1f);
		}
		if (PlayerPrefs.GetInt ("sound") == 1) {

			PlayerPref.IsSoundOn = true;
			sound.isOn = true;
			sound.gameObject.transform.Find ("Background").GetComponent<Image> ().enabled = false;
			foreach (Transform child in ObSound_no) {
				if (child.GetComponent<AudioSource> ()) {
					child.GetComponent<AudioSource> ().volume = 1f;
				}
                // Runs after the general volume is set, so a child named Fire ends at 0.1 rather
                // than 1.
                if (child.name == "Fire")
                {
                    if (child.GetComponent<AudioSource>())
                    {
                        child.GetComponent<AudioSource>().volume =0.1f;
                    }
                }
			}
		} else {
			PlayerPref.IsSoundOn = false;
			sound.isOn = false;
			foreach (Transform child in ObSound_no) {
				if (child.GetComponent<AudioSource> ()) {
					child.GetComponent<AudioSource> ().volume = 0f;
				}	
			}
		}

		if (PlayerPrefs.GetInt ("music") == 1) {
			PlayerPref.IsMusicOn = true;
			music.isOn = true;
			music.gameObject.transform.Find ("Background").GetComponent<Image> ().enabled = false;
			bbmusic.Play ();
		} else {
			PlayerPref.IsMusicOn = false;
			music.isOn = false;
			bbmusic.Stop ();
		}

		if (PlayerPrefs.GetInt ("autoshoot") == 1) {
			PlayerPref.AutoFire = true;
			auto_shoot.isOn = true;
			auto_shoot.gameObject.transform.Find ("Background").GetComponent<Image> ().enabled = false;
		} else {
			PlayerPref.AutoFire = false;
			auto_shoot.isOn = false;
		}

		if (PlayerPrefs.GetInt ("lowquality") == 1) {
			PlayerPref.IsQualityLow = true;
			quality.isOn = true;
			quality.gameObject.transform.Find ("Background").GetComponent<Image> ().enabled = false;
			// Saved low quality selects quality level 3, and anything else selects level 4; both
			// are indices into the project's quality list.
			QualitySettings.SetQualityLevel (3);
        }
		else {
			QualitySettings.SetQualityLevel (4);
			PlayerPref.IsQualityLow = false;
			quality.isOn = false;
		}
        // Runs after the first-run block, so on a fresh install this reads the default of 1.
        PlayerPref.Sensitivity = PlayerPrefs.GetFloat("sensivity");
        sensitivity.value = PlayerPref.Sensitivity;
	}


	// Update is called once per frame
	void Update () {
        
    }


	private  void Sound(bool value)
	{
		if (value) {
			sound.gameObject.transform.Find ("Background").GetComponent<Image> ().enabled = false;
			PlayerPref.IsSoundOn = true;
			PlayerPrefs.SetInt ("sound",1);
            foreach (Transform child in ObSound_no)
            {
                if (child.GetComponent<AudioSource>())
                {
                    child.GetComponent<AudioSource>().volume = 1f;
                }
                if(child.name=="Fire")
                {
                    if (child.GetComponent<AudioSource>())
                    {
                        child.GetComponent<AudioSource>().volume =0.1f;
                    }
                }
            }
        } else {
			sound.gameObject.transform.Find ("Background").GetComponent<Image> ().enabled = true;
			
			PlayerPref.IsSoundOn = false;
			PlayerPrefs.SetInt ("sound",0);
			foreach (Transform child in ObSound_no) {
				if (child.GetComponent<AudioSource> ()) {
					child.GetComponent<AudioSource> ().volume = 0f;
				}	
			}
		}
		
	}

	private  void Music(bool value)
	{
		if (value) {
			music.gameObject.transform.Find ("Background").GetComponent<Image> ().enabled =false;
			PlayerPref.IsMusicOn = true;
			PlayerPrefs.SetInt ("music", 1);
			// Play starts the clip if it is stopped, and UnPause then resumes a paused clip from
			// where Pause left it.
			if (!bbmusic.isPlaying) {
				bbmusic.Play ();
			}
			bbmusic.UnPause ();
		} else {
			music.gameObject.transform.Find ("Background").GetComponent<Image> ().enabled = true;
			PlayerPref.IsMusicOn = false;
			PlayerPrefs.SetInt ("music", 0);
			// Pauses rather than stops, so turning music back on continues from the same point.
			bbmusic.Pause ();
		}
	}
	private  void Quality(bool value)
	{
		if (value) {
			quality.gameObject.transform.Find ("Background").GetComponent<Image> ().enabled = false ;
			PlayerPref.IsQualityLow = true;
			PlayerPrefs.SetInt ("lowquality", 1);
			QualitySettings.SetQualityLevel (3);
		} else {
			quality.gameObject.transform.Find ("Background").GetComponent<Image> ().enabled = true;
			PlayerPref.IsQualityLow = false;
			PlayerPrefs.SetInt ("lowquality", 0);
			QualitySettings.SetQualityLevel (4);
		}
	}
	private  void Auto_shoot(bool value)
	{
		if (value) {
			auto_shoot.gameObject.transform.Find ("Background").GetComponent<Image> ().enabled = false;
			PlayerPref.AutoFire = true;
			PlayerPrefs.SetInt ("autoshoot", 1);
		} else {
			auto_shoot.gameObject.transform.Find ("Background").GetComponent<Image> ().enabled = true;
			PlayerPref.AutoFire = false;
			PlayerPrefs.SetInt ("autoshoot", 0);
		}
	}
}
