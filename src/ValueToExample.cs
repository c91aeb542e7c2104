using UnityEngine;

public class ValueToExample : MonoBehaviour
{
	//Data fields for script:
	//Score value
	public int score;
	public Color initialColor;
	public Vector3 initialScale;
	public int bonus = 15;
	//Create an object of type GUIText in the Unity Editor and
	//drag it into this slot in the inspector
	public GUIText scoreDisplay;

	public AudioSource ads;

	void Awake()
	{
		initialColor = GetComponent<Renderer>().material.color;
		// The starting scale is kept so OnMouseUp can reset it before ScaleFrom animates back in.
		initialScale = new Vector3(this.transform.localScale.x,this.transform.localScale.y,this.transform.localScale.z);
	}		

	//Called every time the object this script is attached to is clicked.
	void OnMouseDown()
	{   
		// The running tween is stopped first, so a quick second click restarts counting from the
		// already raised score. score itself jumps by bonus at once, while the display counts up
		// over 1 s.
		iTween.Stop(gameObject);

		//Animate the score from the current amount to the next number, which is +bonus
		//When it is done, it calls the stop_audio method to stop the sound.
		iTween.ValueTo (gameObject, iTween.Hash("from", score, "to", score+bonus,"time",1,"onUpdate","UpdateScoreDisplay","onComplete","stop_audio"));

		//Increase the score amount by bonus
		score += bonus;
	}

	//Called when the user releases the mouse button.
	void OnMouseUp()
	{
		//Change the color of the object back
		GetComponent<Renderer>().material.color = initialColor;
		//Ensure that the scale of the object is back to the initial setting.
		this.transform.localScale = initialScale;
		//Run a flash of color
		iTween.ColorFrom(gameObject, new Color(1f,1f,.1f),.3f);
		//Scale the object back in
		iTween.ScaleFrom(gameObject, new Vector3(1.5f,initialScale.y,1.5f),.5f);

	}

	//Method that is called every time a value is changed.
	void UpdateScoreDisplay(int newScore)
	{
		//Update the score display with the new score value.
		scoreDisplay.text = "HighScore: " + newScore.ToString();
        // The sound plays only while the displayed value is changing; stop_audio ends it when the
        // tween completes.
        if(!ads.isPlaying)
		ads.Play();
	}

	void stop_audio()
	{
		ads.Stop();
	}
}
