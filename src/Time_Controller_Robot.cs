/*
 * Counts down twelve seconds once Start_Work is called, writing the rounded seconds left to a Text
 * each frame and clearing it at zero. Re-enabling the component restarts the window from temp_time
 * rather than resuming.
 */
using UnityEngine;
using UnityEngine.UI;

public class Time_Controller_Robot : MonoBehaviour 
{
	public float total_time = 12f;
	float init_time, end_time, time_change_at, temp_time;
	public Text Hurricane_Time;	
	bool do_it;
	// Use this for initialization
	void Start () 
	{
		Hurricane_Time.text = string.Empty;
		do_it = false;
		init_time = Time.time;
		end_time = init_time + total_time;
		time_change_at = total_time - 1f;
		temp_time = total_time;

	}

	void OnEnable()
	{
		init_time = Time.time;
		end_time = init_time + temp_time;
		time_change_at = temp_time - 1f;		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(do_it)
		{
			// This overwrites the public duration with the seconds left.
			total_time = end_time - Time.time;
			time_change_at  = time_change_at - 1f;

			// With 11.6 seconds left this shows 12.
			Hurricane_Time.text = Mathf.RoundToInt(total_time).ToString();
			if (total_time <= 0f) 
			{
				time_finished();
				do_it = false;
			}		
		}
	}
	
	public void time_finished()
	{
		Hurricane_Time.text = string.Empty;
	}

	public void Start_Work()
	{
		init_time = Time.time;
		end_time = init_time + 12f;
		time_change_at = 11f;
		temp_time = 12f;
		do_it = true;
	}
}
