using UnityEngine;

/// <summary>
/// The in-game GUI, on the object tagged "Ingamegui".
/// </summary>
public class IngameGui : MonoBehaviour
{
	public GameObject LifeBar;

	public void Robot_Life_Bar()
	{
		LifeBar.SetActive(true);
	}
}
