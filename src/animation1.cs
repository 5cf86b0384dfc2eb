using UnityEngine;

public class animation1 : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Plays this walk clip at twice its normal speed.
		animation["samurai_walk_cycle"].speed = 2f;
	}
	
}
