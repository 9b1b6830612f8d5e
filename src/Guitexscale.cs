/// <summary>
/// Scales a texture made for a reference screen to the current one. After buttoncalculations,
/// Screen.width / widthdivisor and Screen.width / heightdivisor are the width and height scaled
/// by Screen.width against the reference width: the same at 1280 wide, halved at 640.
/// </summary>
public class Guitexscale
{
	public static float widthdivisor, heightdivisor;

	public static void buttoncalculations (float width, float height, float referencewidth, float referenceheight)
	{
		widthdivisor = referencewidth / width;
		heightdivisor = referencewidth / height;
	}
}
