// Stand-in for NGUI's UIEventListener: passes a click on its object to onClick.
using UnityEngine;

public class UIEventListener : MonoBehaviour {
	public delegate void VoidDelegate(GameObject go);

	public VoidDelegate onClick;

	public static UIEventListener Get(GameObject go) {
		return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
	}

	void OnClick() {
		if (onClick != null) {
			onClick(gameObject);
		}
	}
}
