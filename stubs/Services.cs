// Stand-ins for the publisher's ad, share and achievement services: each prints what it was
// asked to do. A gameConfigs object sits in every scene and sets mee.
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public static gameConfigs mee;
	public const string MENU_page = "menu page", LEVELCOMPLETE_page = "level complete page", LEVELFAIL_page = "level fail page";

	void Awake ()
	{
		mee = this;
	}

	public void runActions (string page)
	{
		Debug.Log ("ads: actions of the " + page);
	}
}

public static class GameConfigs2015
{
	public static void shareNew ()
	{
		Debug.Log ("share: the game is shared");
	}

	public static void moreGames ()
	{
		Debug.Log ("more games: the publisher's games are shown");
	}
}

public static class GSConfig
{
	public static void checkAchievments ()
	{
		Debug.Log ("achievements: checked");
	}
}
