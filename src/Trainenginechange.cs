using UnityEngine;

/// <summary>
/// On Trainengines, whose children are the five engines in train order. It needs nothing from
/// its own Start, because Menu.Start calls changeengine.
/// </summary>
public class Trainenginechange : MonoBehaviour
{
	// The textures of Select; Menu starts a level only on the one named "Unlock".
	public Texture Unlock, Lock;

	/// <summary>
	/// Puts the child of Menu.Trainnumber at the parent's own position and the other four at
	/// x = 10, off screen.
	/// </summary>
	public static void Showtrain (Transform parent)
	{
		int train = 1;
		foreach (Transform t in parent) {
			t.position = train == Menu.Trainnumber ? parent.position : new Vector3 (10, 0, 0);
			train++;
		}
	}

	public void changeengine ()
	{
		Showtrain (transform);
		string[] unlocked = {gameEnum.Train1unlocked, gameEnum.Train2unlocked, gameEnum.Train3unlocked, gameEnum.Train4unlocked, gameEnum.Train5unlocked};
		GameObject.Find ("Select").guiTexture.texture = PlayerPrefs.GetString (unlocked [Menu.Trainnumber - 1]) == "true" ? Unlock : Lock;
	}
}
