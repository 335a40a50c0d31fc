// Stand-in for UnityEngine.Input: the keys pressed in this frame (see Host.PressKey).
using System.Collections.Generic;

namespace UnityEngine {
	public enum KeyCode {
		Escape
	}

	public static class Input {
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key) {
			return keysDown.Contains(key);
		}
	}
}
