/*
 * Drives the game through text commands and checks panel visibility, Time.timeScale, ad counts and
 * banner state across pausing, winning, losing, menu buttons and wave changes. Each test gets a
 * fresh Program.Start() from the Play constructor, and tests run one at a time because they share
 * static game state.
 */
using UnityEngine;
using com.example.googleplayplugin;
using Xunit;

public class MissionTests : Play
{
	[Fact]
	public void PauseAndResumeWithOneAdEach()
	{
		Do("load 2", "key Escape", "wait 0.1");
		Assert.True(Shows("pausedialog"));
		Assert.False(Shows("Game_Play_controls") || Shows("Game_Play_texturs"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, playads.shown);
		// A second Escape closes the dialog, brings the play panels back and restores normal time,
		// so Escape toggles the pause.
		Do("key Escape");
		Assert.False(Shows("pausedialog"));
		Assert.True(Shows("Game_Play_controls") && Shows("Game_Play_texturs"));
		Assert.Equal(1, Time.timeScale);
		// The second pause counts a second ad, so each pause adds one ad to playads.shown.
		Do("gamePlayControl.PauseButton", "key Escape", "wait 0.1");
		Assert.True(Shows("pausedialog"));
		Assert.True(GoogleMobileAdsDemoScript.banner);
		Assert.Equal(2, playads.shown);
		Do("gamePlayControl.resumeButton");
		Assert.False(Shows("pausedialog"));
		Assert.False(GoogleMobileAdsDemoScript.banner);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void MissionWonAtTheKillTarget()
	{
		// With nine kills there is no win. The tenth kill shows levelcomplete, and a later Escape
		// does not open the pause dialog over it.
		Do("load 4", "kills 9");
		Assert.False(Shows("levelcomplete"));
		Do("kills 10", "key Escape", "wait 0.1");
		Assert.True(Shows("levelcomplete"));
		Assert.False(Shows("pausedialog"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, playads.shown);
		Assert.True(GoogleMobileAdsDemoScript.banner);
	}

	[Fact]
	public void MissionLostWhenHealthReachesZero()
	{
		Do("load 3");
		// 99 damage does not show levelfield, but one more point does, so the loss fires at 100
		// total damage here.
		Program.player.ApplyDamage(99);
		Do("wait 0.1");
		Assert.False(Shows("levelfield"));
		Program.player.ApplyDamage(1);
		Do("wait 0.1", "key Escape", "wait 0.1");
		Assert.True(Shows("levelfield"));
		Assert.False(Shows("pausedialog"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, playads.shown);
	}

	[Fact]
	public void HomeRestartAndNextMission()
	{
		Do("load 2", "key Escape", "gamePlayControl.HomeButton");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Do("load 5", "kills 3", "key Escape", "gamePlayControl.RestartButton");
		Assert.Equal(5, Application.loadedLevel);
		Assert.Equal(0, GameManager.ENEMIES_KILLED);
		Assert.Equal(1, Time.timeScale);
		var play = Find<gamePlayControl>();
		// NextMission from scene 5 stores 5 in next_level1, and one frame later the slider reads
		// 0.9 with scene 0 loaded.
		Host.Send(play, "NextMission");
		Assert.True(Shows("Loading"));
		Assert.Equal(5, PlayerPrefs.GetInt("next_level1"));
		Host.Frame();
		Assert.Equal(0.9f, play.slid.value);
		Assert.Equal(0, Application.loadedLevel);
		Do("load 3");
		// From scene 3 the stored value stays 5.
		Host.Send(Find<gamePlayControl>(), "NextMission");
		Assert.Equal(5, PlayerPrefs.GetInt("next_level1"));
	}

	[Theory]
	[InlineData(2, 13, 5, "ClearWavePananal", "level_2_enimes._2ndwavebutton")]
	[InlineData(3, 14, 6, "TextToShow", "Level_3th.activeEnemies")]
	[InlineData(6, 12, 5, "ClearWavePananal", "Level_6th._2ndwavebutton")]
	public void WavePanelShowsOnceThenSecondWave(int scene, int target, int kills, string panel, string button)
	{
		Do("load " + scene, "kills " + (kills - 1));
		Assert.Equal(target, GameManager.ENEMIES_TO_BE_KILLED);
		Assert.False(Shows(panel));
		Do("kills " + kills);
		Assert.True(Shows(panel));
		Assert.Equal(0, Time.timeScale);
		// Scene 6 keeps its controls visible while the panel is open; scenes 2 and 3 hide them.
		Assert.Equal(scene != 6, Shows("Game_Play_controls"));
		Assert.Equal(scene != 6, Shows("Game_Play_texturs"));
		Do(button, "wait 0.1");
		Assert.False(Shows(panel));
		Assert.Equal(1, Time.timeScale);
		Assert.True(Shows("2ndWave") && Shows("Game_Play_controls") && Shows("Game_Play_texturs"));
	}
}
