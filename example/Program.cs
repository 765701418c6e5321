// The host: does Unity's part for the game's scripts and no more. It registers the scenes, starts the
// high-score server stand-in, loads the scene named or build index 0, then runs the commands read from
// standard input and prints what is on screen after each one that changed it.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Turns each line from standard input into one step of the game. Main calls EndOfFrame right after
/// loading so the first scene is built before any command. Run either sets input for the next
/// frame, which it then runs, or acts at once and returns. Shown turns GUI.drawn into text, and
/// Main prints it only when it differs from the last print.
/// </summary>
static class Program
{
	static void Main(string[] args)
	{
		Scenes.Register();
		HighScoreServer.Start("http://localhost:8090/");
		if (args.Length > 0)
		{
			Application.LoadLevel(args[0]);
		}
		else
		{
			Application.LoadLevel(0);
		}
		// EndOfFrame builds the level waiting in Application.pending and wakes its objects.
		Engine.EndOfFrame();
		string shown = string.Empty;
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Run(line.Trim());
			string now = Shown();
			// shown starts empty, so the first screen with anything drawn is printed.
			if (now != shown)
			{
				Console.Write("screen:\n" + now);
				shown = now;
			}
		}
	}

	static float Number(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	static void Run(string line)
	{
		string[] words = line.Split(' ');
		// rest keeps the spaces inside a button name; an empty line gives words[0] "" and hits the
		// empty case.
		string rest = line.Substring(words[0].Length).Trim();
		switch (words[0])
		{
			case "wait":
				// Frame advances 0.02 s, so "wait 1.5" runs 75 frames, or fewer if the game quits.
				for (int frames = (int)Math.Round(Number(rest) * 50); frames > 0 && !Engine.quit; frames--)
				{
					Engine.Frame();
				}
				return;
			case "click":
				float x;
				float y;
				if (words.Length == 3 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
				{
					Engine.tap = new Vector2(x, y);
				}
				else
				{
					// A button with no text is matched by its style instead.
					GUI.Drawn button = GUI.drawn.FirstOrDefault(d => d.kind == "button" && (d.text == rest || d.text == string.Empty && d.style == rest));
					// With no match, the default value has a null kind.
					if (button.kind == null)
					{
						Console.WriteLine("no button " + rest);
						return;
					}
					// The tap lands mid-button: x 100 and width 50 give 125.
					Engine.tap = new Vector2(button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
				}
				break;
			case "touch":
				// The phase name is case-insensitive; words[2] and words[3] are the position.
				TouchPhase phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), words[1], true);
				Input.touches = new[] { new Touch { phase = phase, position = new Vector2(Number(words[2]), Number(words[3])) } };
				break;
			case "press":
				Input.down.Add(rest);
				break;
			case "release":
				Input.up.Add(rest);
				break;
			case "type":
				Engine.typed = rest;
				break;
			case "hit":
				GameObject other = GameObject.Find(rest);
				if (other)
				{
					Engine.Meet(GameObject.FindWithTag("Player"), other);
				}
				else
				{
					Console.WriteLine("no " + rest + " in the scene");
				}
				return;
			case "show":
				GameObject shown = GameObject.Find(rest) ?? Engine.objects.Find(g => g.name == rest);
				Console.WriteLine(shown ? rest + " at " + shown.transform.position + (shown.activeInHierarchy ? ", active" : ", inactive") : "no " + rest);
				return;
			case "":
				return;
			default:
				Console.WriteLine("unknown command: " + line);
				return;
		}
		// Frame reads the input set above, then clears it.
		Engine.Frame();
	}

	/// <summary>The labels, buttons, textures and text field drawn last frame with alpha above 0.</summary>
	static string Shown()
	{
		StringBuilder screen = new StringBuilder();
		foreach (GUI.Drawn d in GUI.drawn.Where(d => d.alpha > 0))
		{
			// Newlines are escaped so each item stays on one line.
			string what = d.text != string.Empty ? "\"" + d.text.Replace("\n", "\\n") + "\"" : "[" + d.style + "]";
			screen.AppendFormat(CultureInfo.InvariantCulture, "  {0} {1} at {2:0},{3:0}\n", d.kind, what, d.rect.x, d.rect.y);
		}
		return screen.ToString();
	}
}
