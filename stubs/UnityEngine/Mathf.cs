// Stand-in for UnityEngine.Mathf.
using System;

namespace UnityEngine {
	public static class Mathf {
		public const float PI = (float)Math.PI;

		public static float Sin(float f) {
			return (float)Math.Sin(f);
		}

		public static float Cos(float f) {
			return (float)Math.Cos(f);
		}
	}
}
