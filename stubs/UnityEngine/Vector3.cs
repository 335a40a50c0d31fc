// Stand-in for UnityEngine.Vector3.
namespace UnityEngine {
	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public static readonly Vector3 one = new Vector3(1, 1, 1);

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 v, float f) {
			return new Vector3(v.x * f, v.y * f, v.z * f);
		}

		/// <summary>
		/// Drops trailing zeros, (1, 1, 1); Unity pads fixed decimals.
		/// </summary>
		public override string ToString() {
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}
}
