// Stand-in for NGUI's TweenAlpha: fades the object's UIWidget or UIPanel.
using UnityEngine;

public class TweenAlpha : UITweener {
	public float to;

	public static TweenAlpha Begin(GameObject go, float duration, float alpha) {
		var tween = Begin<TweenAlpha>(go);
		tween.to = alpha;
		return tween;
	}

	protected override void SetEndValue() {
		var widget = GetComponent<UIWidget>();
		if (widget != null) {
			widget.alpha = to;
		}
		var panel = GetComponent<UIPanel>();
		if (panel != null) {
			panel.alpha = to;
		}
	}
}
