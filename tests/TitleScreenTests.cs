/*
 * Runs both title scenes, levels 0 and 1, through the same prefs, settings, help, quit and play
 * flows, clicking buttons by style or texture and checking prefs, the host log and what is drawn.
 * Silenced reads each scene's own silence flag, so one assertion covers both.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Level 0 is Menu, which silences music by pausing the listener; level 1 is PlayButton, which mutes
/// its own AudioSource.
/// </summary>
public class TitleScreenTests : Scene
{
	static bool Silenced(int level)
	{
		return level == 0 ? AudioListener.pause : GameObject.Find("PlayButton").GetComponent<AudioSource>().mute;
	}

	[Theory]
	[InlineData(0, "False", "False", true)]
	[InlineData(0, null, "True", false)]
	[InlineData(1, "False", "False", true)]
	[InlineData(1, null, "True", false)]
	public void StartNormalizesPrefsAndSilencesMusicWhenOff(int level, string stored, string music, bool silenced)
	{
		// With MusicOn unset, start stores "True" and leaves music playing, while a stored "False"
		// is kept and silences it; SoundOn "off" comes back as "True" in every case.
		if (stored != null)
			PlayerPrefs.SetString("MusicOn", stored);
		PlayerPrefs.SetString("SoundOn", "off");
		Open(level);
		Assert.Equal(music, PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal(silenced, Silenced(level));
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	public void SettingsToggleBothPrefsAndTheMusicAndOkCloses(int level)
	{
		Open(level);
		Click("settings");
		Click("sound off");
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Click("sound on");
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Click("music off");
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		// Turning music off sets the scene's silence flag without a reload.
		Assert.True(Silenced(level));
		Click("music on");
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.False(Silenced(level));
		Click("okTex");
		Assert.Null(Drawn("DrawTexture", "settingtex"));
	}

	[Fact]
	public void PlayButtonSettingsCloseButtonCloses()
	{
		Open(1);
		Click("settings");
		Click("close");
		Assert.Null(Drawn("DrawTexture", "settingtex"));
	}

	// Menu's help closes with Back (top right); PlayButton's with a tap anywhere.
	[Theory]
	[InlineData(0, 1184, 75)]
	[InlineData(1, 5, 700)]
	public void HelpShowsAndCloses(int level, float x, float y)
	{
		Open(level);
		Click("help");
		Assert.NotNull(Drawn("DrawTexture", "helptex"));
		Host.SetClick(x, y);
		Host.Frame();
		Assert.Null(Drawn("DrawTexture", "helptex"));
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	public void EscapeTogglesTheQuitDialogNoClosesItYesQuits(int level)
	{
		Open(level);
		Escape();
		Assert.NotNull(Drawn("DrawTexture", "texQuit"));
		Escape();
		Assert.Null(Drawn("DrawTexture", "texQuit"));
		Escape();
		// Among buttons styled "button", index 1 is the dialog's No and index 0 its Yes, counted
		// in draw order.
		Click("button", 1);
		Assert.Null(Drawn("DrawTexture", "texQuit"));
		Escape();
		Click("button", 0);
		Assert.Contains("Quit", Host.Log);
	}

	[Fact]
	public void PlayButtonEscapeFromAPanelReloadsItsLevel()
	{
		Open(1);
		Click("help");
		Escape();
		// Escape with the help panel open logs a reload of level 1.
		Assert.Contains("LoadLevel 1", Host.Log);
	}

	[Fact]
	public void MenuMoreGamesOpensTheStore()
	{
		Open(0);
		Click("more games");
		// The store page is opened through the host, which logs the address.
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio", Host.Log);
	}

	[Theory]
	[InlineData(0, "LoadLevel ROCK HILL-01")]
	[InlineData(1, "LoadLevel 2")]
	public void PlayStartsTheIndicatorAndLoadsTheLevel(int level, string load)
	{
		Open(level);
		Click("play");
		Assert.Contains("activity indicator started", Host.Log);
		// Menu loads its level by scene name and PlayButton by index 2; either way a Player object
		// exists afterwards.
		Assert.Contains(load, Host.Log);
		Assert.NotNull(GameObject.Find("Player"));
	}
}
