/*
 * Moves this object through the position_array waypoints at speed units per second, facing each in
 * turn. Start primes the index through get_target, then Update advances it near each waypoint,
 * plays the AudioSource once near waypoint 1, sends MakeEntry to EntryPlayer once near waypoint 3,
 * and destroys the object at the array's end.
 */
using UnityEngine;

public class move_towards : MonoBehaviour {
    public float speed = 1;

    public GameObject EntryPlayer;
    
    bool is_normal_moving = false;

    bool entry_made;

    AudioSource AS;

    public Transform[] position_array;

    int position_counter;

    Transform target;

    // Use this for initialization
    void Start()
    {
        // From level 4 onward the object is scheduled for destruction.
        if(game_data.Instance.level_no>=4)
        {
            Destroy(gameObject);
        }
        AS = GetComponent<AudioSource>();
        // Starts disabled so that its enabled flag also records whether the sound has already
        // played.
        AS.enabled = false;
        make_true();
    }
   public void make_true()
    {
        get_target();
    }

    // Update is called once per frame
    void Update()
    {
        if (is_normal_moving) {
            float step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, position_array[position_counter].position, step);

            transform.LookAt(position_array[position_counter]);
            float distance = Vector3.Distance(transform.position, position_array[position_counter].position);

            if (position_counter == 1 && distance <= 0.5f && !AS.enabled)
            {
                AS.enabled = true;
                AS.Play();
            }
             if (position_counter == 3 && distance <= 0.5f && !entry_made)
            {
                entry_made = true;
                EntryPlayer.SendMessage("MakeEntry");
            }

             if (distance <= 0.2f) {
                is_normal_moving = false;
                position_counter++;
                if (position_counter <= position_array.Length) {

                    is_normal_moving = true;
                }

            }
            // With 5 waypoints, reaching index 4 pushes the counter to 5, and the object is
            // removed.
            if (position_counter == position_array.Length) {
                is_normal_moving = false;
                Destroy(gameObject);
            }

		}
    }
   /// <summary>
   /// From index 0 this sets target to waypoint 0 and leaves the counter at 1, so Update heads
   /// first for waypoint 1; at the array's end it resets the counter to 1.
   /// </summary>
   public void get_target()
    {
        
        if(position_counter==position_array.Length)
        {
            position_counter = 1;
            target = position_array[position_counter];
           
        }
        else
        {
          
            target = position_array[position_counter];
            position_counter++;
        }
        is_normal_moving = true;   
       // ::::::::::: give particular transform to move :::::::::::/// 
    }
    public void StartAudio()
    {
        
    }
   
}
