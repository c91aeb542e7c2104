/*
 * Plays the named Animator state on start and, when a Gun is assigned, hides it and re-enables it
 * 32 seconds later through Invoke.
 */
using UnityEngine;

public class StartAnimaiotn : MonoBehaviour {
    Animator anim;
    public string anim_name;
    public GameObject Gun;
	// Use this for initialization
	void Start () {
        anim = gameObject.GetComponent<Animator>();
        anim.Play(anim_name);
        if(Gun != null)
        {
            Gun.SetActive(false);
            Invoke("gunshow", 32f);
        }
	}
	
    void gunshow()
    {
        Gun.SetActive(true);
    }
}//Class
