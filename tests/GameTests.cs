/*
 * Runs Program.Main under xUnit by swapping the console's input and output, feeding each test a
 * script of commands. Assertions read either the last "show" listing or the static engine and
 * PlayerPrefs state the run leaves behind. The constructor clears stored prefs before each test,
 * and Main itself resets the scene list and held keys, so state carries over only within one run,
 * or to code a test runs after Run returns.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the engine's state is static, so its tests run one at a time.
public class GameTests
{
	/// <summary>
	/// The send runs the frame that loads level 1; "wait 1" then gives the new level objects their
	/// Start and first Update.
	/// </summary>
	const string NewGame = "send NewGame OnMouseDown\nwait 1\n";

	public GameTests()
	{
		// xUnit creates a new instance for each test, so every test begins with no stored values.
		PlayerPrefs.DeleteAll();
	}

	static string Run(string commands)
	{
		StringWriter output = new StringWriter();
		// Output is never restored, and Main stops when ReadLine reaches the end of the script.
		Console.SetOut(output);
		Console.SetIn(new StringReader(commands));
		Program.Main();
		return output.ToString();
	}

	// What the last show of a run printed: a line per object, each begun with a newline.
	static string Show(string commands)
	{
		string output = Run(commands + "\nshow");
		// The cut starts at the header Show prints first, and "\r" is removed so Windows line
		// endings still match "\n".
		return output.Substring(output.LastIndexOf("level ")).Replace("\r", "");
	}

	[Fact]
	public void NewGameResetsTheMeterAndLoadsLevelOne()
	{
		PlayerPrefs.SetFloat("SmartyMeter", 5);
		Run("send NewGame OnMouseDown");
		Assert.Equal(0, PlayerPrefs.GetFloat("SmartyMeter"));
		// Index 1 is "level 1".
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ContinueLoadsTheStoredLevelOrTheMenu()
	{
		PlayerPrefs.SetInt("ActiveLevel", 7);
		Run("send Continue OnMouseDown");
		Assert.Equal(7, Application.loadedLevel);
		PlayerPrefs.DeleteAll();
		// With the prefs cleared, Continue should leave the menu loaded, which shows as NewGame in
		// the listing.
		Assert.Contains("\nNewGame ", Show("send Continue OnMouseDown"));
	}

	[Fact]
	public void MainMenuStoresActivate()
	{
		// An empty script still loads the menu and runs its first frame.
		Run("");
		Assert.Equal(1, PlayerPrefs.GetInt("Activate"));
	}

	[Fact]
	public void LevelStartSavesAndShowsTheLevel()
	{
		string output = Run(NewGame + "show");
		Assert.Contains("Level has been saved!!", output);
		Assert.Contains("\nLevelText Untagged on 0.00 0.00 1.00 text=Level: 1\\25", output);
		Assert.Equal(1, PlayerPrefs.GetInt("ActiveLevel"));
	}

	[Fact]
	public void ArrowsMoveAndAnimateThePenguinUntilOneIsLetGo()
	{
		Assert.Contains("\nPenguin Player on 3.14 3.14 1.00 anim=on", Show(NewGame + "down RightArrow\ndown UpArrow\nwait 50"));
		Assert.Contains("\nPenguin Player on 3.14 3.20 1.00 anim=off", Show(NewGame + "down RightArrow\ndown UpArrow\nwait 50\nup RightArrow\nwait 1"));
	}

	[Fact]
	public void BadGuyHittingThePenguinReloadsTheLevel()
	{
		string show = Show(NewGame + "wait 20\nhit BadGuy Penguin\nwait 1");
		Assert.Contains("\nBadGuy BadGuy2 on 0.02 ", show);
		Assert.Contains("\nPenguin ", show);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void PadsMoveTheAnimatedPenguinAndOnlyPadLeftTurnsIt()
	{
		// -0.50 is ten times the pad's -0.05 step, and a scale of -1.00 shows the penguin turned.
		Assert.Contains("\nPenguin Player on -0.50 0.00 -1.00 anim=on", Show(NewGame + "send PadLeft OnMouseDown\nsend PadLeft OnMouseDrag 10"));
		Assert.Contains("\nPenguin Player on -0.50 0.00 1.00 anim=off", Show(NewGame + "send PadLeft OnMouseDown\nsend PadLeft OnMouseDrag 10\nsend PadLeft OnMouseUp"));
		// 0.10 is two times PadUp's 0.05 step.
		Assert.Contains("\nPenguin Player on 0.00 0.10 1.00 anim=on", Show(NewGame + "send PadUp OnMouseDown\nsend PadUp OnMouseDrag 2"));
	}

	[Fact]
	public void MoveButtonHeldMovesThePenguinRight()
	{
		Assert.Contains("\nPenguin Player on 1.00 0.00 ", Show(NewGame + "send MoveButton RepeatButton 50"));
	}

	[Fact]
	public void SpaceTogglesTheFlagOncePerPress()
	{
		// Holding Space for three frames counts as one press, because GetKeyDown is true only in
		// the first frame.
		Assert.Contains("\nFlag Untagged on 0.00 0.00 1.00 anim=on", Show(NewGame + "down Space\nwait 3"));
		Assert.Contains("\nFlag Untagged on 0.00 0.00 1.00 anim=off", Show(NewGame + "down Space\nwait 3\nup Space\nwait 1\ndown Space\nwait 1"));
	}

	[Fact]
	public void OnlyTheSecondGemShowsSuccess()
	{
		// The bomb touching the goal is not counted as a gem, so the dialogue stays off after one
		// gem.
		string show = Show(NewGame + "hit Gem1 Goal\nhit Bomb Goal");
		Assert.DoesNotContain("\nGem1 ", show);
		Assert.Contains("\nSuccess Untagged off", show);
		Assert.Contains("\nSuccess Untagged on", Show(NewGame + "hit Gem1 Goal\nhit Bomb Goal\nhit Gem2 Goal"));
	}

	[Fact]
	public void SuccessReturnsToTheMenuAfterThreeSeconds()
	{
		// 145 frames are 2.9 seconds and 155 frames are 3.1 seconds, which lie on either side of
		// three seconds.
		Assert.Contains("\nSuccess Untagged on", Show(NewGame + "hit Gem1 Goal\nhit Gem2 Goal\nwait 145"));
		Assert.Contains("\nNewGame ", Show(NewGame + "hit Gem1 Goal\nhit Gem2 Goal\nwait 155"));
	}

	[Fact]
	public void BombDestroysTargetsAndStonesOnly()
	{
		foreach (string target in new[] { "Target", "Stone" })
		{
			string show = Show(NewGame + "hit Bomb " + target);
			Assert.DoesNotContain("\nBomb ", show);
			Assert.DoesNotContain("\n" + target + " ", show);
		}
		Assert.Contains("\nBomb ", Show(NewGame + "hit Bomb Wall"));
	}

	[Fact]
	public void BadGuyTurnsBackAndBlowsUpStones()
	{
		Assert.Contains("\nBadGuy BadGuy2 on 0.52 ", Show(NewGame + "wait 50\nhit BadGuy Wall\nwait 24"));
		string show = Show(NewGame + "hit BadGuy Stone");
		Assert.DoesNotContain("\nStone ", show);
		Assert.Contains("\nBlast Untagged on", show);
	}

	[Fact]
	public void BlastDestroysWhatItHitsThenItselfAndBadGuy()
	{
		// All three hits land within the next 20 frames, 0.4 seconds after the mine fired.
		string show = Show(NewGame + "hit Mine Cube\nhit Blast Wall\nhit Blast Gem1\nhit Blast BadGuy\nwait 20");
		Assert.Contains("\nBlast Untagged on", show);
		Assert.DoesNotContain("\nWall ", show);
		Assert.DoesNotContain("\nGem1 ", show);
		Assert.DoesNotContain("\nBadGuy ", show);
		show = Show(NewGame + "hit Mine Cube\nwait 26");
		Assert.DoesNotContain("\nBlast ", show);
		Assert.DoesNotContain("\nBadGuy ", show);
		Assert.Contains("\nBlast Untagged off", Show(NewGame + "hit Mine Cube\nwait 10\nhit Blast Penguin"));
	}

	[Fact]
	public void MineTurnsTheBlastOnButNotForItsOwnSide()
	{
		foreach (string other in new[] { "Bomb", "Grass", "Penguin" })
		{
			// For these colliders the blast stays inactive.
			Assert.Contains("\nBlast Untagged off", Show(NewGame + "hit Mine " + other));
		}
		foreach (string other in new[] { "BadGuy", "Cube" })
		{
			Assert.Contains("\nBlast Untagged on", Show(NewGame + "hit Mine " + other));
		}
	}

	[Fact]
	public void GrassGoesOnlyForThePenguin()
	{
		Assert.DoesNotContain("\nGrass ", Show(NewGame + "hit Grass Penguin"));
		Assert.Contains("\nGrass ", Show(NewGame + "hit Grass Bomb"));
	}

	[Fact]
	public void KeyGoesForThePenguin()
	{
		Assert.DoesNotContain("\nKey ", Show(NewGame + "hit Key Penguin"));
	}

	[Fact]
	public void BannerFollowsActivateSuccess()
	{
		Assert.Contains("\nBanner Untagged on 0.00 0.00 1.00 render=off", Show(NewGame));
		PlayerPrefs.SetInt("ActivateSuccess", 1);
		// The frame runs on the level Main left loaded, since the engine state is static and
		// outlives the run.
		Engine.Frame();
		Assert.True(GameObject.Find("Banner").GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void CubeStandsAtTheStoredPosition()
	{
		// Values set before Run survive because Main does not clear PlayerPrefs.
		PlayerPrefs.SetFloat("MovX", 2);
		PlayerPrefs.SetFloat("MovY", -1);
		Assert.Contains("\nCube Untagged on 2.00 -1.00 ", Show(NewGame));
	}
}
