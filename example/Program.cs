// The example plays Unity's part: it builds the scenes of the build order as the scene files would
// hold them, runs the frame loop and reads commands from standard input, printing a screen line after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using com.example.googleplayplugin;

/// <summary>
/// Builds every scene of the build order in code and holds the objects that Screen and the commands
/// need between frames; all of its state is static, so there is only one run per process.
/// </summary>
public static class Program
{
	/// <summary>
	/// Each object made by Panel in the current scene, in creation order. Screen names only those
	/// that are active in the hierarchy, so a panel under a hidden parent counts as hidden.
	/// </summary>
	public static List<GameObject> panels = new List<GameObject>();
	/// <summary>
	/// The EnemyAI2 of each Enemy call, in call order: the patroller, the stand-alone shooter, then
	/// the wave shooter.
	/// </summary>
	public static List<EnemyAI2> enemies = new List<EnemyAI2>();
	/// <summary>
	/// Set by Mission and not cleared on later loads, so after a return to the menu it still points
	/// at the old mission's player; Screen reads it only in scenes 2 and up.
	/// </summary>
	public static FPSPlayer player;
	/// <summary>
	/// The menu's sound Image, whose sprite name Screen prints in scene 1 only.
	/// </summary>
	public static Image sound;

	public static void Main()
	{
		Start();
		// Reads until end of input, so a piped command file ends the run when it runs out.
		for (string line; (line = Console.ReadLine()) != null;)
		{
			// A failing command, such as an unknown key name or a button script that is not live,
			// is reported with its own text, and the loop goes on with the next line.
			try { Do(line); }
			catch (Exception e) { Console.WriteLine(line + ": " + e.Message); }
		}
	}

	/// <summary>
	/// Host.Reset does not touch the ad statics, so they are reset here as well. Every scene
	/// builder is registered before scene 0 is loaded, so any later load or LoadLevel finds its
	/// index.
	/// </summary>
	public static void Start()
	{
		Host.Reset();
		playads.shown = 0; playads.fill = true; GoogleMobileAdsDemoScript.banner = false;
		Scene(0, SplashScene);
		Scene(1, Menu);
		// The copy is needed because the lambda captures the loop variable: with n alone, every
		// mission builder would see n after the loop, 7, and fail.
		for (int n = 2; n <= 6; n++) { int level = n; Scene(n, () => Mission(level)); }
		Host.Load(0);
	}

	static void Scene(int index, Action build)
	{
		// Host.Load empties Host.objects and then calls this wrapper, which empties the two lists
		// here as well; both then hold only the new scene's objects.
		Host.scenes[index] = () => { panels.Clear(); enemies.Clear(); build(); };
	}

