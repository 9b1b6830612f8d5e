/// <summary>
/// Scales a texture made for a reference screen to the current one. After buttoncalculations,
/// Screen.width / ydashval and Screen.width / zval are the width and height scaled by
/// Screen.width against the reference width: the same at 1280 wide, halved at 640.
/// </summary>
public class Guitexscale
{
	public static float ydashval, zval;

	public static void buttoncalculations (float width, float height, float referencewidth, float referenceheight)
	{
		ydashval = referencewidth / width;
		zval = referencewidth / height;
	}
}
