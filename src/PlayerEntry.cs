/*
 * Resets this object's transform, detaches it and fires its entry animation; Instantiate_Player
 * then passes its transform to the scene's PlayerCombat and destroys this object.
 */
using UnityEngine;

public class PlayerEntry : MonoBehaviour 
{
	Animator _anim;
	// Use this for initialization
	void Start () 
	{
		// MakeEntry depends on this field, so it must not run before Start.
		_anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	public void MakeEntry()
	{
		transform.localScale = new Vector3(1f, 1f, 1f);
		transform.eulerAngles = new Vector3(0f,-90f, 0f);
		transform.position = new Vector3(transform.position.x, 0f, transform.position.z);
		transform.parent = null;
		_anim.SetTrigger("MakeEntry");
		
	}


	public void Instantiate_Player()
	{
		PlayerCombat Hero = FindObjectOfType(typeof(PlayerCombat)) as PlayerCombat;
        Hero.ShowPlayerMesh(transform);
		Destroy(gameObject);
	}


}
