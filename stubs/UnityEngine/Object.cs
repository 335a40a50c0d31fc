// Stand-in for UnityEngine.Object (the Unity engine is not rebuilt): the base of what a scene holds.
namespace UnityEngine {
	public class Object {
		public string name;
	}
}
