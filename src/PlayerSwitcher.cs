/*
 * Acts as a trigger: when the Player enters, it asks the evs-tagged object to build the robot hero
 * from the player, has the in-game GUI show the robot life bar, then destroys itself so it fires
 * once.
 */
using UnityEngine;

public class PlayerSwitcher : MonoBehaviour {

    IngameGui ingamegui_script;

	// Use this for initialization
	void Start () {
        ingamegui_script = GameObject.FindGameObjectWithTag("Ingamegui").GetComponent<IngameGui>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Player")) //switching the player
        {
            Instantiate_Robot();
            GameObject.FindGameObjectWithTag("evs").SendMessage("Instantiate_Robot_Hero", col.gameObject);
           
            ingamegui_script.SendMessage("Robot_Life_Bar");
            Destroy(this.gameObject);
        }
    }

    public void Instantiate_Robot()
    {

    }
}
