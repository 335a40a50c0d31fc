using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The effects behind open panels, each known by the handle that AddPostEffect gives.
/// </summary>
public static class GuiSettings {
	public static readonly List<Object> postEffects = new List<Object>();

	/// <summary>
	/// Gives the handle of the effect now in force: the same one when it still is.
	/// </summary>
	public static Object AddPostEffect(Object handle) {
		if (handle != null && postEffects.Contains(handle)) {
			return handle;
		}
		var effect = new Object { name = "PostEffect" };
		postEffects.Add(effect);
		return effect;
	}

	public static void RemovePostEffect(Object handle) {
		postEffects.Remove(handle);
	}
}
