using System.Collections;
using UnityEngine;

/// <summary>
/// The platform's services, run on one MonoBehaviour made on first use.
/// </summary>
public class Integration : MonoBehaviour {
	private static Integration instance;
	public static bool notifyWhenLivesFull = true;

	public static void NotifyWhenLivesFull(bool notify) {
		notifyWhenLivesFull = notify;
	}

	public static new void StartCoroutine(IEnumerator routine) {
		if (instance == null) {
			instance = new GameObject("Integration").AddComponent<Integration>();
		}
		((MonoBehaviour)instance).StartCoroutine(routine);
	}
}
