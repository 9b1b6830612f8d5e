// Stand-in for the Unity engine (4.x API): the components that the game's scripts draw and play
// with. Nothing is drawn or heard: they keep their values, and a played sound prints a line.
namespace UnityEngine
{
	public class Texture : Object
	{
	}

	/// <summary>
	/// Unity 4's GUITexture at zero scale: position.x and y are viewport fractions of the lower
	/// left corner, and pixelInset offsets and sizes it in pixels.
	/// </summary>
	public class GUITexture : Component
	{
		public Rect pixelInset;
		public Texture texture;
		public Color color = new Color (0.5f, 0.5f, 0.5f, 0.5f);

		public Rect GetScreenRect ()
		{
			Vector3 p = transform.position;
			return new Rect (p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}

		public bool HitTest (Vector3 screenPosition)
		{
			return GetScreenRect ().Contains (screenPosition);
		}
	}

	public class GUIText : Component
	{
		public string text = "";
		public int fontSize;
		public Color color = new Color (1, 1, 1, 1);
	}

	public class AudioSource : Component
	{
		public void Play ()
		{
			Debug.Log ("audio: " + name + " plays");
		}
	}
}
