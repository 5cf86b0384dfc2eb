using UnityEngine;

public class animation2 : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Plays this run clip at three times normal speed.
		animation["ninja_run"].speed = 3f;
	}
	
}
