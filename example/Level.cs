/*
 * Assembles one level's objects and links them: a hidden player and robot joined to a combat
 * script, a guide that flies a four-point path carrying the entry model, and the GUI, countdown
 * and pickup objects. The constructor first resets the shared statics so that every Level starts
 * alike. Enter and Play then advance time through GameObject.PlayFrame, and IsLive reports whether
 * an object is still in the level.
 */
using UnityEngine;
using UnityEngine.UI;

// Builds one level's objects in code, as the scene would, with the game's scripts wired.
public class Level
{
	public GameObject Guide, Entry, Player, Gui, CombatBtns, WeaponBtns, Countdown, Robot, LifeBar, Pickup;
	public GameObject[] Weapons;

	public Level(int level_no, int weapon_no)
	{
		// Statics outlive each Level, and the tests build several, so the object list, robot flag
		// and control mode are reset before any object is made; the list is cleared first because
		// every new GameObject adds itself to it.
		GameObject.live.Clear();
		PlayerCombat.Is_Robot_Online = false;
		Control_Switcher.current_Controles = 1;
		game_data.Instance.level_no = level_no;
		game_data.Instance.ist_weapon_no = weapon_no;

		Player = new GameObject("Player") { tag = "Player" };
		Player.AddComponent<Collider>();
		Player.AddComponent<AudioSource>();
		weapon_equip equip = Player.AddComponent<weapon_equip>();
		equip.weapons_obj = Weapons = new[] { new GameObject("Sword"), new GameObject("Gun") };
		equip.PlayerVoiceNotes = new[] { new AudioClip { name = "Here I go" }, new AudioClip { name = "Wave over" } };
		// Player and Robot start hidden; PlayerCombat's ShowPlayerMesh and Instantiate_Robot_Hero
		// show them later.
		Player.SetActive(false);
		Robot = new GameObject("Robot");
		Robot.SetActive(false);
		PlayerCombat hero = new GameObject("Hero") { tag = "evs" }.AddComponent<PlayerCombat>();
		hero.Player = Player;
		hero.Robot = Robot;

		Guide = new GameObject("Guide");
		Guide.AddComponent<AudioSource>();
		move_towards guide = Guide.AddComponent<move_towards>();
		guide.speed = 1f;
		Vector3[] path = { new Vector3(-12f, 6f, 1f), new Vector3(-8f, 6f, 1f), new Vector3(-4f, 3f, 1f), new Vector3(2.5f, 3f, 1f) };
		// Each path point becomes its own Waypoint object, so four more objects join the live
		// list.
		guide.position_array = System.Array.ConvertAll(path, p => new GameObject("Waypoint") { transform = { position = p } }.transform);
		Guide.transform.position = path[0];
		guide.EntryPlayer = Entry = new GameObject("EntryPlayer");
		Entry.AddComponent<Animator>();
		Entry.AddComponent<PlayerEntry>();
		Entry.transform.position = path[0];
		// Parenting after placing keeps the entry at path[0] with a zero offset, so it moves with
		// the guide.
		Entry.transform.parent = Guide.transform;

		Gui = new GameObject("IngameGui") { tag = "Ingamegui" };
		LifeBar = new GameObject("RobotLifeBar");
		LifeBar.SetActive(false);
		Gui.AddComponent<IngameGui>().LifeBar = LifeBar;
		Control_Switcher switcher = Gui.AddComponent<Control_Switcher>();
		switcher.CombatBtns = CombatBtns = new GameObject("CombatBtns");
		switcher.WeaponBtns = WeaponBtns = new GameObject("WeaponBtns");
		Countdown = new GameObject("HurricaneTime");
		Countdown.AddComponent<Time_Controller_Robot>().Hurricane_Time = Countdown.AddComponent<Text>();
		Pickup = new GameObject("RobotPickup");
		Pickup.AddComponent<PlayerSwitcher>();
	}

	// Plays the guide's flight, then the entry animation's end event.
	public Level Enter()
	{
		// The path's legs measure 4, 5 and 6.5, or 15.5 in all; the tests expect the entry model
		// to have been dropped after 16 s.
		Play(16f);
		// The Animator here plays no clips, so the end-of-entry event is sent by hand.
		Entry.SendMessage("Instantiate_Player");
		Play(0.25f);
		return this;
	}

	// Plays frames of 0.25 s for that many seconds.
	public void Play(float seconds)
	{
		// Steps of 0.25 add exactly in binary, so the count doesn't drift; a part frame rounds up,
		// so 0.3 plays two frames, or 0.5 s.
		for (float t = 0f; t < seconds; t += 0.25f)
			GameObject.PlayFrame(0.25f);
	}

	/// <summary>
	/// Destroyed objects leave GameObject.live, so false means destroyed; deactivated objects stay
	/// live.
	/// </summary>
	public static bool IsLive(GameObject obj) => GameObject.live.Contains(obj);
}
