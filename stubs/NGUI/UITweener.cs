// Stand-in for NGUI's UITweener. There is no clock: a tween sets its end value at its next frame,
// runs onFinished and stops.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour {
	public enum Method {
		EaseIn,
		EaseOut,
		BounceIn
	}

	public Method method;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	protected static T Begin<T>(GameObject go) where T : UITweener, new() {
		var tween = go.GetComponent<T>() ?? go.AddComponent<T>();
		tween.enabled = true;
		return tween;
	}

	protected abstract void SetEndValue();

	void Update() {
		SetEndValue();
		enabled = false;
		EventDelegate.Execute(onFinished);
	}
}
