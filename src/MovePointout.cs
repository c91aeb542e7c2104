/*
 * Bobs the object up and down for as long as it exists. uptodown tweens y down 5 units over 0.25
 * s, and on completion downtoup tweens it back up 5 units, which then starts uptodown again.
 */
using UnityEngine;

public class MovePointout : MonoBehaviour {

	private float from_value;
	private float to_value;

	void Start()
	{
		uptodown ();
	}

	void updatefunction(float t)
	{
		// Only y is replaced, so x and z keep whatever values they hold at each tween update.
		Vector3 temp = transform.position;
		temp.y = t;
		transform.position = temp;

	}

	void uptodown()
	{
		// Both ends are read from the current y at the start of each half-cycle, so any drift left
		// by one tween carries into the next instead of returning to a fixed height.
		from_value = gameObject.transform.position.y;
		to_value = gameObject.transform.position.y -5;

		iTween.ValueTo(gameObject, iTween.Hash("from", from_value, "to", to_value, "time", 0.25f, "onupdate", "updatefunction", "oncomplete", "downtoup"));
	}

	void downtoup()
	{
		from_value = gameObject.transform.position.y;
		to_value = gameObject.transform.position.y + 5;

		iTween.ValueTo(gameObject, iTween.Hash("from", from_value, "to", to_value, "time", 0.25f, "onupdate", "updatefunction", "oncomplete", "uptodown"));
	}
}
