// Stand-in for UnityEngine.ExecuteInEditMode: a mark only, as there is no editor here.
namespace UnityEngine {
	public class ExecuteInEditMode : System.Attribute {
	}
}
