// The host's part in Unity's place: the scene list, the frame loop, and keys, mouse messages and
// collisions typed on standard input, one command a line (see README.md).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keys, mouse messages and collisions come only from standard input, and each command that needs
/// time runs whole frames itself, so a script fully decides what happens.
/// </summary>
public static class Program
{
	public static void Main()
	{
		// Clearing the scene list and held keys lets Main run again in the same process and start
		// from the same state; the tests call it once per run.
		Engine.scenes.Clear();
		Engine.scenes.Add(("main menu", MainMenu));
		// Index 0 is the menu and index i is "level i", so Application.loadedLevel equals the
		// level number, e.g. 7 for "level 7".
		for (int i = 1; i <= 25; i++)
		{
			Engine.scenes.Add(("level " + i, Level));
		}
		Engine.held.Clear();
		// A fixed step of 0.02 seconds per frame makes 50 frames one second of game time.
		Time.deltaTime = 0.02f;
		Engine.Load(0);
		// One frame here gives the menu's behaviours their Start and first Update before any
		// command is read.
		Engine.Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Runs of spaces are dropped, so a blank line gives no words and a null command, which
			// no branch below handles or reports.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			string command = words.FirstOrDefault();
			// Find skips inactive objects, so naming an inactive or destroyed object leaves a or b
			// null and the command is reported as unknown.
			GameObject a = words.Length > 1 ? GameObject.Find(words[1]) : null;
			GameObject b = words.Length > 2 ? GameObject.Find(words[2]) : null;
			// A trailing integer is a repeat count: "wait 50" gives 50 and "send PadLeft
			// OnMouseDrag 10" gives 10; "hit Gem1 Goal" does not parse and gives 1.
			int count = words.Length > 1 && int.TryParse(words[words.Length - 1], out int n) ? n : 1;
			// Pressing or releasing a key runs no frame; Engine.Frame copies the held set into
			// Input only at the next frame.
			if ((command == "down" || command == "up") && words.Length == 2 && Enum.TryParse(words[1], out KeyCode key))
			{
				if (command == "down")
				{
					Engine.held.Add(key);
				}
				else
				{
					Engine.held.Remove(key);
				}
			}
			else if (command == "send" && a != null && words.Length > 2)
			{
				// Every send is followed by its own frame, so ten drags also run ten Updates.
				for (int i = 0; i < count; i++)
				{
					a.SendMessage(words[2]);
					Engine.Frame();
				}
			}
			else if (command == "hit" && a != null && b != null)
			{
				// Both objects get the message, each with the other as the collision's object, and
				// the frame after it applies any destroys and pending scene load.
				a.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = b });
				b.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = a });
				Engine.Frame();
			}
			else if (command == "wait" && words.Length == 2)
			{
				for (int i = 0; i < count; i++)
				{
					Engine.Frame();
				}
			}
			else if (command == "show")
			{
				Show();
			}
			else if (command != null)
			{
				Console.WriteLine("no such object or command: " + line);
			}
		}
	}

	static void Show()
	{
		// Engine.objects also holds inactive objects, which print as "off" even though Find cannot
		// reach them.
		Console.WriteLine("level " + Application.loadedLevel);
		foreach (GameObject o in Engine.objects)
		{
			Animator animator = o.GetComponent<Animator>();
			Text text = o.GetComponent<Text>();
			Renderer renderer = o.GetComponent<Renderer>();
			Console.WriteLine(string.Join(" ", o.name, o.tag, o.activeSelf ? "on" : "off", Number(o.transform.position.x), Number(o.transform.position.y), Number(o.transform.localScale.x))
				+ (animator != null ? " anim=" + (animator.enabled ? "on" : "off") : "")
				+ (text != null ? " text=" + text.text : "")
				+ (renderer != null ? " render=" + (renderer.enabled ? "on" : "off") : ""));
		}
	}

	static string Number(float value)
	{
		// The invariant culture keeps '.' as the decimal point; -0.5 prints as "-0.50".
		return value.ToString("0.00", CultureInfo.InvariantCulture);
	}

	static GameObject Make(string name, string tag = "Untagged")
	{
		return new GameObject(name) { tag = tag };
	}

	static void MainMenu()
	{
		Make("NewGame").AddComponent<newGame>();
		Make("Continue").AddComponent<@continue>();
		Make("Ads").AddComponent<AdControl>();
	}

	static MovementController Pad(string name, GameObject penguin, float movX, float movY)
	{
		MovementController pad = Make(name).AddComponent<MovementController>();
		pad.Player = penguin;
		// The penguin's Animator must already exist, as Level adds it before the pads; otherwise
		// GetComponent gives null here.
		pad.animCTRL = penguin.GetComponent<Animator>();
		pad.MovX = movX;
		pad.MovY = movY;
		return pad;
	}

	/// <summary>
	/// The same layout is built for all 25 levels; the level index only shows in
	/// Application.loadedLevel.
	/// </summary>
	static void Level()
	{
		GameObject penguin = Make("Penguin", "Player");
		penguin.AddComponent<PenguinControls>().animCTRL = penguin.AddComponent<Animator>();
		Pad("PadLeft", penguin, -0.05f, 0).changeDir = true;
		Pad("PadRight", penguin, 0.05f, 0);
		Pad("PadUp", penguin, 0, 0.05f);
		Pad("PadDown", penguin, 0, -0.05f);
		GameObject moveButton = Make("MoveButton");
		movPengu mover = moveButton.AddComponent<movPengu>();
		mover.MovPengu = moveButton.AddComponent<Button>();
		mover.penguin = penguin;
		GameObject flag = Make("Flag");
		flag.AddComponent<activateAnimator>().animCTRL = flag.AddComponent<Animator>();
		flag.GetComponent<Animator>().enabled = false;
		Make("Gem1", "Gem");
		Make("Gem2", "Gem");
		onGemReached goal = Make("Goal").AddComponent<onGemReached>();
		goal.TotalGems = 2;
		goal.SuccessDialogue = Make("Success");
		// Success and Blast start inactive, so Find and SendMessage ignore them until something
		// activates them.
		goal.SuccessDialogue.SetActive(false);
		goal.SuccessDialogue.AddComponent<gotoMainMenu>();
		// AddComponent returns the Renderer, and its gameObject leads back to Banner to add the
		// second component.
		Make("Banner").AddComponent<Renderer>().gameObject.AddComponent<ActivateSucces>();
		GameObject levelText = Make("LevelText");
		levelText.AddComponent<showLevel>().DispLevel = levelText.AddComponent<Text>();
		Make("Bomb", "Bomb").AddComponent<OnExplodeAction>();
		Make("Target", "Target");
		Make("Stone", "BigStone2");
		BadGuy badGuy = Make("BadGuy", "BadGuy2").AddComponent<BadGuy>();
		badGuy.speedX = 1;
		badGuy.Explosion = Make("Blast");
		badGuy.Explosion.SetActive(false);
		badGuy.Explosion.AddComponent<onExplosion>().BadGuy = badGuy.gameObject;
		// The mine and the bad guy share the one Blast object.
		Make("Mine").AddComponent<ActivateExplosion>().Explosion = badGuy.Explosion;
		Make("Wall", "DestructibleWall");
		Make("Grass", "Grass").AddComponent<DestroyGrass>();
		Make("Key", "Key").AddComponent<OnGetKey>();
		Make("Cube").AddComponent<cubePos>();
	}
}
