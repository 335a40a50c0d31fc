// Stand-in for NGUI's UIPanel.
using UnityEngine;

public class UIPanel : MonoBehaviour {
	public float alpha = 1f;
}
