// Stand-in for UnityEngine.Object (the Unity engine is not rebuilt): the base of what a scene holds.
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// The scene's components of type T, on active objects only unless told otherwise.
		/// </summary>
		public static T[] FindObjectsOfType<T>(bool includeInactive = false) where T : Component {
			return GameObject.scene.Where(go => includeInactive || go.activeSelf).SelectMany(go => go.components.OfType<T>()).ToArray();
		}
	}
}
