/*
 * Saves a screenshot whose file name holds the local time to the second.
 */
using System;
using UnityEngine;

public static class GuiBase {
	public static void TakeScreenshot() {
		ScreenCapture.CaptureScreenshot("Screenshot_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".png");
	}
}
