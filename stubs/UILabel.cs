// Stand-in for NGUI's label (UILabel), which can't be had here: a component with the text it shows.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}
