/*
 * Sets the sprite name on the transform's own UISprite.
 */
using UnityEngine;

public static class SdUtils {
	public static void SetSpriteName(Transform transform, string spriteName) {
		transform.GetComponent<UISprite>().spriteName = spriteName;
	}
}
