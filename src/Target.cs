/*
 * Reveals enemy groups one area at a time. Start shows only the first area's enemies, and each
 * checkClearArea call counts one kill in the current area. When that count reaches the area's
 * enemy count, the next area's enemies are enabled. Once past the last area, further calls do
 * nothing. Example: with areas of 3 and 2 enemies, the areas advance on the third and fifth calls.
 */
using UnityEngine;

public class Target : MonoBehaviour {
    [System.Serializable]
    public class GP_TargetArea
    {
        public GameObject[] Enemyies;
        public int killEnemy;
    }
    public GP_TargetArea[] GPTargetArea;
    int TotalArea;
    int currentArea;
   
	// Use this for initialization
	void Start () {
        TotalArea = GPTargetArea.Length;
        currentArea = 0;
        for (int i = 0; i < TotalArea; i++)
        {
            for (int x = 0; x < GPTargetArea[i].Enemyies.Length; x++)
            {
                if (i == 0)
                {
                    GPTargetArea[i].Enemyies[x].SetActive(true);
                }
                else
                {
                    GPTargetArea[i].Enemyies[x].SetActive(false);
                }
            }
        }
	}

    public void checkClearArea()
    {
        if (currentArea >= GPTargetArea.Length)
        {
            return;
        }
        GPTargetArea[currentArea].killEnemy++;
        Debug.Log("kill enemy  = " + GPTargetArea[currentArea].killEnemy);
        // Uses >=, so an area with no enemies advances on the first kill counted in it. killEnemy
        // starts from its inspector value, not from zero.
        if (GPTargetArea[currentArea].killEnemy >= GPTargetArea[currentArea].Enemyies.Length)
        {
            currentArea++;
            Debug.Log("currentArea  = " + currentArea);
            if (currentArea < GPTargetArea.Length)
            {
                for (int i = 0; i < GPTargetArea[currentArea].Enemyies.Length; i++)
                {
                    GPTargetArea[currentArea].Enemyies[i].SetActive(true);
                }
            }
        }
    }
}//-----END Class----------
