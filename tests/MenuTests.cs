/*
 * Covers the splash and menu scenes: how the interstitial ends the splash and when it does not,
 * the SOUND preference, the Escape key and the dialogs, the store links, the mission locks kept in
 * next_level1, and the mission buttons' delayed scene load.
 */
using UnityEngine;
using com.example.googleplayplugin;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void SplashLeadsToMenuOnceInterstitialShows()
	{
		// Each "wait 0.02" is one frame. The splash does not end on the frame in which the ad
		// shows, because Splash's Update runs before AdmobInterstitial's on the same object; the
		// timer of 8.3 is first checked on the second frame.
		Do("wait 0.02");
		Assert.Equal(0, Application.loadedLevel);
		Do("wait 0.02");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void SplashWaitsEightSecondsWithoutInterstitial()
	{
		playads.fill = false;
		// 7.9 s is 474 frames, leaving the timer just under 8; 0.2 s more adds 12 frames and
		// passes 8, so level 1 loads.
		Do("load 0", "wait 7.9");
		Assert.Equal(0, Application.loadedLevel);
		Do("wait 0.2");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(0, playads.shown);
	}

	[Fact]
	public void InterstitialShowsOnceAndEndsTheSplash()
	{
		Host.Frame();
		Assert.Equal(1, playads.shown);
		// An exact 8.3 shows that nothing adds to the timer in that frame after the ad sets it.
		Assert.Equal(8.3f, Splash.timer);
		Host.Send(Find<AdmobInterstitial>(), "Awake"); // another interstitial loads
		Host.Frame();
		Assert.Equal(1, playads.shown);
	}

	[Fact]
	public void SoundSettingAppliedOnLoadAndOnPause()
	{
		// The preference is read both when a scene loads and on a pause message, in the menu and
		// in a mission alike.
		PlayerPrefs.SetInt("SOUND", 0);
		Do("load 1");
		Assert.True(AudioListener.pause);
		Assert.Equal("SoundOff", Program.sound.sprite.name);
		PlayerPrefs.SetInt("SOUND", 1);
		Do("pause");
		Assert.False(AudioListener.pause);
		PlayerPrefs.SetInt("SOUND", 0);
		Do("load 2");
		Assert.True(AudioListener.pause);
	}

	[Fact]
	public void SoundButtonToggles()
	{
		Do("load 1", "MainMenu.SoundButtonClick");
		Assert.Equal(0, PlayerPrefs.GetInt("SOUND", 1));
		Assert.True(AudioListener.pause);
		Assert.Equal("SoundOff", Program.sound.sprite.name);
		Do("MainMenu.SoundButtonClick");
		Assert.Equal(1, PlayerPrefs.GetInt("SOUND", 1));
		Assert.False(AudioListener.pause);
		Assert.Equal("SoundOn", Program.sound.sprite.name);
	}

	[Fact]
	public void EscapeTogglesQuitDialog()
	{
		Do("load 1", "key Escape");
		Assert.True(Shows("quitDialog"));
		Assert.False(Shows("menuButtons"));
		Do("MainMenu.NoButtonClick");
		Assert.False(Shows("quitDialog"));
		Assert.True(Shows("menuButtons"));
		// Two Escapes in a row open the dialog and then close it; only YesButtonClick sets quit.
		Do("key Escape", "key Escape");
		Assert.False(Shows("quitDialog"));
		Assert.False(Host.quit);
		Do("MainMenu.YesButtonClick");
		Assert.True(Host.quit);
	}

	[Fact]
	public void HelpIgnoresEscapeUntilClicked()
	{
		Do("load 1", "MainMenu.HelpButtonClick", "key Escape");
		Assert.True(Shows("help"));
		Assert.False(Shows("quitDialog"));
		Do("click", "key Escape");
		Assert.False(Shows("help"));
		Assert.True(Shows("quitDialog"));
	}

	[Fact]
	public void MissionSelectAndBack()
	{
		Do("load 1", "MainMenu.PlayButtonClick", "key Escape");
		Assert.True(Shows("LevelBUttons"));
		Assert.False(Shows("menuButtons"));
		Assert.False(Shows("quitDialog"));
		Do("funtionality.BackButton");
		Assert.False(Shows("LevelBUttons"));
		Assert.True(Shows("menuButtons"));
		Do("key Escape");
		Assert.True(Shows("quitDialog"));
	}

	[Fact]
	public void StoreLinksAreOpened()
	{
		Do("load 1", "MainMenu.MoreButtonClick");
		Assert.Contains("store/apps/developer", Host.url);
		Do("MainMenu.RateUS");
		Assert.StartsWith("market://details", Host.url);
	}

	[Fact]
	public void ShopBackShowsMenu()
	{
		Do("load 1");
		Find<MainMenu>().shop.SetActive(true);
		Find<MainMenu>().menuButtons.SetActive(false);
		Do("MainMenu.backtomenu");
		Assert.False(Shows("shop"));
		Assert.True(Shows("menuButtons"));
	}

	[Theory]
	[InlineData(0, true, true)]
	[InlineData(2, false, true)]
	[InlineData(3, false, false)]
	public void MissionsLockedByProgress(int saved, bool mission2Locked, bool mission3Locked)
	{
		// With no saved value, both mission hovers show, marking those missions as locked; a saved
		// 2 unlocks mission 2, and a 3 unlocks mission 3 as well.
		if (saved > 0) PlayerPrefs.SetInt("next_level1", saved);
		Do("load 1");
		Assert.Equal(mission2Locked, Shows("mission2_hover"));
		Assert.Equal(mission3Locked, Shows("mission3_hover"));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	public void MissionButtonLoadsItsScene(int mission)
	{
		Do("load 1");
		// The Loading panel shows at once while the scene stays 1, because LoadLevelAsync only
		// sets Host.next; the next frame ends with the load of scene mission + 1, so level_5 gives
		// scene 6.
		Host.Send(Find<funtionality>(), "level_" + mission);
		Assert.True(Shows("Loading"));
		Assert.Equal(1, Application.loadedLevel);
		Host.Frame();
		Assert.Equal(1 + mission, Application.loadedLevel);
	}
}
