// Stand-in for NGUI's UIAnchor: what the object is anchored to, with no layout of its own.
using UnityEngine;

public class UIAnchor : MonoBehaviour {
	public GameObject container;
	public Vector2 pixelOffset;
}
