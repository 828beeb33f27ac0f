using UnityEngine;

public class camBatery : MonoBehaviour
{
	public float maxBatteryLife = 120;
	public float flickerStart = 5;
	public float flickerSpeed = 0.1f;
	public float curBatteryLife;
	public GameObject cam;
	public Texture2D batteryTexture;
	public Texture2D batteryBarTexture;

	// Set the current battery life to the max value

	void Start ()
	{
		curBatteryLife = maxBatteryLife;
	}
	
	// Decrease curBatteryLife as time goes on and flicker code.

	void Update ()
	{
		if(curBatteryLife > 0)
		{
			// Life above max is clamped back to max instead of being drained.
			if(curBatteryLife <= maxBatteryLife)
			{
				curBatteryLife -= Time.deltaTime;
				// Make flashlight flicker when it is near dieing
				if(curBatteryLife <= flickerStart)
				{
					float flick = Random.value; // set flick value to between 0.0 and 1.0
					// With flickerSpeed 0.1, about nine frames in ten send Recibir and one sends
					// Recibir1, which makes the light flicker.
					if(flick > flickerSpeed)
					{
						cam.SendMessage("Recibir");
					}
					else
					{
						cam.SendMessage("Recibir1");
					}
				}
				else
				{
					cam.SendMessage("Recibir1");
				}
			}
			else
			{
				curBatteryLife = maxBatteryLife; // should be unnecessary but just in case
			} 
		}
		else
		{
			curBatteryLife = 0;
			cam.SendMessage("Recibir");
		}
	}
	
	// Set the battery texture size and placement and than draw it.
	// Set the battery bar size and placement and than draw it.
	// Make the battery bar shrink as the battery life goes down and make color red near end.

	void OnGUI ()
	{
		GUI.DrawTexture(new Rect(Screen.width - 60,10,50,50),batteryTexture);
	
		// This scales life to the 36-px bar: 60 s left of 120 gives 18 px.
		float batLength = curBatteryLife * (36 / maxBatteryLife);
		// change the color of the battery bar to red when it is about to die
		if(curBatteryLife > (maxBatteryLife / 5))
		{
			GUI.color = Color.white;
		}
		else
		{
			GUI.color = Color.red;
		}
		// The group width clips the full 36-px texture, so the bar shrinks from the right.
		GUI.BeginGroup(new Rect(Screen.width - 55,28,batLength,12.7f));
		GUI.DrawTexture(new Rect(0,0,36,12.7f),batteryBarTexture);
		GUI.EndGroup();
	}

	void Sumar ()
	{
		curBatteryLife = maxBatteryLife;
	}
}
