/*
 * Loads mission scene 2 through the example's commands and checks the enemies' patrol, chase,
 * shooting and damage by their positions, their state flags and the player's hit points. Each test
 * silences one of the two enemies by hiding its object.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : Play
{
	static EnemyAI2 Patroller { get { return Program.enemies[0]; } }
	static EnemyAI2 Shooter { get { return Program.enemies[1]; } }
	/// <summary>
	/// The 0.1 tolerance absorbs the fraction of a step left over from movement at 1/60 s per
	/// frame.
	/// </summary>
	static void Near(float x, float z, EnemyAI2 enemy) { Assert.True(Vector3.Distance(new Vector3(x, 0, z), enemy.transform.position) < 0.1f, enemy.transform.position.ToString()); }

	[Fact]
	public void PatrolWaitsFiveSecondsAtEachWaypointAndWraps()
	{
		Do("load 2", "wait 4.9");
		Near(20, 0, Patroller);
		Do("wait 4.5");
		Near(24, 0, Patroller);
		// After the patroller has arrived at (24, 0), indexNo already names the next waypoint, 2;
		// after (24, 4) it wraps to 0.
		Assert.Equal(2, Patroller.EnemPAtrol.indexNo);
		Do("wait 9");
		Near(24, 4, Patroller);
		Assert.Equal(0, Patroller.EnemPAtrol.indexNo);
		Do("wait 11");
		Near(20, 0, Patroller);
		Assert.Equal(1, Patroller.EnemPAtrol.indexNo);
	}

	[Fact]
	public void ChasesThenShootsWithinHalfTheAttackRangeAndMovesToTheNextShootPoint()
	{
		Do("load 2");
		// Hides the stand-alone shooter, so every lost hit point comes from the patroller.
		Shooter.gameObject.SetActive(false);
		Do("fire on", "wait 3");
		Assert.True(Patroller.transform.position.x < 12);
		Assert.False(Patroller.IsShooting);
		Do("wait 1");
		Assert.True(Patroller.IsShooting);
		Near(9.9f, 0, Patroller);
		Do("wait 3.9");
		// 100 − 80 is two hits of 10, the damage Program gives an enemy with a route; it stays at
		// 80 two seconds later.
		Assert.Equal(80, Program.player.hitPoints);
		Do("wait 2");
		Assert.Equal(80, Program.player.hitPoints);
		Do("wait 3.8");
		Near(8, 3, Patroller);
		Assert.Equal(70, Program.player.hitPoints);
	}

	[Fact]
	public void ShotThatHitsNoPlayerDoesNoDamage()
	{
		Do("load 2");
		Shooter.gameObject.SetActive(false);
		var wall = new GameObject("wall");
		wall.transform.position = new Vector3(5, 1.3f, 0);
		wall.AddComponent<SphereCollider>().radius = 1;
		Do("fire on", "wait 8");
		// Checking IsShooting shows that the full 100 hit points come from shots that hit nothing,
		// and not from an enemy that never fired.
		Assert.True(Patroller.IsShooting);
		Assert.Equal(100, Program.player.hitPoints);
	}

	[Fact]
	public void StandAloneShooterShootsOnlyWhenFireIsHeld()
	{
		Do("load 2");
		Patroller.gameObject.SetActive(false);
		Do("wait 3");
		Assert.Equal(100, Program.player.hitPoints);
		Do("fire on", "wait 4.1");
		// 100 − 96 is two shots of 2, the damage of an enemy without a route.
		Assert.Equal(96, Program.player.hitPoints);
		Near(-8, 6, Shooter);
	}

	[Fact]
	public void TouchingAShootPointSwitchesToShooting()
	{
		Do("load 2");
		Assert.False(Patroller.IsShooting);
		// Puts the ShootPoint's sphere onto the patroller's; "wait 0.02" rounds to one frame, in
		// which Host.Touch sends OnCollisionEnter to both.
		GameObject.FindGameObjectWithTag("ShootPoint").transform.position = Patroller.transform.position;
		Do("wait 0.02");
		Assert.True(Patroller.IsShooting);
		Assert.False(Patroller.IsChasing);
	}

	[Fact]
	public void EnemiesShotsLoseTheMission()
	{
		Do("load 2", "fire on", "wait 40");
		Assert.True(GameManager.GAME_OVER);
		Assert.True(Shows("levelfield"));
		Assert.Equal(0, Time.timeScale);
	}
}
