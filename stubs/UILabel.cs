// Stand-in for NGUI's UILabel (a Unity asset): a label with its text.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}
