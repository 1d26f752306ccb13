/*
 * Animates three UI Image fill bars toward the stat values of the car currently shown.
 * Button_Which_Show_Car_OneByOne.CounterForCar picks the targets: values 0 to 3 select Car1Range
 * to Car4Range. Each frame, every bar that is off target moves by 1/time per second of frame time
 * and is clamped so it lands exactly on the target. The shared Up and Down flags let bars move in
 * only one direction per frame. The first bar to move, checked in Bar1, Bar2, Bar3 order, sets
 * that direction, and bars needing the other direction wait for a later frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarInfo : MonoBehaviour 
{
	/// <summary>
	/// Bar1, Bar2 and Bar3 take the values at index 0, 1 and 2 of the active range array.
	/// </summary>
	public Image Bar1, Bar2, Bar3;
	/// <summary>
	/// Seconds a bar needs to cross the whole 0 to 1 fill range. The per-frame step is
	/// Time.deltaTime / time.
	/// </summary>
	public float time;
	/// <summary>
	/// Static, so every CarInfo instance and any other class read and write the same two flags.
	/// </summary>
	public static bool Up = false,Down;
	/// <summary>
	/// Each range array needs at least three entries, one target fill per bar. A shorter array
	/// throws when that car is shown.
	/// </summary>
	public float[] Car1Range;
	public float[] Car2Range;
	public float[] Car3Range;
	public float[] Car4Range;

	

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		// The direction flags hold for one frame, so a bar that must move the other way follows
		// once the others have reached their values.
		Up = false;
		Down = false;

		// A CounterForCar outside 0 to 3 matches no block and leaves the bars where they are.
		if (Button_Which_Show_Car_OneByOne.CounterForCar == 0) 
		{
			// Exact float comparison works here because the clamps below assign the target itself
			// once a step would pass it.
			if (Bar1.fillAmount != Car1Range [0]) 
			{
				// !Up blocks a downward move once an earlier bar has already moved up this frame.
				if (Bar1.fillAmount > Car1Range [0] && !Up) 
				{
					Down = true;
					// Example: time 0.5 and a 0.02 s frame give a step of 0.04, so a bar at 0.9
					// with target 0.4 needs about 13 frames.
					Bar1.fillAmount -= (1 / time) * Time.deltaTime;
					// Overshoot clamp: from 0.42 a 0.04 step gives 0.38, which is set back to the
					// 0.4 target.
					if (Bar1.fillAmount < Car1Range [0]) 
					{
						Bar1.fillAmount = Car1Range [0];
					}
				}
				// After a downward step this test is false, because the bar is still above or
				// exactly at its target. A bar therefore moves at most once per frame.
				if (Bar1.fillAmount < Car1Range [0] && !Down) 
				{
					Up = true;
					Bar1.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar1.fillAmount > Car1Range [0]) 
					{
						Bar1.fillAmount = Car1Range [0];
					}
				}
			}
			// Bar2 can only move in the direction Bar1 already claimed this frame, if Bar1 moved.
			if (Bar2.fillAmount != Car1Range [1]) 
			{
				if (Bar2.fillAmount > Car1Range [1] && !Up) 
				{
					Down = true;
					Bar2.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar2.fillAmount < Car1Range [1]) 
					{
						Bar2.fillAmount = Car1Range [1];
					}
				}
				if (Bar2.fillAmount < Car1Range [1] && !Down) 
				{
					Up = true;
					Bar2.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar2.fillAmount > Car1Range [1]) 
					{
						Bar2.fillAmount = Car1Range [1];
					}
				}
			}
			if (Bar3.fillAmount != Car1Range [2]) 
			{
				if (Bar3.fillAmount > Car1Range [2] && !Up) 
				{
					Down = true;
					Bar3.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar3.fillAmount < Car1Range [2]) 
					{
						Bar3.fillAmount = Car1Range [2];
					}
				}
				if (Bar3.fillAmount < Car1Range [2] && !Down) 
				{
					Up = true;
					Bar3.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar3.fillAmount > Car1Range [2]) 
					{
						Bar3.fillAmount = Car1Range [2];
					}
				}
			}
		}




		// Same stepping against Car2Range when CounterForCar is 1.
		if (Button_Which_Show_Car_OneByOne.CounterForCar == 1) 
		{
			if (Bar1.fillAmount != Car2Range[0]) 
			{
				if (Bar1.fillAmount > Car2Range[0] && !Up) 
				{
					Down = true;
					Bar1.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar1.fillAmount < Car2Range[0]) 
					{
						Bar1.fillAmount = Car2Range[0];
					}
				}
				if (Bar1.fillAmount < Car2Range[0] && !Down) 
				{
					Up = true;
					Bar1.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar1.fillAmount > Car2Range[0]) 
					{
						Bar1.fillAmount = Car2Range[0];
					}
				}
			}
			if (Bar2.fillAmount != Car2Range[1]) 
			{
				if (Bar2.fillAmount > Car2Range[1] && !Up) 
				{
					Down = true;
					Bar2.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar2.fillAmount < Car2Range[1]) 
					{
						Bar2.fillAmount = Car2Range[1];
					}
				}
				if (Bar2.fillAmount < Car2Range[1] && !Down) 
				{
					Up = true;
					Bar2.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar2.fillAmount > Car2Range[1]) 
					{
						Bar2.fillAmount = Car2Range[1];
					}
				}
			}
			if (Bar3.fillAmount != Car2Range[2]) 
			{
				if (Bar3.fillAmount > Car2Range[2] && !Up) 
				{
					Down = true;
					Bar3.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar3.fillAmount < Car2Range[2]) 
					{
						Bar3.fillAmount = Car2Range[2];
					}
				}
				if (Bar3.fillAmount < Car2Range[2] && !Down) 
				{
					Up = true;
					Bar3.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar3.fillAmount > Car2Range[2]) 
					{
						Bar3.fillAmount = Car2Range[2];
					}
				}
			}
		}



		// Same stepping against Car3Range when CounterForCar is 2.
		if (Button_Which_Show_Car_OneByOne.CounterForCar == 2) 
		{
			if (Bar1.fillAmount != Car3Range[0]) 
			{
				if (Bar1.fillAmount > Car3Range[0] && !Up) 
				{
					Down = true;
					Bar1.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar1.fillAmount < Car3Range[0]) 
					{
						Bar1.fillAmount = Car3Range[0];
					}
				}
				if (Bar1.fillAmount < Car3Range[0] && !Down) 
				{
					Up = true;
					Bar1.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar1.fillAmount > Car3Range[0]) 
					{
						Bar1.fillAmount = Car3Range[0];
					}
				}
			}
			if (Bar2.fillAmount != Car3Range[1]) 
			{
				if (Bar2.fillAmount > Car3Range[1] && !Up) 
				{
					Down = true;
					Bar2.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar2.fillAmount < Car3Range[1]) 
					{
						Bar2.fillAmount = Car3Range[1];
					}
				}
				if (Bar2.fillAmount < Car3Range[1] && !Down) 
				{
					Up = true;
					Bar2.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar2.fillAmount > Car3Range[1]) 
					{
						Bar2.fillAmount = Car3Range[1];
					}
				}
			}
			if (Bar3.fillAmount != Car3Range[2]) 
			{
				if (Bar3.fillAmount > Car3Range[2] && !Up) 
				{
					Down = true;
					Bar3.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar3.fillAmount < Car3Range[2]) 
					{
						Bar3.fillAmount = Car3Range[2];
					}
				}
				if (Bar3.fillAmount < Car3Range[2] && !Down) 
				{
					Up = true;
					Bar3.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar3.fillAmount > Car3Range[2]) 
					{
						Bar3.fillAmount = Car3Range[2];
					}
				}
			}
		}



		// Same stepping against Car4Range when CounterForCar is 3.
		if (Button_Which_Show_Car_OneByOne.CounterForCar == 3) 
		{
			if (Bar1.fillAmount != Car4Range[0]) 
			{
				if (Bar1.fillAmount > Car4Range[0] && !Up) 
				{
					Down = true;
					Bar1.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar1.fillAmount < Car4Range[0]) 
					{
						Bar1.fillAmount = Car4Range[0];
					}
				}
				if (Bar1.fillAmount < Car4Range[0] && !Down) 
				{
					Up = true;
					Bar1.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar1.fillAmount > Car4Range[0]) 
					{
						Bar1.fillAmount = Car4Range[0];
					}
				}
			}
			if (Bar2.fillAmount != Car4Range[1]) 
			{
				if (Bar2.fillAmount > Car4Range[1] && !Up) 
				{
					Down = true;
					Bar2.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar2.fillAmount < Car4Range[1]) 
					{
						Bar2.fillAmount = Car4Range[1];
					}
				}
				if (Bar2.fillAmount < Car4Range[1] && !Down) 
				{
					Up = true;
					Bar2.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar2.fillAmount > Car4Range[1]) 
					{
						Bar2.fillAmount = Car4Range[1];
					}
				}
			}
			if (Bar3.fillAmount != Car4Range[2]) 
			{
				if (Bar3.fillAmount > Car4Range[2] && !Up) 
				{
					Down = true;
					Bar3.fillAmount -= (1 / time) * Time.deltaTime;
					if (Bar3.fillAmount < Car4Range[2]) 
					{
						Bar3.fillAmount = Car4Range[2];
					}
				}
				if (Bar3.fillAmount < Car4Range[2] && !Down) 
				{
					Up = true;
					Bar3.fillAmount += (1 / time) * Time.deltaTime;
					if (Bar3.fillAmount > Car4Range[2]) 
					{
						Bar3.fillAmount = Car4Range[2];
					}
				}
			}
		}
	}
}