	/// <summary>One command a line, as the README lists them; every one but wait plays one frame.</summary>
	public static void Do(string command)
	{
		var a = command.Split(' ');
		// The second word is parsed with the invariant culture, so "4.9" reads the same under any
		// locale; a missing or unreadable word gives 0, and "wait" alone then plays no frame.
		float number = a.Length > 1 && float.TryParse(a[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : 0;
		switch (a[0])
		{
			case "wait":
				// Plays round(seconds × 60) frames of 1/60 s each: "wait 4.9" is 294 frames. A
				// screen line is printed every 60 frames and once at the end, never twice for the
				// last frame; "wait 2" prints at frames 60 and 120.
				for (int f = 1, frames = (int)Math.Round(number * 60); f <= frames; f++)
				{
					Host.Frame();
					if (f % 60 == 0 && f < frames) Console.WriteLine(Screen());
				}
				Console.WriteLine(Screen());
				return;
			// Enum.Parse throws for any name outside KeyCode, and Main reports it; the key is held
			// for one frame only, because Frame clears keys.
			case "key": Host.keys.Add(Enum.Parse<KeyCode>(a[1])); break;
			case "click": Host.click = true; break;
			case "pause": case "resume": Host.Pause(a[0] == "pause"); break;
			// Replaces the scene at once rather than at the end of a frame; the frame played below
			// then runs Start and the first Update of the new objects.
			case "load": Host.Load((int)number); break;
			case "kills": GameManager.ENEMIES_KILLED = (int)number; break;
			case "fire": GameManager.Fire_Hold = a[1] == "on"; break;
			case "zoom": player.zoomed = a[1] == "on"; break;
			case "zoomslider":
				// Sets the value and then sends "slider", as a UI slider's change event would.
				// First throws outside a mission, where there is no live Zoomhold.
				var zoom = Host.Live().OfType<Zoomhold>().First();
				zoom.sliderVAlues.value = number;
				Host.Send(zoom, "slider");
				break;
			default:
				// A click on the UI button wired to Script.method in the running scene.
				var target = command.Split('.');
				Host.Send(Host.Live().First(b => b.GetType().Name == target[0]), target[1]);
				break;
		}
		// Every command but wait ends with exactly one frame, so a LoadLevel or LoadLevelAsync it
		// causes takes effect at that frame's end, before the line is printed.
		Host.Frame();
		Console.WriteLine(Screen());
	}

	public static string Screen()
	{
		var s = $"scene {Application.loadedLevel} time {Time.timeScale} [{string.Join(" ", panels.Where(p => p.activeInHierarchy).Select(p => p.name))}]"
			+ $" SOUND {PlayerPrefs.GetInt("SOUND", 1)} audio-paused {AudioListener.pause} url {Host.url} interstitials {playads.shown} quit {Host.quit}";
		if (Application.loadedLevel == 1) s += " sound " + sound.sprite.name;
		// Scenes 0 and 1 have no player, HUD or enemies, so the line stops here.
		if (Application.loadedLevel < 2) return s;
		var weapons = player.PlayerWeaponsComponent;
		return s + $" kills {GameManager.ENEMIES_KILLED}/{GameManager.ENEMIES_TO_BE_KILLED} health {player.hitPoints} banner {GoogleMobileAdsDemoScript.banner}"
			+ $" bar {(Host.drawn.Count > 1 ? Host.drawn[1].width : 0):0.0} slider {Host.Live().OfType<healthbar>().First().slid.value}"
			+ $" weapon {weapons.currentWeapon} zoomFOV [{string.Join(" ", weapons.weaponOrder.Select(w => w.GetComponent<WeaponBehavior>().zoomFOV))}]"
			+ $" enemies {string.Join(" ", enemies.Where(e => e.gameObject.activeInHierarchy).Select(e => e.transform.position))}";
	}

	/// <summary>
	/// Panels are the UI parts whose visibility is tested: a panel made here is listed by Screen,
	/// and one made under a hidden parent stays unlisted until that parent shows.
	/// </summary>
	static GameObject Panel(string name, bool active = true, GameObject parent = null)
	{
		var o = new GameObject(name);
		o.SetActive(active);
		if (parent) o.transform.parent = parent.transform;
		panels.Add(o);
		return o;
	}

	static void SplashScene()
	{
		var o = new GameObject("Splash");
		o.AddComponent<Splash>();
		o.AddComponent<AdmobInterstitial>();
	}

	/// <summary>
	/// The mission hover panels are children of LevelBUttons, so Screen lists them only while the
	/// mission-select panel is active, whatever their own flag is.
	/// </summary>
	static void Menu()
	{
		var buttons = Panel("menuButtons");
		var levels = Panel("LevelBUttons", false);
		sound = new GameObject("sound").AddComponent<Image>();
		sound.transform.parent = buttons.transform;
		var o = new GameObject("Menu");
		var menu = o.AddComponent<MainMenu>();
		menu.menuButtons = buttons;
		menu.LevelBUttons = levels;
		menu.quitDialog = Panel("quitDialog", false);
		menu.help = Panel("help", false);
		menu.shop = Panel("shop", false);
		menu.SoundOn = new Sprite { name = "SoundOn" };
		menu.SoundOff = new Sprite { name = "SoundOff" };
		var f = o.AddComponent<funtionality>();
		f.MainMenuenuttons = buttons;
		f.levels = levels;
		f.mission2_hover = Panel("mission2_hover", true, levels);
		f.mission3_hover = Panel("mission3_hover", true, levels);
		f.mission4_hover = Panel("mission4_hover", true, levels);
		f.mission5_hover = Panel("mission5_hover", true, levels);
		f.Loading = Panel("Loading", false);
	}

	/// <summary>
	/// Points lie on the ground plane, y = 0, which is also the plane that NavMeshAgent moves on.
	/// </summary>
	static Transform Point(string name, float x, float z, GameObject parent = null)
	{
		var o = new GameObject(name);
		o.transform.position = new Vector3(x, 0, z);
		if (parent) o.transform.parent = parent.transform;
		return o.transform;
	}

	/// <summary>An enemy as its prefab holds it: with waypoints it patrols, without it stands and shoots.</summary>
	static void Enemy(Transform at, Transform[] route, params Transform[] shootPoints)
	{
		var o = at.gameObject;
		o.AddComponent<SphereCollider>();
		o.AddComponent<NavMeshAgent>();
		o.AddComponent<Animator>();
		o.AddComponent<Rigidbody>();
		o.AddComponent<AudioSource>();
		var ai = o.AddComponent<EnemyAI2>();
		// The player must exist before this call, so Mission builds it first.
		ai.Player = player.transform;
		ai.AttackRange = 20;
		var patrol = ai.EnemPAtrol = o.AddComponent<EnemyPatroling>();
		patrol.AI = ai;
		patrol.wavepoints = route;
		patrol.walkSpeed = 1;
		patrol.runSpeed = 3;
		var shooting = ai.enemyShoot = o.AddComponent<EnemyShooting>();
		shooting.AI = ai;
		shooting.fpsPlayer = player;
		shooting.wavepoints = shootPoints;
		shooting.walkSpeed = 1;
		shooting.FireRate = 2;
		shooting.FireRaange = 30;
		// An enemy with a route hits for 10 per shot, and one without a route for 2.
		shooting.Damge = route.Length > 0 ? 10 : 2;
		shooting.noOfFires = 2;
		shooting.FirePoint = at;
		shooting.LookAtPoint = player.transform;
		shooting.shootSound = new AudioClip();
		shooting.FiremuzzleFlash = o.AddComponent<Renderer>();
		shooting.FireParticles = new GameObject("FireParticles").AddComponent<ParticleEmitter>();
		enemies.Add(ai);
	}

	/// <summary>
	/// The kill target is looked up by scene − 2: scene 2 needs 13 kills and scene 6 needs 12.
	/// GameManager.Awake copies the value into the static at load.
	/// </summary>
	static void Mission(int scene)
	{
		var texturs = Panel("Game_Play_texturs");
		var controls = Panel("Game_Play_controls");
		var ad = new GameObject("Admobe");
		ad.AddComponent<AdmobInterstitial>();
		Host.objects.Remove(ad); // a prefab: instantiated, never run itself
		var o = new GameObject("GamePlay");
		o.AddComponent<GameManager>().enemiesToBeKilled = new[] { 13, 14, 10, 11, 12 }[scene - 2];
		var play = o.AddComponent<gamePlayControl>();
		play.Game_Play_texturs = texturs;
		play.Game_Play_controls = controls;
		play.levelcomplete = Panel("levelcomplete", false);
		play.levelfield = Panel("levelfield", false);
		play.pausedialog = Panel("pausedialog", false);
		play.restart = Panel("restart", false, play.pausedialog);
		play.Loading = Panel("Loading", false);
		play.slid = new GameObject("slid").AddComponent<Slider>();
		play.slid.transform.parent = play.Loading.transform;
		play.Admobe = ad;

		// The Player tag lets FindGameObjectWithTag find this object, and the sphere collider lets
		// raycasts and contacts reach it.
		var p = new GameObject("Player") { tag = "Player" };
		p.AddComponent<SphereCollider>();
		player = p.AddComponent<FPSPlayer>();
		var weapons = player.PlayerWeaponsComponent = new GameObject("Weapons") { tag = "gun" }.AddComponent<PlayerWeapons>();
		weapons.weaponOrder = new GameObject[4];
		for (int i = 0; i < 4; i++) (weapons.weaponOrder[i] = new GameObject("weapon" + i)).AddComponent<WeaponBehavior>();

		var hud = new GameObject("HUD");
		var health = player.healthText = hud.AddComponent<HealthText>();
		health.HealthBarBG = new Texture2D();
		health.HealthBar = new Texture2D();
		var bar = hud.AddComponent<healthbar>();
		bar.FPSPlayerHealth = player;
		bar.slid = Panel("healthSlider", true, texturs).AddComponent<Slider>();
		var zoom = hud.AddComponent<Zoomhold>();
		zoom.fps = player;
		zoom.SliderObject = Panel("zoomSlider", false, controls);
		zoom.sliderVAlues = zoom.SliderObject.AddComponent<Slider>();
		var buttons = hud.AddComponent<weaponcontrol>();
		buttons.perviouseWeaponbuttion = Panel("perviouseWeapon", true, controls);
		buttons.NextWeaponbuttion = Panel("NextWeapon", true, controls);
		hud.AddComponent<weaponechange>();

		// The patroller starts on its first waypoint at (20, 0) and goes round (20, 0), (24, 0),
		// (24, 4). Its two shoot points are (8, 3) and (6, −4).
		Enemy(Point("Enemy", 20, 0), new[] { Point("waypoint0", 20, 0), Point("waypoint1", 24, 0), Point("waypoint2", 24, 4) },
			Point("shootPoint0", 8, 3), Point("shootPoint1", 6, -4));
		Enemy(Point("Shooter", -8, 6), new Transform[0]);
		// A tagged ShootPoint with its own collider, at the same place as the patroller's first
		// shoot point. An enemy whose sphere overlaps it gets OnCollisionEnter from Host.Touch.
		var shootPoint = Point("ShootPoint", 8, 3).gameObject;
		shootPoint.tag = "ShootPoint";
		shootPoint.AddComponent<SphereCollider>();

		// The wave shooter's parent starts hidden, so Host.Load leaves it unawoken. Frame calls
		// Awake on every object each frame, so it wakes and starts on the first frame after the
		// wave panel is shown.
		var wave = Panel("2ndWave", false);
		Enemy(Point("WaveShooter", -6, -8, wave), new Transform[0]);
		var waves = new GameObject("Waves");
		// Only scenes 2, 3 and 6 get a wave script; in scenes 4 and 5 the second wave stays
		// hidden.
		if (scene == 2)
		{
			var level = waves.AddComponent<level_2_enimes>();
			level._2ndWaveOfEnemies = wave;
			level.ClearWavePananal = Panel("ClearWavePananal", false);
		}
		if (scene == 3)
		{
			var level = waves.AddComponent<Level_3th>();
			level._2ndwaveofEnemies = wave;
			level.TextToShow = Panel("TextToShow", false);
		}
		if (scene == 6)
		{
			var level = waves.AddComponent<Level_6th>();
			level._2ndWaveOfEnemies = wave;
			level.ClearWavePananal = Panel("ClearWavePananal", false);
			level.controllPanel = controls;
			level.PlayPanel = texturs;
		}
	}
}
