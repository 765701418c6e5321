/*
 * Each test launches Example.dll as a separate process at a chosen scene, feeds it a script of
 * text commands on standard input, and asserts on the text it prints. Play sends the whole script
 * at once and returns everything the game wrote. PlayLevel puts the ToLevel steps in front of a
 * test's own commands so that they run inside a started level. LastScreen and Numbers pick pieces
 * out of that output. Every Play call in one test uses the same prefs file, so values the game
 * saves carry over from one launch to the next.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// The jobs of shared/JOBS.md played through the example as a user would: its scenes, a few commands,
/// and what the game shows.
/// </summary>
public class JobTests
{
	/// <summary>From Beginningscene to a started run: skip the intro, start, skip the game intro, tap to start.</summary>
	static readonly string[] ToLevel = { "click 500 500", "wait 0.1", "click start", "wait 5", "click 500 500", "wait 1.1", "click 500 500" };

	/// <summary>
	/// xUnit makes a new instance for each test, so each test gets its own fresh prefs path while
	/// its launches share it.
	/// </summary>
	readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");

	string Play(string scene, params string[] commands)
	{
		// The scene name is the only argument, and the game assembly is taken from the test output
		// directory.
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll") + " " + scene)
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true
		};
		// This makes the game read and write its saved values in this test's file.
		start.Environment["PLAYERPREFS"] = prefs;
		using (Process game = Process.Start(start))
		{
			// The script ends with a newline so the game can read its last command as a full line.
			game.StandardInput.Write(string.Join("\n", commands) + "\n");
			// Closing input before reading tells the game there are no more commands.
			game.StandardInput.Close();
			// Output is read to the end before WaitForExit so the game cannot block on a full
			// output pipe.
			string output = game.StandardOutput.ReadToEnd();
			game.WaitForExit();
			return output;
		}
	}

	string PlayLevel(params string[] commands)
	{
		return Play("Beginningscene", ToLevel.Concat(commands).ToArray());
	}

	static string LastScreen(string output)
	{
		// LastIndexOf returns -1 when there is no "screen:", and Substring then throws. That makes
		// the assertion fail instead of silently checking the wrong text.
		return output.Substring(output.LastIndexOf("screen:"));
	}

	static int[] Numbers(string output, string before)
	{
		// This returns every integer that directly follows `before`, in output order. For
		// "platform at (-20.00," it gives -20, because \d+ stops at the decimal point.
		return Regex.Matches(output, Regex.Escape(before) + @"(-?\d+)").Select(m => int.Parse(m.Groups[1].Value)).ToArray();
	}

	[Fact]
	public void CreditsFadeThenLoadBeginningscene()
	{
		string shown = Play("Credits", "wait 2");
		Assert.Contains("Programmed by", shown);
		// Two seconds is expected to be too short for the credits to load the next scene on their
		// own.
		Assert.DoesNotContain("Beginningscene", shown);
		Assert.Contains("scene loaded: Beginningscene", Play("Credits", "wait 6"));
		Assert.Contains("scene loaded: Beginningscene", Play("Credits", "click 500 500"));
	}

	[Fact]
	public void IntroFadesThenLoadingOpensTitleScreen()
	{
		string shown = Play("Beginningscene", "wait 2");
		Assert.Contains("texture \"logo\"", shown);
		Assert.DoesNotContain("Loading", shown);
		// The two scene loads must appear in this order on consecutive lines.
		Assert.Contains("scene loaded: Loading\nscene loaded: TitleScreen", Play("Beginningscene", "wait 6"));
		Assert.Contains("scene loaded: TitleScreen", Play("Beginningscene", "click 500 500", "wait 0.1"));
	}

	[Fact]
	public void TitleRunnerRunsJumpsAndGoesBackToTheResetPoint()
	{
		string shown = Play("TitleScreen", "wait 1", "show runner", "press Jump", "wait 0.1", "click 500 500", "wait 0.1", "hit death", "show runner");
		Assert.Contains("runner at (-0.50, 0.00, 0.00)", shown);
		// Both the Jump key and the click are expected to push the runner upward, which makes two
		// forces.
		Assert.Equal(2, Regex.Matches(shown, "force: runner \\(0.0, 1000.0\\)").Count);
		Assert.EndsWith("runner at (-3.00, 0.00, 0.00), active\n", shown);
	}

	[Fact]
	public void TitleStartMovesTheCloudsFadesTheMenuAndLoadsGameIntro()
	{
		string shown = Play("TitleScreen", "wait 0.1", "click start", "wait 1", "show cloud", "wait 3");
		Assert.Contains("sound: click", shown);
		Assert.Contains("cloud at (35.", shown);
		Assert.DoesNotContain("\"start\"", LastScreen(shown));
		Assert.DoesNotContain("GameIntro", shown);
		Assert.Contains("scene loaded: GameIntro", Play("TitleScreen", "wait 0.1", "click start", "wait 5"));
	}

	[Fact]
	public void LeaderboardsShowThePostedScoresBestFirst()
	{
		string shown = PlayLevel("wait 2", "hit death", "wait 0.1", "type Ann", "click share", "wait 1.1", "click 500 500", "wait 1", "hit death", "wait 0.1", "type Bob", "click share", "wait 0.1", "click pause", "click menu", "wait 0.1", "click leaderboards", "wait 0.1", "show runner", "click hide leaderboards", "wait 0.1", "show runner", "click leaderboards", "wait 0.1", "click start", "wait 0.1");
		// The two "show runner" commands split the output into three parts: the leaderboard while
		// open, after hiding it, and after pressing start.
		string[] parts = shown.Split("runner at");
		// "\\\\n" matches a backslash followed by n inside the label text, which separates Ann's
		// entry from Bob's. Ann's two seconds of play give a score in the twenties.
		Assert.Matches("label \"Ann 2\\d\\\\nBob \\d+\"", LastScreen(parts[0]));
		Assert.DoesNotContain("Ann", LastScreen(parts[1]));
		Assert.DoesNotContain("Ann", LastScreen(parts[2]));
	}

	[Fact]
	public void GameIntroPlaysThenLoadsGameLevelAndPausesToTheMenu()
	{
		Assert.Contains("scene loaded: GameLevel", Play("GameIntro", "wait 13.2"));
		Assert.Contains("scene loaded: GameLevel", Play("GameIntro", "click 500 500"));
		string paused = Play("GameIntro", "wait 0.1", "click pause", "click 10 10", "wait 14", "click 200 300", "wait 0.1", "click pause", "click menu", "wait 1");
		Assert.DoesNotContain("GameLevel", paused);
		Assert.Contains("scene loaded: TitleScreen", paused);
	}

	[Fact]
	public void LevelStartsOnATapThenJumpsDucksAndFlashesArrows()
	{
		// Take(6) leaves out the final tap, so the level is still waiting and should show the duck
		// hint.
		string shown = Play("Beginningscene", ToLevel.Take(6).ToArray());
		Assert.Contains("Hold Here to Duck", LastScreen(shown));
		shown = PlayLevel("touch began 800 300", "wait 0.1", "press Jump", "wait 0.1", "touch stationary 200 300", "touch ended 200 300", "press Slide", "release Slide", "hit up", "wait 0.5", "hit down");
		// Expects two jumps and two slide stops from this series of touches and key presses.
		Assert.Equal(2, Regex.Matches(shown, "force: player").Count);
		Assert.Equal(2, Regex.Matches(shown, "animator player: stopslide = True").Count);
		Assert.Contains("on: ArrowUp\noff: ArrowUp", shown);
		Assert.EndsWith("on: ArrowDown\n", shown);
	}

	[Fact]
	public void ScoreCountsTenASecondWithPickupAndNearMissBonuses()
	{
		string shown = PlayLevel("wait 2", "hit pickup", "wait 0.1", "hit nearmiss", "wait 0.1", "hit nearmiss", "wait 0.1");
		int[] scores = Numbers(shown, "\"Score: ");
		// Scores under 100 come before any bonus. Two seconds at ten points a second gives about
		// 20.
		int run = scores.Last(s => s < 100);
		Assert.InRange(run, 19, 22);
		Assert.Contains("High Score: ", shown);
		Assert.Contains("label \" + 100\"", shown);
		Assert.Contains("label \"Near Miss! + 200 \"", shown);
		// Only 300 above the run is allowed: 100 for the pickup and 200 for one near miss, even
		// though the script hits nearmiss twice.
		Assert.InRange(scores.Last(), run + 300, run + 305);
	}

	[Fact]
	public void PlatformsScrollAndATriggerAddsOneNextPlatform()
	{
		string shown = PlayLevel("show platform", "wait 1", "show platform", "click pause", "wait 1", "show platform", "click resume", "hit trigger", "hit trigger", "wait 1", "show platform", "hit death", "wait 0.1", "click restart", "wait 0.5", "show platform");
		int[] x = Numbers(shown, "platform at (");
		// The platform moves 20 units a second: 0, then -20 after one second, still -20 while
		// paused, -40 after resuming for a second, and back to 0 after the restart.
		Assert.Equal(new[] { 0, -20, -20, -40, 0 }, x);
		// Two trigger hits must create only one new platform clone.
		Assert.Single(Regex.Matches(shown, "created: platform[AB]\\(Clone\\)"));
	}

	[Fact]
	public void DeathShowsTheScoreAndNewHighScoreOnlyOnTheBestRun()
	{
		// The five short waits give the death screen time to show its messages.
		string[] blinks = Enumerable.Repeat("wait 0.2", 5).ToArray();
		string shown = PlayLevel(new[] { "wait 1", "hit death" }.Concat(blinks).ToArray());
		Assert.Contains("You Scored: 1", shown);
		Assert.Contains("New High Score!", shown);
		Assert.Contains("button \"restart\"", shown);
		shown = PlayLevel(new[] { "wait 2", "hit death2", "wait 0.1", "click restart", "wait 1.1", "click 500 500", "hit death2" }.Concat(blinks).ToArray());
		// This keeps only the output after the restart, so the first run's "New High Score!" does
		// not count.
		string second = shown.Substring(shown.LastIndexOf("scene loaded: GameLevel"));
		Assert.Contains("You Scored: ", second);
		Assert.DoesNotContain("New High Score!", second);
	}

	[Fact]
	public void BestScoreIsSavedRoundedUpAndReadBackOnTheNextStart()
	{
		// Just over one second of play; the score shown on death is what should be saved.
		int scored = Numbers(PlayLevel("wait 1.01", "hit death", "wait 0.1"), "You Scored: ").Last();
		// The prefs file is checked for a line of the form key=value.
		Assert.Contains("BestScore=" + scored + "\n", File.ReadAllText(prefs));
		Assert.Contains("\"High Score: " + scored + "\"", PlayLevel());
	}

	[Fact]
	public void ShareWithAnEmptyNameAsksForOneAndPostsNothing()
	{
		string shown = PlayLevel("wait 1", "hit death", "wait 0.1", "click share", "wait 0.1");
		Assert.Contains("Enter Name to Post! --->", LastScreen(shown));
		Assert.DoesNotContain("high-score server", shown);
		Assert.Contains("PlayerName=\n", File.ReadAllText(prefs));
	}

	[Fact]
	public void ShareWithANamePostsTheScoreAndReloadsTheLevel()
	{
		string shown = PlayLevel("wait 1", "hit death", "wait 0.1", "type Ann", "click share", "wait 0.1");
		Assert.Matches("high-score server: Ann \\d+\nscene loaded: GameLevel", shown);
	}

	[Fact]
	public void PauseFreezesTheScoreUntilResumeAndMenuGoesToTheTitle()
	{
		// While paused, the score should stay where one second of play left it.
		Assert.InRange(Numbers(PlayLevel("wait 1", "click pause", "wait 2"), "\"Score: ").Last(), 10, 12);
		string shown = PlayLevel("wait 1", "click pause", "wait 2", "click resume", "wait 1", "click pause", "click menu", "wait 0.1");
		// One second before the pause plus one second after resuming gives about 20.
		Assert.InRange(Numbers(shown, "\"Score: ").Last(), 20, 22);
		Assert.Contains("scene loaded: TitleScreen", shown);
	}

	[Fact]
	public void EachScenePicksItsTrackTheIconMutesAndEscapeQuits()
	{
		// The menu track must stop before the level's area1 track starts.
		Assert.Matches("on: menu(.|\n)*off: menu\non: area1", PlayLevel());
		string shown = Play("Beginningscene", "click 500 500", "wait 0.1", "click sound on", "wait 0.1", "click leaderboards", "click sound off", "wait 0.1", "click leaderboards", "press escape", "show runner");
		// Only the leaderboards click made while sound was on should play the click sound.
		Assert.Single(Regex.Matches(shown, "sound: click"));
		Assert.Contains("button [sound off]", shown);
		Assert.Contains("\nquit\n", shown);
		// Escape should quit before the last command runs, so the runner is never shown.
		Assert.DoesNotContain("runner at", shown);
	}

	[Fact]
	public void FollowersKeepToTheirTargetAndTheCloudDrifts()
	{
		string shown = Play("TitleScreen", "wait 1", "show Main Camera", "show background");
		Assert.Contains("Main Camera at (-0.50,", shown);
		Assert.Contains("background at (-0.50,", shown);
		shown = PlayLevel("wait 0.1", "show water", "show water2", "show smoke", "show cloud", "wait 1", "show cloud");
		// The water, second water and smoke are expected at the same x as their target.
		Assert.Equal(3, Regex.Matches(shown, " at \\(9.24,").Count);
		int[] cloud = Numbers(shown, "cloud at (");
		// The cloud's whole-number x should grow by 5 over one second.
		Assert.Equal(5, cloud[1] - cloud[0]);
	}
}
