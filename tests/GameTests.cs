/*
 * Runs the built game as a child process, types each case's lines into it and checks that its
 * output ends with the expected lines.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Xunit;

public class GameTests
{
	/// <summary>
	/// Repeat("|click|||||", 2) gives "|click||||||click|||||".
	/// </summary>
	static string Repeat(string lines, int times) => string.Concat(Enumerable.Repeat(lines, times));

	// The typed lines, and the last lines that the game prints; '|' parts lines.
	public static TheoryData<string, string> Cases => new()
	{
		{ "press Play|click|hit|caught|press Menu|press Exit|press Play", "StartGame: High Score : 1" },
		{ "press Play|click|hit|press Pause|press Quit|press Play", "Ad: banner removed|Ad: interstitial shown|Game: 25, 0, facing 0" },
		{ "press Play|touch 20 0|press Pause|touch 0 5", "Game: 25, 0, paused, facing 90" },
		{ "press Play|click|click|press Pause|||||click|press Resume||||" + Repeat("|click|||||", 25), "Game: 1, 0, facing 0" + Repeat("|Game: 0, 0, facing 0", 11) },
		{ "press Play|click|hit|hit", "Game: 24, 1, facing 0" },
		{ "press Play|press Pause|press Resume|press Quit", "Game: 25, 0, paused, facing 0|Game: 25, 0, facing 0|Ad: banner shown|StartGame: High Score : 0" },
		{ "press Play|click|hit|caught|press Replay|caught", "GameOver: High Score : 1, Score : 0" },
		{ "press Play|caught|press Menu", "Ad: banner shown|StartGame: High Score : 0" },
		{ "press Play|caught", "Game: 25, 0, facing 0|Ad: banner shown|GameOver: High Score : 0, Score : 0" },
	};

	[Theory, MemberData(nameof(Cases))]
	public void Plays(string typed, string expected)
	{
		var game = Process.Start(new ProcessStartInfo("dotnet", AppContext.BaseDirectory + "Game.dll") { RedirectStandardInput = true, RedirectStandardOutput = true });
		game.StandardInput.Write(typed.Replace('|', '\n') + "\n");
		// Closing standard input ends the game's read loop, so ReadToEnd returns once the process
		// finishes.
		game.StandardInput.Close();
		// Only the tail is compared: trailing whitespace is cut and newlines become '|', so the
		// expected text covers the last printed lines and earlier ones are ignored.
		Assert.EndsWith(expected, game.StandardOutput.ReadToEnd().TrimEnd().Replace('\n', '|'));
	}
}
