// Stand-in for NGUI's TweenScale: scales the object's transform.
using UnityEngine;

public class TweenScale : UITweener {
	public Vector3 from;
	public Vector3 to;

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale) {
		var tween = Begin<TweenScale>(go);
		tween.from = go.transform.localScale;
		tween.to = scale;
		return tween;
	}

	protected override void SetEndValue() {
		transform.localScale = to;
	}
}
