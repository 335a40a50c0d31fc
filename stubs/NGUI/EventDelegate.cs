// Stand-in for NGUI's EventDelegate: a callback in a list; a one-shot callback is dropped once run.
using System.Collections.Generic;

public class EventDelegate {
	public delegate void Callback();

	public Callback callback;
	public bool oneShot;

	public static void Set(List<EventDelegate> list, Callback callback) {
		Set(list, callback, false);
	}

	/// <summary>
	/// Makes the callback the list's only one.
	/// </summary>
	public static void Set(List<EventDelegate> list, Callback callback, bool oneShot) {
		list.Clear();
		list.Add(new EventDelegate { callback = callback, oneShot = oneShot });
	}

	public static void Execute(List<EventDelegate> list) {
		foreach (var del in list.ToArray()) {
			if (del.oneShot) {
				list.Remove(del);
			}
			del.callback();
		}
	}
}
