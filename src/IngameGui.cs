using UnityEngine;

/// <summary>
/// The in-game GUI, on the object tagged "Ingamegui".
/// </summary>
public class IngameGui : MonoBehaviour
{
}
