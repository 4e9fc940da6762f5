using UnityEngine;

public class PlayerCombat : MonoBehaviour
{
	public static bool Is_Robot_Online = false;
	public GameObject Player, Robot;

	/// <summary>
	/// Shows the player where the entry model stands.
	/// </summary>
	public void ShowPlayerMesh(Transform entry)
	{
		Player.transform.position = entry.position;
		Player.transform.eulerAngles = entry.eulerAngles;
		Player.SetActive(true);
	}

	/// <summary>
	/// The robot takes the player's place and comes online.
	/// </summary>
	public void Instantiate_Robot_Hero(GameObject player)
	{
		Robot.transform.position = player.transform.position;
		Robot.transform.eulerAngles = player.transform.eulerAngles;
		Robot.SetActive(true);
		player.SetActive(false);
		Is_Robot_Online = true;
	}
}
