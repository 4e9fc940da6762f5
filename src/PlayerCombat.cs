using UnityEngine;

public class PlayerCombat : MonoBehaviour
{
	public static bool Is_Robot_Online = false;
	public GameObject Player;

	/// <summary>
	/// Shows the player where the entry model stands.
	/// </summary>
	public void ShowPlayerMesh(Transform entry)
	{
		Player.transform.position = entry.position;
		Player.transform.eulerAngles = entry.eulerAngles;
		Player.SetActive(true);
	}
}
