/*
 * Creates one copy of the assigned Menu prefab when this object starts.
 */
using UnityEngine;

public class MenuInstantiate : MonoBehaviour
{

	public GameObject Menu;

	void Start ()
	{	
		Instantiate (Menu);
	}
	
	void Update ()
	{
		
	}
}
