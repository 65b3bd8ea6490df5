/*
 * Tests the T_Selection team picker. Each side, a or b, keeps a country counter and a flag value
 * in PlayerPrefs, and the scene shows them as name text, button sprite and player texture. Save
 * seeds those keys before Run, and AssertSide compares the displayed and stored state afterwards.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SelectionTests : HostTest {

	/// <summary>
	/// Writes the per-side keys that the scene reads when it starts; for example, Save("a", 3, 3)
	/// sets country_a and f_value_a to 3.
	/// </summary>
	static void Save (string side, int counter, int flag) {
		PlayerPrefs.SetInt("country_" + side, counter);
		PlayerPrefs.SetInt("f_value_" + side, flag);
	}

	/// <summary>
	/// A side counts as consistent only when its label, its button sprite index and its saved
	/// country_&lt;side&gt;_name key all agree.
	/// </summary>
	static void AssertSide (string side, string name, int flag) {
		Assert.Equal("ObjCountry_" + side + " active text \"" + name + "\"", Show("ObjCountry_" + side));
		Assert.Equal("Levelsbutton_" + side + " active sprite " + flag, Show("Levelsbutton_" + side));
		Assert.Equal(name, PlayerPrefs.GetString("country_" + side + "_name"));
	}

	[Fact]
	public void OpeningShowsTheSavedTeamsAndPutsANegativeCounterBackOnBrazil () {
		Run("T_Selection");
		AssertSide("a", "Brazil", 0);
		AssertSide("b", "Brazil", 0);
		Assert.Equal("ss active text \"\"", Show("ss"));

		// Counter 3 shows Belgium and counter 5 shows Chile, and because the names differ the ss
		// warning is inactive.
		Save("a", 3, 3);
		Save("b", 5, 5);
		Run("T_Selection");
		AssertSide("a", "Belgium", 3);
		AssertSide("b", "Chile", 5);
		Assert.Equal("ss inactive text \"\"", Show("ss"));

		// A negative counter shows Brazil and writes both keys back to 0, even with flag 7, while
		// side b keeps Chile.
		Save("a", -1, 7);
		Run("T_Selection");
		AssertSide("a", "Brazil", 0);
		AssertSide("b", "Chile", 5);
		Assert.Equal((0, 0), (PlayerPrefs.GetInt("country_a"), PlayerPrefs.GetInt("f_value_a")));

		Save("b", -2, 7);
		Run("T_Selection");
		AssertSide("b", "Brazil", 0);
		Assert.Equal((0, 0), (PlayerPrefs.GetInt("country_b"), PlayerPrefs.GetInt("f_value_b")));
	}

	[Fact]
	public void ChangingATeamStepsThroughTheTableAndStopsAtBrazilAndUSA () {
		foreach (var side in new[] { "a", "b" }) {
			var players = side == "a" ? "TeamA_Players" : "TeamB_Players";
			// Two right presses from Brazil reach Austria at index 2.
			Run("T_Selection", "right_" + side, "right_" + side);
			AssertSide(side, "Austria", 2);
			Assert.Equal(players + " active texture 2", Show(players));

			// Forty presses exceed the table, so the result shows the stop at USA (38) and, going
			// left, at Brazil (0).
			Run("T_Selection", Enumerable.Repeat("right_" + side, 40).ToArray());
			AssertSide(side, "USA", 38);
			Assert.Equal(players + " active texture 38", Show(players));
			Assert.Equal((38, 38), (PlayerPrefs.GetInt("country_" + side), PlayerPrefs.GetInt("f_value_" + side)));

			Run("T_Selection", Enumerable.Repeat("left_" + side, 40).ToArray());
			AssertSide(side, "Brazil", 0);
			Assert.Equal(players + " active texture 0", Show(players));
			Assert.Equal((0, 0), (PlayerPrefs.GetInt("country_" + side), PlayerPrefs.GetInt("f_value_" + side)));
		}
	}

	[Fact]
	public void TheSameTeamWarningFollowsTheSavedNames () {
		Run("T_Selection", "right_b");
		Assert.Equal("ss inactive text \"\"", Show("ss"));

		// The first right_a leaves ss inactive until PlayerLoop.Frame runs, while the later calls
		// change it at once, going active again when both sides reach index 3.
		var menu = Find("PurchasingMenu").GetComponent<PurchasingMenu>();
		menu.right_a();
		Assert.Equal("ss inactive text \"\"", Show("ss"));
		PlayerLoop.Frame();
		Assert.Equal("ss active text \"\"", Show("ss"));

		menu.right_b();
		Assert.Equal("ss inactive text \"\"", Show("ss"));
		menu.right_a();
		menu.right_a();
		menu.right_b();
		Assert.Equal("ss active text \"\"", Show("ss"));
	}

	[Fact]
	public void PlayMatchLoadsTheMatchOnlyForTwoTeamsAndBackGoesToTheMenu () {
		// With both sides on Brazil, playMatch stays in T_Selection and shows ss; after one
		// right_a the teams differ and Football_Match loads.
		Run("T_Selection", "playMatch");
		Assert.Equal("T_Selection", Application.loadedLevelName);
		Assert.Equal("ss active text \"\"", Show("ss"));

		Run("T_Selection", "right_a", "playMatch");
		Assert.Equal("Football_Match", Application.loadedLevelName);

		Run("T_Selection", "backmenu");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}
}
