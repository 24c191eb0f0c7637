using UnityEngine;

/// <summary>
/// Scales a size in design pixels, 100 to a world unit, to pixels on this screen as the main
/// camera shows it.
/// </summary>
public class Utils {

	public static float getX(float designPixels){
		return designPixels / 100f * Screen.height / (2f * Camera.main.orthographicSize);
	}

	public static float getY(float designPixels){
		return getX(designPixels);
	}
}
