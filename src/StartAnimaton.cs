/*
 * Plays the Animator state named in AnimationNamme when the object starts.
 */
using UnityEngine;

public class StartAnimaton : MonoBehaviour
{
    private Animator anim;
    public string AnimationNamme;
    void Start()
    {
        anim = gameObject.GetComponent<Animator>();
        anim.Play(AnimationNamme);
    }


}//Class
