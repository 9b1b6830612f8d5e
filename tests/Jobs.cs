/*
 * Drives the game through Host as a player would, by typed commands or by a tap at a screen point,
 * and then checks what it left behind: saved PlayerPrefs, the positions, alphas and textures of
 * objects found by name, and the lines printed to the console. The constructor gives each test an
 * unused prefs file through the PLAYERPREFS variable and captures Console before Host.Start loads
 * Menu, so the menu's own start lines are counted too. One test runs the built program as a
 * separate process, which has its own statics but reads this test's prefs file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The scripts keep static state across scene loads, as in the engine, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as a first run: a new PlayerPrefs file, the statics that a run
/// keeps as they are at its start, then the example's start. Commands are typed as a user does.
/// </summary>
public class Jobs : IDisposable
{
	StringWriter output = new StringWriter ();
	string prefs = Path.GetTempFileName ();

	public Jobs ()
	{
		// GetTempFileName creates the file; deleting it leaves the path unused, so the first
		// PlayerPrefs read finds no file.
		File.Delete (prefs);
		Environment.SetEnvironmentVariable ("PLAYERPREFS", prefs);
		// Debug.Log and the host both write to Console, so output collects the stub services'
		// lines and the host's scene lines alike.
		Console.SetOut (output);
		// Screen is static, so a test that narrows it would otherwise leave it narrow for the next
		// test.
		Screen.width = 1280;
		Menu.islevelcomplete = false;
		Menu.Levelnumber = 1;
		Levels.level_counter = 0;
		Upgradepage.upgrade_counter = 0;
		Storepage.onTimeclick = false;
		GameManager.Instance.currentState = PageState.MAIN_MENU;
		Host.Start ();
	}

	public void Dispose ()
	{
		File.Delete (prefs);
	}

	static void Type (params string[] commands)
	{
		foreach (string command in commands)
			Host.Command (command);
	}

	int Printed (string text)
	{
		// Escaped, so text with "?" or "." such as the store link matches as written; the count
		// covers all output since the constructor, not just since the last command.
		return Regex.Matches (output.ToString (), Regex.Escape (text)).Count;
	}

	static Vector3 At (string name)
	{
		// Throws on a name absent from the loaded scene, since Find then gives null; the position
		// is the world one, so a tile's includes LevelsDrag's offset.
		return GameObject.Find (name).transform.position;
	}

	static bool Shown (string name)
	{
		// Viewport fractions from 0 up to but not including 1; the off-screen places the host and
		// scripts use, y -1.5 and x 10, both fail it. Alpha is not checked.
		return At (name).x >= 0 && At (name).x < 1 && At (name).y >= 0 && At (name).y < 1;
	}

	static string Texture (string name)
	{
		return GameObject.Find (name).guiTexture.texture.name;
	}

	[Fact]
	public void MenuStartWritesTheDefaultsOnceAndScalesTexturesToTheScreen ()
	{
		// A first run saves one unlocked level and only train 1; the second Host.Start below must
		// keep the values set in between.
		Assert.Equal (1, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
		Assert.Equal ("true", PlayerPrefs.GetString (gameEnum.Train1unlocked));
		foreach (string train in new[] { gameEnum.Train2unlocked, gameEnum.Train3unlocked, gameEnum.Train4unlocked, gameEnum.Train5unlocked })
			Assert.Equal ("false", PlayerPrefs.GetString (train));
		Assert.Equal ("0", GameObject.Find ("Cash").guiText.text);
		Assert.Equal (20, GameObject.Find ("Play").guiTexture.pixelInset.width);
		PlayerPrefs.SetInt (gameEnum.Money, 5000);
		PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, 3);
		Screen.width = 640;
		Host.Start ();
		Assert.Equal (3, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
		Assert.Equal ("5000", GameObject.Find ("Cash").guiText.text);
		// Scaled by width alone: 20 × 640 / 1280 = 10 for both sides, though the height stays 720.
		Assert.Equal (new Rect (0, 0, 10, 10), GameObject.Find ("Play").guiTexture.pixelInset);
	}

	[Fact]
	public void PlayHomeLevelplayAndTilesChangePages ()
	{
		// Tapped here by hand, so as to see that the level box only fades out from 1 s on.
		Rect play = GameObject.Find ("Play").guiTexture.GetScreenRect ();
		Engine.Tap (new Vector2 (play.x + play.width / 2, play.y + play.height / 2));
		// Engine.Tap runs one frame, then 50 frames of 0.02 s; 0.5 is the stub GUITexture's
		// starting alpha, so no fade has reached Levelbox yet. The next 2 s complete the 3 s that
		// Host.Tap runs.
		Engine.Run (1);
		Assert.Equal (0.5f, GameObject.Find ("Levelbox").guiTexture.color.a);
		Engine.Run (2);
		Assert.True (Shown ("Levelhome"));
		Assert.False (Shown ("Play"));
		Type ("tap Levelplay");
		Assert.True (Shown ("Upgradehome"));
		Assert.False (Shown ("Levelhome"));
		Type ("tap Upgradehome");
		Assert.True (Shown ("Levelhome"));
		Assert.False (Shown ("Upgradehome"));
		Type ("tap Level1");
		Assert.True (Shown ("Upgradehome"));
		Type ("tap Upgradehome", "tap Levelhome");
		Assert.True (Shown ("Play"));
		Assert.False (Shown ("Levelhome"));
	}

	[Fact]
	public void MoneyOpensTheStoreAndStorehomeGoesBackToThePageItCameFrom ()
	{
		Type ("tap Money");
		Assert.True (Shown ("Storehome"));
		Assert.False (Shown ("Play"));
		Type ("tap Storehome");
		Assert.True (Shown ("Play"));
		Assert.False (Shown ("Storehome"));
		Type ("tap Play", "tap Money");
		Assert.True (Shown ("Storehome"));
		Assert.False (Shown ("Levelhome"));
		// The store returns to each of the three pages it opens from: main menu, level page and
		// upgrade page.
		Type ("tap Storehome", "tap Level1", "tap Money");
		Assert.True (Shown ("Storehome"));
		Assert.False (Shown ("Upgradehome"));
		Type ("tap Storehome");
		Assert.True (Shown ("Upgradehome"));
		Assert.False (Shown ("Levelhome"));
	}

	[Fact]
	public void LevelPageDimsLockedTilesScrollsTenTilesAndOpensNoLockedOne ()
	{
		PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, 3);
		// Levelprevious on the first tile leaves LevelsDrag at 0; locked tiles are dimmed to 0.2,
		// which is still above 0, so Host can tap them.
		Type ("tap Play", "tap Levelprevious");
		for (int i = 1; i <= 10; i++)
			Assert.Equal (i <= 3 ? 0.5f : 0.2f, GameObject.Find ("Level" + i).guiTexture.color.a);
		Assert.Equal (0, At ("LevelsDrag").x);
		for (int i = 0; i < 10; i++)
			Type ("tap Levelnext");
		// Ten Nexts stop at the tenth tile, x -9, one step short of ten.
		Assert.Equal (-9, At ("LevelsDrag").x);
		for (int i = 0; i < 6; i++)
			Type ("tap Levelprevious");
		// After six Previous taps LevelsDrag is at -3, so Level4, 3 to the right of Level1, stands
		// where Level1 started; being locked, it opens nothing.
		Type ("tap Level4");
		Assert.False (Shown ("Upgradehome"));
		Assert.True (Shown ("Levelhome"));
	}

	[Fact]
	public void NextAndPreviousShowTrainsOneToFiveAndWhetherEachIsUnlocked ()
	{
		Type ("tap Play", "tap Levelplay");
		Assert.Equal ("Unlock", Texture ("Select"));
		Type ("tap Next");
		// The chosen engine and bogie take their parents' places; a locked train gives Select the
		// Lock texture.
		Assert.Equal (At ("Trainengines"), At ("Engine2"));
		Assert.Equal (At ("Bogies"), At ("Bogie2"));
		Assert.False (Shown ("Engine1"));
		Assert.Equal ("Lock", Texture ("Select"));
		// Four more Nexts from train 2 would reach 6, yet train 5 shows, and five Previous taps
		// from 5 stop at 1, so both ends clamp rather than wrap.
		for (int i = 0; i < 4; i++)
			Type ("tap Next");
		Assert.Equal (At ("Trainengines"), At ("Engine5"));
		for (int i = 0; i < 5; i++)
			Type ("tap Previous");
		Assert.Equal (At ("Trainengines"), At ("Engine1"));
		Assert.Equal ("Unlock", Texture ("Select"));
	}

	[Fact]
	public void UpgradebuyBuysALockedTrainOnlyWithCoinsAboveItsPrice ()
	{
		PlayerPrefs.SetInt (gameEnum.Money, 25000);
		// 25000 coins, exactly train 2's price, buy nothing; 30000 buys it and leaves 30000 −
		// 25000 = 5000, shown in Cash.
		Type ("tap Play", "tap Levelplay", "tap Next", "tap Upgradebuy");
		Assert.Equal (25000, PlayerPrefs.GetInt (gameEnum.Money));
		Assert.Equal ("false", PlayerPrefs.GetString (gameEnum.Train2unlocked));
		PlayerPrefs.SetInt (gameEnum.Money, 30000);
		Type ("tap Upgradebuy");
		Assert.Equal (5000, PlayerPrefs.GetInt (gameEnum.Money));
		Assert.Equal ("true", PlayerPrefs.GetString (gameEnum.Train2unlocked));
		Assert.Equal ("5000", GameObject.Find ("Cash").guiText.text);
		Assert.Equal ("Unlock", Texture ("Select"));
	}

	[Fact]
	public void TheProgramStartsTheFirstLevelThroughLoadingOnAFirstRun ()
	{
		// Closing input makes Console.ReadLine give null, which ends Main; Select loads Loading,
		// whose Start asks for LEVEL1, loaded at the end of that frame.
		ProcessStartInfo start = new ProcessStartInfo ("dotnet", "Example.dll") { RedirectStandardInput = true, RedirectStandardOutput = true, WorkingDirectory = AppContext.BaseDirectory };
		start.Environment ["PLAYERPREFS"] = prefs;
		using (Process program = Process.Start (start)) {
			program.StandardInput.Write ("tap Play\ntap Levelplay\ntap Select\n");
			program.StandardInput.Close ();
			Assert.EndsWith ("scene: Loading\nscene: LEVEL1\n", program.StandardOutput.ReadToEnd ());
		}
	}

	[Fact]
	public void SelectOnALockedTrainLoadsNothing ()
	{
		Type ("tap Play", "tap Levelplay", "tap Next", "tap Select");
		Assert.Equal ("Menu", Application.loadedLevelName);
		// The count starts at the constructor, so 0 means no Loading scene at all in this test.
		Assert.Equal (0, Printed ("scene: Loading"));
	}

	[Fact]
	public void PurchasesReachBillingWhichAnswersUnpaid ()
	{
		Type ("tap Play", "tap UnlockAllLevels");
		Assert.Equal (1, Printed ("purchase of unlockalllevels was not paid"));
		Assert.Equal (1, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
		Type ("tap Levelplay", "tap UnlockAllTrains");
		Assert.Equal (1, Printed ("purchase of unlockalltrains was not paid"));
		Assert.Equal ("false", PlayerPrefs.GetString (gameEnum.Train2unlocked));
		foreach (string train in new[] { gameEnum.Train2unlocked, gameEnum.Train3unlocked, gameEnum.Train4unlocked, gameEnum.Train5unlocked })
			PlayerPrefs.SetString (train, "true");
		// With every train unlocked by hand, a further UnlockAllTrains tap reaches no billing, and
		// of two NoAds taps only one does; "purchase of unlockalltrains" matches both paid and
		// unpaid lines.
		Type ("tap UnlockAllTrains", "tap Upgradehome", "tap Levelhome", "tap NoAds", "tap NoAds");
		Assert.Equal (1, Printed ("purchase of unlockalltrains"));
		Assert.Equal (1, Printed ("purchase of noads was not paid"));
	}

	[Fact]
	public void EveryFourthOpeningFromTheThirdOffersToUnlockAll ()
	{
		for (int opening = 1; opening <= 7; opening++) {
			Type ("tap Play");
			// Openings 3 and 7 offer the dialog; the count is cumulative, so it is 1 from the
			// third opening to the sixth and 2 at the seventh.
			Assert.Equal (opening < 3 ? 0 : opening < 7 ? 1 : 2, Printed ("dialog: Unlock All Levels"));
			Type ("tap Levelhome");
		}
		// The dialog from the seventh opening is still open after Levelhome, so yes answers it and
		// asks billing.
		Type ("yes");
		Assert.Equal (1, Printed ("purchase of unlockalllevels"));
		// Play is opening 8 and offers nothing; the three Level1 taps are the upgrade page's
		// openings 1 to 3, and the third asks to unlock all trains, which no declines.
		Type ("tap Play", "tap Level1", "tap Upgradehome", "tap Level1", "tap Upgradehome", "tap Level1", "no");
		Assert.Equal (1, Printed ("dialog: Unlock All Trains"));
		Assert.Equal (0, Printed ("purchase of unlockalltrains"));
	}

	[Fact]
	public void CompletingALevelRewardsUnlocksTheNextAndGoesOnToIt ()
	{
		Type ("tap Play", "tap Levelplay", "tap Select", "complete 400 70 120");
		Assert.Equal (1000, PlayerPrefs.GetInt (gameEnum.Money));
		Assert.Equal ("400", GameObject.Find ("Levelscore").guiText.text);
		Assert.Equal (2, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
		// After a completion, fail sets no failed flag and leaves the controls in place.
		Type ("fail");
		Assert.Equal ("false", PlayerPrefs.GetString ("isLevelFailed"));
		Assert.True (Shown ("Left"));
		Type ("tap Next");
		Assert.True (Shown ("Upgradehome"));
		Assert.False (Shown ("Play"));
		Type ("tap Select");
		Assert.Equal ("LEVEL2", Application.loadedLevelName);
	}

	[Fact]
	public void ReplayingALevelWithHalfItsTimeLeftGivesTwiceAndUnlocksNothing ()
	{
		// The first run pays 1000; the replay, 60 of 120 seconds left, pays twice the score of
		// 400, which is 800, for 1800 in all; it unlocks no third level.
		Type ("tap Play", "tap Levelplay", "tap Select", "complete 400 70 120", "tap Restart", "complete 400 60 120");
		Assert.Equal (2, Printed ("scene: LEVEL1"));
		Assert.Equal (1800, PlayerPrefs.GetInt (gameEnum.Money));
		Assert.Equal (2, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void TheRatingPopupAfterLevelThreeBlocksTheButtonsUntilAnswered ()
	{
		PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, 3);
		// Two Levelnext taps bring LevelsDrag to -2, so Level3 stands where Level1 started.
		Type ("tap Play", "tap Levelnext", "tap Levelnext", "tap Level3", "tap Select", "complete 400 70 120");
		Assert.True (Shown ("Rateme_popup"));
		// While the rating popup shows, Next loads nothing; Rateme_No closes it, and Next then
		// goes to Menu.
		Type ("tap Next");
		Assert.Equal ("LEVEL3", Application.loadedLevelName);
		Type ("tap Rateme_No");
		Assert.False (Shown ("Rateme_popup"));
		Type ("tap Next");
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void NextAfterTheLastLevelGoesToTheMainMenu ()
	{
		PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, 10);
		Type ("tap Play");
		for (int i = 0; i < 9; i++)
			Type ("tap Levelnext");
		Type ("tap Level10", "tap Select", "complete 400 70 120", "tap Next");
		Assert.True (Shown ("Play"));
		Assert.False (Shown ("Upgradehome"));
	}

	[Fact]
	public void FailingALevelHidesTheControlsAndOffersRestartAndHome ()
	{
		Type ("tap Play", "tap Levelplay", "tap Select", "fail");
		Assert.Equal ("true", PlayerPrefs.GetString ("isLevelFailed"));
		Assert.Equal (10, At ("Left").x);
		// Leveltarget.Awake clears the failed flag, so the restarted level still pays 1000 from 0.
		Type ("tap Restart", "complete 400 70 120");
		Assert.Equal (1000, PlayerPrefs.GetInt (gameEnum.Money));
		Type ("tap Restart", "fail", "tap Home");
		// LEVEL1 loads three times: once by Select and once by each Restart.
		Assert.Equal (3, Printed ("scene: LEVEL1"));
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void LinksShareAskForMoreGamesAndOpenTheStorePage ()
	{
		Type ("tap Facebooks", "tap Moregames", "tap RateUs");
		Assert.Equal (1, Printed ("share:"));
		Assert.Equal (1, Printed ("more games:"));
		Assert.Equal (1, Printed ("open url: https://play.google.com/store/apps/details?id="));
		// Moregames is on the level complete screen and later on the fail screen, so the count
		// rises to 3.
		Type ("tap Play", "tap Levelplay", "tap Select", "complete 400 70 120", "tap Facebookl", "tap Moregames", "tap Restart", "fail", "tap Moregames");
		Assert.Equal (2, Printed ("share:"));
		Assert.Equal (3, Printed ("more games:"));
	}
}
