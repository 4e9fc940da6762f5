/*
 * Hides every object in weapons_obj at start, then shows or hides the single one at the index read
 * from game_data, and plays a randomly picked voice clip through the attached AudioSource.
 */
using UnityEngine;
using UnityEngine.UI;

public class weapon_equip : MonoBehaviour
{
	public static bool Weapon_In_Hand = false;
	int weapon_no_to_equip;
	public GameObject[] weapons_obj;
	public AudioClip[] PlayerVoiceNotes;

	AudioSource m_audioSource;
	// Use this for initialization
	void Start ()
	{
		m_audioSource = GetComponent<AudioSource> ();
		weapon_no_to_equip = game_data.Instance.get_ist_weapon_no();
		foreach (GameObject obj in weapons_obj) {
			obj.SetActive (false);	
		}
	}

	public void Show_Weapon ()
	{
		weapons_obj [weapon_no_to_equip].SetActive (true);	
	}

	public void Hide_Weapon ()
	{
		weapons_obj [weapon_no_to_equip].SetActive (false);	
	}

	public void Player_Voice_WaveEnd ()
	{
		// The integer Random.Range excludes its upper bound, so with three clips ran_num is 0, 1
		// or 2.
		int ran_num = Random.Range (0, PlayerVoiceNotes.Length);
		m_audioSource.PlayOneShot (PlayerVoiceNotes [ran_num]);
	}
}
