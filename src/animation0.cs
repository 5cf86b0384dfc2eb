using UnityEngine;


public class animation0 : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Plays this run clip at three times normal speed.
		animation["bad_ninja_run"].speed = 3f;
	}
	
}
