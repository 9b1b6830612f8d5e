public enum PageState
{
	MAIN_MENU,
	LEVEL_SELECTION,
	UPGRADE,
	STORE
}

/// <summary>
/// One instance for the whole run, so the page state outlives scene loads.
/// </summary>
public class GameManager
{
	public static readonly GameManager Instance = new GameManager ();
	public PageState currentState;
}
