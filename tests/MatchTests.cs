/*
 * Drives the Football_Match scene through the host: set jumps the score or match clock, wait runs
 * frames, and button names press buttons. The tests then check the printed sounds and adverts and
 * the Show lines. SaveTeams stores the names and indexes that the panels read back; because
 * Scenes.Fill names each per-team sprite by its index, a flag shows as sprite 32. Each Run's
 * output is counted alone, so whistles and adverts are counted per match.
 */
using UnityEngine;
using Xunit;

public class MatchTests : HostTest {

	const string Whistle = "Sound played: match_end";

	/// <summary>
	/// Both indexes lie below Scenes.Teams, the length of every per-team array.
	/// </summary>
	static void SaveTeams () {
		PlayerPrefs.SetString("country_a_name", "Spain");
		PlayerPrefs.SetString("country_b_name", "Italy");
		PlayerPrefs.SetInt("f_value_a", 32);
		PlayerPrefs.SetInt("f_value_b", 22);
	}

	static string Text (string name, string text) {
		return name + " active text \"" + text + "\"";
	}

	[Fact]
	public void TheClockRunsInMatchSecondsAndStopsWhileAPanelIsOpen () {
		// Load's frame, 60 frames for the wait and one after it make 62 frames, about 2.07 s,
		// shown as 00:02.
		Run("Football_Match", "wait 2");
		Assert.Equal(Text("ScorerTimeHUD", "00:02"), Show("ScorerTimeHUD"));
		Assert.Equal(Text("TimerObj", "00:02"), Show("TimerObj"));
		Assert.Equal(Text("TeamAScoreObj_a", ""), Show("TeamAScoreObj_a"));

		// The expected 01:04 is the 32 frames from the set onward, at 1/30 s each, counted 60
		// times over: 32 / 30 × 60 = 64 seconds.
		Run("Football_Match", "set ScorerTimeHUD.TRANSFORM_TIME 60", "wait 1");
		Assert.Equal(Text("TimerObj", "01:04"), Show("TimerObj"));

		Run("Football_Match", "wait 2", "pausedGame", "wait 3");
		// The clock keeps the two seconds it had when the pause panel opened.
		Assert.Equal(Text("TimerObj", "00:02"), Show("TimerObj"));
		Assert.Equal("TeamAScoreObj_a inactive text \"\"", Show("TeamAScoreObj_a"));
		Assert.Equal("TeamBScoreObj_b inactive text \"\"", Show("TeamBScoreObj_b"));
	}

	[Fact]
	public void HalfTimeOpensOnceAt45AndEitherButtonClosesIt () {
		foreach (var close in new[] { "gameConinue", "PlayAgain" }) {
			SaveTeams();
			// At 2699.9 s the clock is a tenth of a second short of 45:00, so half time comes
			// during the wait and the clock holds at 45:00.
			var output = Run("Football_Match", "set InGameState_Script.score_local 1", "set ScorerTimeHUD.timeMatch 2699.9", "wait 1");
			Assert.Equal(1, Count(output, Whistle));
			Assert.Equal("half_pannel active at (0.0, -600.0, 0.0)", Show("half_pannel"));
			Assert.Equal(Text("TimerObj", "45:00"), Show("TimerObj"));
			Assert.Equal((Text("TeamAgoal_hlf", "1"), Text("TeamBgoal_hlf", "0")), (Show("TeamAgoal_hlf"), Show("TeamBgoal_hlf")));
			Assert.Equal(("TeamAFlag_hlf active sprite 32", "TeamBFlag_hlf active sprite 22"), (Show("TeamAFlag_hlf"), Show("TeamBFlag_hlf")));

			// Counted apart from the first Run, so one whistle means half time fired once in this
			// Run too.
			output = Run("Football_Match", "set ScorerTimeHUD.timeMatch 2699.9", "wait 1", close, "wait 2");
			Assert.Equal("half_pannel active at (0.0, 0.0, 0.0)", Show("half_pannel"));
			Assert.Equal(Text("TimerObj", "45:02"), Show("TimerObj"));
			Assert.Equal(1, Count(output, Whistle));
		}
	}

