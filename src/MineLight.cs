/*
 * Pulses the renderer's material by tweening its _InnerColorPower float between 0.25 and 1.0.
 * increasingPower and decreasingPower each start the other when they finish, so the pulse loops
 * for the object's lifetime. Each frame it measures the distance to the object found as "FPS
 * Player". The first time that distance is 9 units or less while the shared isMinesTextShow flag
 * is false, it calls MinesNearby_in if an ExtraItemADs was found and then sets the flag.
 */
using UnityEngine;

public class MineLight : MonoBehaviour {

	private Renderer rend;
	private Transform Target;
	private ExtraItemADs Ob_ExtraItemADs;

	private float playerDistance;

	void Start ()
	{
		rend = GetComponent<Renderer> ();
		Debug.Log ("pack id   =   " + Application.identifier);

		increasingPower ();

		if (GameObject.Find ("FPS Player")) {
			Target = GameObject.Find ("FPS Player").transform;
		}

		// Ob_ExtraItemADs is looked up only while is_apply_chang is set; Update checks it for null
		// before use.
		if (PlayerPref.is_apply_chang)
		{
			Ob_ExtraItemADs = GameObject.Find ("GP_Manager").GetComponent<ExtraItemADs> ();
		}
	}

	void colorUpdate(float t) {
		rend.material.SetFloat ("_InnerColorPower", t);
	}

	void increasingPower() {
		// One cycle runs 0.25 to 1.0 over 0.35 s, then decreasingPower runs 1.0 back to 0.25 over
		// 0.35 s, so a full pulse takes 0.7 s.
		iTween.ValueTo(gameObject, iTween.Hash("from",0.25f, "to", 1.0f, "time", 0.35f, "easetype", iTween.EaseType.easeInOutCubic, "onupdate", "colorUpdate", "oncomplete", "decreasingPower"));
	}

	void decreasingPower() {
		iTween.ValueTo(gameObject, iTween.Hash("from", 1.0f, "to",0.25f , "time", 0.35f, "easetype", iTween.EaseType.easeInOutCubic,  "onupdate", "colorUpdate" , "oncomplete", "increasingPower"));
	}

	void Update () {
		playerDistance = Vector3.Distance (Target.position, transform.position);

		if (!PlayerPref.isMinesTextShow && playerDistance <= 9)
		{
			if (Ob_ExtraItemADs != null)
			{
				Ob_ExtraItemADs.MinesNearby_in ();
			}

			// The flag is static, so once it is set no MineLight, this one or any other, reports
			// again until something clears it.
			PlayerPref.isMinesTextShow = true;
		}
	}
}
