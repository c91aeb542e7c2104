/*
 * Drives an enemy by its distance to Target each frame. Within 30 units it sets animator layer 1
 * to weight 0.3 and shows the ExtraItemADs warning once. Within 3 units it calls Attack, which
 * reports its position to GP_manager.Timeover, and then deactivates itself.
 */
using UnityEngine;

public class Suicide : MonoBehaviour {
    public Transform Target; //player
    private Animator anim;
    private string behavior = "default";
    public ExplosiveObject exp_obj;
    bool is_suiciderNearbyShow;
    private bool isDead;
    private float playerDistance;
    // Use this for initialization
    void Start()
    {
        anim = GetComponent<Animator>();
        is_suiciderNearbyShow = false;
    }//---------END START METHOD------------------

    // Update is called once per frame
    void Update()
    {
        if (isDead)
        {
            return;
        }
        playerDistance = Vector3.Distance(Target.position, transform.position);
        if (playerDistance < 30f)
        {
            anim.SetLayerWeight(1, 0.3f);
            // The flag limits the warning to the first frame spent inside 30 units.
            if (!is_suiciderNearbyShow)
            {
                is_suiciderNearbyShow = true;
                if (GameObject.Find("GP_Manager").GetComponent<ExtraItemADs>())
                {
                    GameObject g = GameObject.Find("GP_Manager");
                    g.GetComponent<ExtraItemADs>().ExtraTextShow_in();
                }
            }
        }
        // Checked after the 30-unit test, so a frame at 2 units both sets the layer weight and
        // attacks.
        if (playerDistance < 3f)
        {
            Attack();
            // Deactivation happens even when Attack finds no GP_manager and leaves isDead false.
            gameObject.SetActive(false);
        }
    }//---------END UPDATE METHOD------------------

    public void Attack()
    {
        if (GameObject.Find("GP_Manager").GetComponent<GP_manager>())
        {
            GameObject g = GameObject.Find("GP_Manager");
            g.GetComponent<GP_manager>().Timeover(transform.position);
            isDead = true;
        }

        
    }//---Attack method end----


}//--------End Class-----------
