// Stand-in for UnityEngine.MonoBehaviour: a script that gets Unity's messages by name, found on
// its class or a base class, public or private.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine {
	public class MonoBehaviour : Component {
		public bool enabled = true;
		internal bool awoken;
		internal bool started;

		/// <summary>
		/// There is no clock: the routine runs to its end at once.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) {
			while (routine.MoveNext()) {
			}
		}

		internal void Call(string message) {
			for (Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType) {
				var method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method != null) {
					method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
					return;
				}
			}
		}
	}
}
