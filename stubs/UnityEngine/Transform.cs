// Stand-in for UnityEngine.Transform: where an object stands and its size, with no renderer.
namespace UnityEngine {
	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
	}
}
