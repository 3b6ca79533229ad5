/*
 * Loads mission scene 2 and checks the HUD scripts: the drawn health bar and its slider, the zoom
 * slider's visibility and the zoom FOV it writes to a weapon, the weapon buttons and the L key. It
 * also checks the volume method of classess.
 */
using UnityEngine;
using Xunit;

public class HudTests : Play
{
	[Fact]
	public void HealthBarAndSliderFollowHealth()
	{
		Do("load 2");
		Program.player.ApplyDamage(40);
		Do("wait 0.02");
		// At 60 hit points the expected width is 0.6 × 0.3 × 1280 / 1.07, about 215.327, checked
		// to three decimals against the second rectangle drawn in the frame.
		Assert.Equal(0.6f * 0.3f * Screen.width / 1.07f, Host.drawn[1].width, 3);
		Assert.Equal(60, Find<healthbar>().slid.value);
	}

	[Fact]
	public void ZoomSliderShowsWhileZoomedAndSetsTheCurrentWeapon()
	{
		Do("load 2", "zoomslider 5");
		Assert.False(Shows("zoomSlider"));
		Do("zoom on", "zoomslider 30");
		Assert.True(Shows("zoomSlider"));
		Program.player.PlayerWeaponsComponent.currentWeapon = 2;
		Do("zoomslider 20", "zoom off");
		Assert.False(Shows("zoomSlider"));
		var weapons = Program.player.PlayerWeaponsComponent.weaponOrder;
		// Weapon 0 keeps the 30 set while it was current, and weapon 2 takes the 20 set after the
		// switch; the 5 sent before zooming shows up on neither.
		Assert.Equal(30, weapons[0].GetComponent<WeaponBehavior>().zoomFOV);
		Assert.Equal(20, weapons[2].GetComponent<WeaponBehavior>().zoomFOV);
	}

	[Fact]
	public void WeaponButtonsSwapOnEachTapPreviousFirst()
	{
		Do("load 2", "wait 0.05");
		Assert.True(Shows("perviouseWeapon") && !Shows("NextWeapon"));
		// "wait 0.05" is three frames.
		Do("click", "wait 0.05");
		Assert.True(Shows("NextWeapon") && !Shows("perviouseWeapon"));
		Do("click");
		Assert.True(Shows("perviouseWeapon") && !Shows("NextWeapon"));
	}

	[Fact]
	public void KeyLSelectsWeaponThree()
	{
		Do("load 2", "key L");
		Assert.Equal(3, Program.player.PlayerWeaponsComponent.currentWeapon);
	}

	[Fact]
	public void BoxVolumeIsTheProduct()
	{
		var box = new classess();
		box.Lenght(2);
		box.hieght(3);
		box.width(4);
		// 2 × 3 × 4 = 24.
		Assert.Equal(24, box.Volume());
	}
}
