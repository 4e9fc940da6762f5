/*
 * Walks through one level, chosen by the level and first-weapon numbers on the command line, and
 * after each step prints every active object still live. It stops after the first 4 s if the guide
 * is already gone, which the tests show happens at level 4.
 */
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		// Both arguments must be integers; a missing or non-numeric one throws before anything is
		// built.
		Level level = new Level(int.Parse(args[0]), int.Parse(args[1]));
		level.Play(4f);
		Say("4 s, guide's audio plays " + level.Guide.GetComponent<AudioSource>().plays);
		if (!Level.IsLive(level.Guide))
			return;
		level.Enter();
		Say("Entry ended, player at " + level.Player.transform.position);
		level.Player.SendMessage("Show_Weapon");
		Say("Show_Weapon");
		level.Player.SendMessage("Hide_Weapon");
		Say("Hide_Weapon");
		level.Player.SendMessage("Player_Voice_WaveEnd");
		Say("Wave ended, voice note " + level.Player.GetComponent<AudioSource>().playedOneShot.name);
		level.Gui.GetComponent<Control_Switcher>().switch_Controles();
		Say("switch_Controles");
		level.Gui.GetComponent<Control_Switcher>().switch_Controles();
		Say("switch_Controles");
		level.Countdown.GetComponent<Time_Controller_Robot>().Start_Work();
		level.Play(5.25f);
		Say("Start_Work and 5.25 s, hurricane time " + level.Countdown.GetComponent<UnityEngine.UI.Text>().text);
		level.Pickup.GetComponent<PlayerSwitcher>().OnTriggerEnter(level.Player.GetComponent<Collider>());
		Say("Player walks into the pickup, robot at " + level.Robot.transform.position);
		level.Play(0.25f);
		Say("Next frame");
	}

	/// <summary>
	/// Only activeSelf objects are listed, so the weapons, robot and life bar appear only once
	/// shown, while the Waypoint objects always appear.
	/// </summary>
	static void Say(string step) =>
		Console.WriteLine(step + " | shown: " + string.Join(", ", GameObject.live.FindAll(g => g.activeSelf).ConvertAll(g => g.name)));
}
