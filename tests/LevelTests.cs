/*
 * Drives whole levels frame by frame and checks what the scripts visibly do: the guide's flight
 * and entry drop, the player's appearance, control toggling, the robot countdown, weapon display
 * and voice notes, and the pickup that swaps in the robot. Each test builds a fresh Level, and
 * that constructor resets the shared statics. The assembly attribute keeps the tests from running
 * at once over that shared state.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts keep static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelTests
{
	[Fact]
	public void GuideWalksInAndDropsTheEntryModelButNotFromLevel4()
	{
		Level level = new Level(1, 0);
		// 3.25 s is 13 frames and the later total of 4 s is 16, so the guide's audio has to start
		// within the last three frames before 4 s.
		level.Play(3.25f);
		Assert.Equal(0, level.Guide.GetComponent<AudioSource>().plays);
		level.Play(0.75f);
		Assert.Equal(1, level.Guide.GetComponent<AudioSource>().plays);
		level.Play(12f);
		Assert.Equal(new[] { "MakeEntry" }, level.Entry.GetComponent<Animator>().triggers);
		Assert.Null(level.Entry.transform.parent);
		// The drop point (2, 0, 1) differs from the last waypoint (2.5, 3, 1).
		Assert.Equal(new Vector3(2f, 0f, 1f), level.Entry.transform.position);
		Assert.False(Level.IsLive(level.Guide));
		level = new Level(4, 0);
		// At level 4 a single frame is enough for the guide to be removed.
		level.Play(0.25f);
		Assert.False(Level.IsLive(level.Guide));
	}

	[Fact]
	public void EntryShowsThePlayerWhereTheModelWasDropped()
	{
		Level level = new Level(1, 0).Enter();
		Assert.True(level.Player.activeSelf);
		Assert.Equal(new Vector3(2f, 0f, 1f), level.Player.transform.position);
		Assert.Equal(new Vector3(0f, -90f, 0f), level.Player.transform.eulerAngles);
		Assert.False(Level.IsLive(level.Entry));
	}

	[Fact]
	public void SwitchControlesTogglesBothWaysAndIgnoresOtherValues()
	{
		Level level = new Level(1, 0);
		level.Play(0.25f);
		Control_Switcher switcher = level.Gui.GetComponent<Control_Switcher>();
		switcher.switch_Controles();
		Assert.False(level.CombatBtns.activeSelf);
		Assert.True(level.WeaponBtns.activeSelf);
		switcher.switch_Controles();
		Assert.True(level.CombatBtns.activeSelf);
		Assert.False(level.WeaponBtns.activeSelf);
		// 3 is neither control mode, so the toggle leaves both the buttons and the value
		// unchanged.
		Control_Switcher.current_Controles = 3;
		switcher.switch_Controles();
		Assert.True(level.CombatBtns.activeSelf);
		Assert.Equal(3, Control_Switcher.current_Controles);
	}

	[Fact]
	public void CountdownShowsSecondsLeftClearsAtZeroAndRestartsWhenReEnabled()
	{
		Level level = new Level(1, 0);
		level.Play(0.25f);
		Text text = level.Countdown.GetComponent<Text>();
		level.Countdown.GetComponent<Time_Controller_Robot>().Start_Work();
		level.Play(5.25f);
		// Start_Work followed by 21 frames reads 7; a further 6.75 s, 12 s in all, clears the
		// text.
		Assert.Equal("7", text.text);
		level.Play(6.75f);
		Assert.Equal(string.Empty, text.text);
		level.Countdown.GetComponent<Time_Controller_Robot>().Start_Work();
		level.Play(5.25f);
		level.Countdown.SetActive(false);
		level.Countdown.SetActive(true);
		level.Play(0.25f);
		// Turning the object off and on sends OnEnable, and one frame later the count reads 12
		// instead of following on from 7, so re-enabling restarts it.
		Assert.Equal("12", text.text);
	}

	[Fact]
	public void WeaponEquipHidesEveryWeaponShowsAndHidesTheChosenOneAndPlaysAVoiceNote()
	{
		Level level = new Level(1, 1).Enter();
		// A weapon number of 1 selects Weapons[1], the Gun, and the assertions below check that
		// only that one is shown and hidden.
		Assert.All(level.Weapons, w => Assert.False(w.activeSelf));
		level.Player.SendMessage("Show_Weapon");
		Assert.False(level.Weapons[0].activeSelf);
		Assert.True(level.Weapons[1].activeSelf);
		level.Player.SendMessage("Hide_Weapon");
		Assert.False(level.Weapons[1].activeSelf);
		level.Player.SendMessage("Player_Voice_WaveEnd");
		Assert.Contains(level.Player.GetComponent<AudioSource>().playedOneShot, level.Player.GetComponent<weapon_equip>().PlayerVoiceNotes);
	}

	[Fact]
	public void OnlyThePlayerTouchingThePickupBringsTheRobotOnlineAndSwitchesTheControls()
	{
		Level level = new Level(1, 0).Enter();
		PlayerSwitcher pickup = level.Pickup.GetComponent<PlayerSwitcher>();
		// The Stone has no Player tag, so its touch is ignored: the pickup stays live and the
		// robot stays hidden.
		pickup.OnTriggerEnter(new GameObject("Stone").AddComponent<Collider>());
		Assert.True(Level.IsLive(level.Pickup));
		Assert.False(level.Robot.activeSelf);
		pickup.OnTriggerEnter(level.Player.GetComponent<Collider>());
		Assert.True(level.Robot.activeSelf);
		// The robot takes the spot where Enter left the player.
		Assert.Equal(new Vector3(2f, 0f, 1f), level.Robot.transform.position);
		Assert.False(level.Player.activeSelf);
		Assert.True(level.LifeBar.activeSelf);
		Assert.False(Level.IsLive(level.Pickup));
		// The controls switch only on the next frame, not at the moment of the touch.
		level.Play(0.25f);
		Assert.False(level.CombatBtns.activeSelf);
		Assert.True(level.WeaponBtns.activeSelf);
	}
}
