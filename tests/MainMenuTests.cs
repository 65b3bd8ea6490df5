/*
 * Drives the MainMenu scene through the host and checks what it prints, the saved PlayerPrefs and
 * the Show lines of its objects. The objects are the ones Scenes.Fill makes for the menu script's
 * public fields, so each is named after its field. Each Run loads the scene afresh, but
 * PlayerPrefs and AudioListener.pause stay between the Runs of one test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MainMenuTests : HostTest {

	[Fact]
	public void OpeningStartsAdsSetsSoundAndSlidesButtonsIn () {
		var output = Run("MainMenu");
		Assert.Contains("Heyzap started: YOUR_HEYZAP_PUBLISHER_ID\nHeyzap interstitial fetched", output);
		Assert.Equal((1, 0), (PlayerPrefs.GetInt("SoundOn"), PlayerPrefs.GetInt("SoundOff")));
		Assert.Equal("SoundOn active text \"\"", Show("SoundOn"));
		Assert.Equal("SoundOff inactive text \"\"", Show("SoundOff"));
		Assert.True(Find("Sphere").GetComponent<Sphere>().pressiPhonePassButton);

		var buttons = new[] { "BtnPlay", "BtnShare", "BtnQuit", "BtnMore", "BtnRate", "BtnONSound", "BtnOffSound" };
		var starts = new[] { 0.8f, 1.6f, 2.3f, 3.3f, 3.8f, 3.8f, 3.8f };
		var moved = new float[buttons.Length];
		// Frame 1 ran inside Run. Each frame is 1/30 s, so frame / 30 is the time a button first
		// leaves x 0, and 150 frames give every slide five seconds to finish.
		for (int frame = 2; frame <= 150; frame++) {
			PlayerLoop.Frame();
			for (int i = 0; i < buttons.Length; i++)
				if (moved[i] == 0 && X(buttons[i]) != 0) moved[i] = frame / 30f;
		}
		// The window allows for delays rounding to whole frames: a 0.8 s start is expected between
		// frames 23 and 27.
		for (int i = 0; i < buttons.Length; i++) Assert.InRange(moved[i], starts[i] - 0.05f, starts[i] + 0.1f);
		Assert.Equal(new float[] { 850, 850, 850, 200, 200, 200, 200 }, buttons.Select(X));
	}

	static float X (string name) {
		return Find(name).GetComponent<RectTransform>().anchoredPosition3D.x;
	}

	[Fact]
	public void SoundOnPausesAudioAndSoundOffUndoesIt () {
		Run("MainMenu", "soundon");
		Assert.True(AudioListener.pause);
		Assert.Equal((0, 1), (PlayerPrefs.GetInt("SoundOn"), PlayerPrefs.GetInt("SoundOff")));
		Assert.Equal("SoundOn inactive text \"\"", Show("SoundOn"));
		Assert.Equal("SoundOff active text \"\"", Show("SoundOff"));

		Run("MainMenu", "soundon", "soundoff");
		Assert.False(AudioListener.pause);
		Assert.Equal((1, 0), (PlayerPrefs.GetInt("SoundOn"), PlayerPrefs.GetInt("SoundOff")));
		Assert.Equal("SoundOn active text \"\"", Show("SoundOn"));
		Assert.Equal("SoundOff inactive text \"\"", Show("SoundOff"));

		// "no" reloads the menu, as the next test shows, so these checks see the fresh scene.
		Run("MainMenu", "soundon", "no");
		Assert.False(AudioListener.pause);
		Assert.Equal("SoundOn active text \"\"", Show("SoundOn"));
	}

	[Fact]
	public void PlayLoadsTeamSelectionAndNoReloadsTheMenu () {
		Assert.Contains("Scene loaded: T_Selection", Run("MainMenu", "play"));
		Assert.Equal("T_Selection", Application.loadedLevelName);

		var output = Run("MainMenu", "Quit", "wait 1", "no");
		// One load comes at the start and one from "no"; the reloaded panel has never moved.
		Assert.Equal(2, Count(output, "Scene loaded: MainMenu"));
		Assert.Equal("QuitPannel active at (0.0, 0.0, 0.0)", Show("QuitPannel"));
	}

	[Fact]
	public void RateAndMoreOpenTheStorePages () {
		var output = Run("MainMenu", "rateus", "more");
		Assert.Contains("URL opened: https://play.google.com/store/apps/details?id=com.example.sportsapp\n", output);
		Assert.Contains("URL opened: https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en\n", output);
	}

	[Fact]
	public void ShareSendsTheSubjectAndLinkThroughTheChooser () {
		var output = Run("MainMenu", "shareGame");
		Assert.Contains("startActivity: android.content.Intent.createChooser(android.content.Intent [setAction(android.content.Intent.ACTION_SEND), setType(text/plain), "
			+ "putExtra(android.content.Intent.EXTRA_SUBJECT, World Soccer-Star League), "
			+ "putExtra(android.content.Intent.EXTRA_TEXT, https://play.google.com/store/apps/details?id=com.example.sportsapp)], Share Via)", output);
	}

	[Fact]
	public void QuitShowsAnAdvertAndTheQuitPanelAndYesQuits () {
		// "Yes" quits, so the loop stops and "play" is never run, as the last two checks confirm.
		var output = Run("MainMenu", "Quit", "wait 1", "Yes", "play");
		Assert.Contains("Heyzap interstitial shown", output);
		Assert.Equal("MainMenuPannel inactive text \"\"", Show("MainMenuPannel"));
		Assert.Equal("QuitPannel active at (0.0, -563.0, 0.0)", Show("QuitPannel"));
		Assert.EndsWith("Application quit\n", output);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}
}
