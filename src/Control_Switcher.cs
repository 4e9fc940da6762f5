/*
 * Shows either the combat or the weapon buttons, depending on whether the robot is online, and
 * lets a UI call toggle between them. The static current_Controles holds the chosen set for all
 * instances.
 */
using UnityEngine;

public class Control_Switcher : MonoBehaviour
{
	public static int current_Controles = 1;
	public GameObject CombatBtns;
	public GameObject WeaponBtns;
	bool once,once_;
	// Use this for initialization
	void Start () 
	{
		once = false;
		once_ = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Each branch runs at most once, since neither flag is ever cleared.
		if(PlayerCombat.Is_Robot_Online && !once)
		{
			CombatBtns.SetActive(false);
			WeaponBtns.SetActive(true);
			once = true;
		}
		else if(!PlayerCombat.Is_Robot_Online && !once_)
		{
			CombatBtns.SetActive(true);
			WeaponBtns.SetActive(false);	
			once_ = true;	
		}
	}

	public void switch_Controles()
	{
		Debug.Log("Switching Controls");
		if(current_Controles == 1)
		{
			CombatBtns.SetActive(false);
			WeaponBtns.SetActive(true);
			current_Controles = 2;
		}
		else if(current_Controles == 2)
		{
			WeaponBtns.SetActive(false);
			CombatBtns.SetActive(true);
			current_Controles = 1;
		}
	}
}
