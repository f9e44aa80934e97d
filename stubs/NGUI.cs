// Stand-in for NGUI, not NGUI itself: only the label text the scripts set; nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}
