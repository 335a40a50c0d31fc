// The host's own calls, standing in for Unity's player loop: example/ and the tests play frames and
// press keys with them. There is no clock: a frame is one call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Host {
		private static readonly HashSet<KeyCode> nextKeys = new HashSet<KeyCode>();

		/// <summary>
		/// The key counts as pressed in the next frame.
		/// </summary>
		public static void PressKey(KeyCode key) {
			nextKeys.Add(key);
		}

		/// <summary>
		/// Start once, then Update, to each enabled behaviour on an active object.
		/// </summary>
		public static void Frame() {
			Input.keysDown.UnionWith(nextKeys);
			nextKeys.Clear();
			var behaviours = GameObject.scene.Where(go => go.activeSelf).SelectMany(go => go.Behaviours()).Where(b => b.enabled && b.awoken).ToList();
			foreach (var behaviour in behaviours.Where(b => !b.started)) {
				behaviour.started = true;
				behaviour.Call("Start");
			}
			foreach (var behaviour in behaviours.Where(b => b.enabled && b.gameObject.activeSelf)) {
				behaviour.Call("Update");
			}
			Input.keysDown.Clear();
		}
	}
}
