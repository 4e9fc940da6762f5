using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Level level = new Level(int.Parse(args[0]), int.Parse(args[1]));
		level.Play(1f);
		Say("1 s, guide's audio on " + level.Guide.GetComponent<AudioSource>().isPlaying);
		if (!Level.IsLive(level.Guide))
			return;
		level.Play(4f);
		Say("5 s, entry model dropped at " + level.Entry.transform.position);
		level.Entry.SendMessage("Instantiate_Player");
		level.Play(0.25f);
		Say("Entry ended, player at " + level.Player.transform.position);
		level.Player.SendMessage("Show_Weapon");
		Say("Show_Weapon");
		level.Player.SendMessage("Hide_Weapon");
		Say("Hide_Weapon");
		level.Gui.GetComponent<Control_Switcher>().switch_Controles();
		Say("switch_Controles");
		level.Countdown.GetComponent<Time_Controller_Robot>().Start_Work();
		level.Play(5.25f);
		Say("Start_Work and 5.25 s, hurricane time " + level.Countdown.GetComponent<UnityEngine.UI.Text>().text);
	}

	// One line a step, with the level's shown objects.
	static void Say(string step) =>
		Console.WriteLine(step + " | shown: " + string.Join(", ", GameObject.live.FindAll(g => g.activeSelf).ConvertAll(g => g.name)));
}
