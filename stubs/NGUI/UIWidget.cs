// Stand-in for NGUI's UIWidget (the UI kit can't be had here; there is no renderer).
using UnityEngine;

public class UIWidget : MonoBehaviour {
	public float alpha = 1f;
}