	[Fact]
	public void PauseShowsTheScoreAndStopsTheClockAndItsButtonsWork () {
		SaveTeams();
		var output = Run("Football_Match", "set InGameState_Script.score_visiting 2", "pausedGame", "wait 1");
		Assert.Contains("Unity advert shown", output);
		Assert.Equal("PausePannel active at (0.0, -600.0, 0.0)", Show("PausePannel"));
		Assert.Equal((Text("TeamAgoal_puse", "0"), Text("TeamBgoal_puse", "2")), (Show("TeamAgoal_puse"), Show("TeamBgoal_puse")));
		Assert.Equal((Text("TeamAName_pause", "Spain"), Text("TeamBName_pause", "Italy")), (Show("TeamAName_pause"), Show("TeamBName_pause")));
		Assert.Equal(("flag_a active sprite 32", "flag_b active sprite 22"), (Show("flag_a"), Show("flag_b")));
		// Only two frames ran before the pause, too few to reach 00:01.
		Assert.Equal(Text("TimerObj", "00:00"), Show("TimerObj"));

		Run("Football_Match", "pausedGame", "wait 1", "Resume", "wait 1");
		Assert.Equal("PausePannel active at (0.0, 0.0, 0.0)", Show("PausePannel"));
		Assert.Equal(Text("TimerObj", "00:01"), Show("TimerObj"));

		// No wait is needed, because the requested load runs at the end of the frame after Home.
		output = Run("Football_Match", "pausedGame", "Home");
		Assert.Contains("StartApp advert shown", output);
		Assert.Equal("MainMenu", Application.loadedLevelName);

		output = Run("Football_Match", "pausedGame", "Restart");
		Assert.Equal(2, Count(output, "Scene loaded: Football_Match"));
	}

	/// <summary>
	/// Each row gives the two scores, the result sprites b1 and b2 should show, and how many Unity
	/// adverts and AdMob interstitials the end prints. An empty result means Show prints no name
	/// after sprite.
	/// </summary>
	[Theory]
	[InlineData(2, 1, "win", "lose", 1, 0)]
	[InlineData(0, 1, "lose", "win", 0, 1)]
	[InlineData(1, 1, "", "", 0, 1)]
	public void FullTimeAt90ShowsTheResultAndOneAdvert (int local, int visiting, string resultA, string resultB, int unityAdverts, int interstitials) {
		SaveTeams();
		// Half time is reached at 2700 and closed with gameConinue. Then 5399.5 s is half a second
		// short of 90:00, so full time comes in the last wait and makes the second whistle.
		var output = Run("Football_Match", "set InGameState_Script.score_local " + local, "set InGameState_Script.score_visiting " + visiting,
			"set ScorerTimeHUD.timeMatch 2700", "gameConinue", "wait 1", "set ScorerTimeHUD.timeMatch 5399.5", "wait 2");
		Assert.Equal(2, Count(output, Whistle));
		Assert.Equal("game_endPannel active at (0.0, -600.0, 0.0)", Show("game_endPannel"));
		Assert.Equal((Text("TeamAName_End", "Spain"), Text("TeamBName_End", "Italy")), (Show("TeamAName_End"), Show("TeamBName_End")));
		Assert.Equal((Text("TeamAgoal_End", local + ""), Text("TeamBgoal_End", visiting + "")), (Show("TeamAgoal_End"), Show("TeamBgoal_End")));
		Assert.Equal(("TeamAFlag_End active sprite 32", "TeamBFlag_End active sprite 22"), (Show("TeamAFlag_End"), Show("TeamBFlag_End")));
		Assert.Equal(("b1 active sprite " + resultA, "b2 active sprite " + resultB), (Show("b1"), Show("b2")));
		Assert.Equal(unityAdverts, Count(output, "Unity advert shown"));
		Assert.Equal(interstitials, Count(output, "AdMob interstitial shown: YOUR_ADMOB_INTERSTITIAL_ID"));
		var draw = local == visiting ? "-600.0" : "0.0";
		Assert.Equal("game_drawPannel active at (0.0, " + draw + ", 0.0)", Show("game_drawPannel"));

		// "True" reaches the bool field through Convert.ChangeType.
		Assert.Equal(2, Count(Run("Football_Match", "set ScorerTimeHUD.GameEnd True", "PlayAgainEnd"), "Scene loaded: Football_Match"));
	}

	[Fact]
	public void TheScoreHudShowsLocalThenVisiting () {
		Run("Football_Match", "set InGameState_Script.score_local 3", "set InGameState_Script.score_visiting 1");
		Assert.Equal(Text("ScoreHUD", "3 - 1"), Show("ScoreHUD"));
	}

	[Fact]
	public void EachShieldIsTheSavedTeamsSprite () {
		PlayerPrefs.SetString("country_a_name", "Spain");
		// The accent and apostrophe carry into the sprite name unchanged.
		PlayerPrefs.SetString("country_b_name", "Côte d'Ivoire");
		Run("Football_Match");
		Assert.Equal("Shield_local active sprite Shield_Spain", Show("Shield_local"));
		Assert.Equal("Shield_visiting active sprite Shield_Côte d'Ivoire", Show("Shield_visiting"));
	}
}
