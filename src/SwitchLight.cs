/*
 * Cycles a vehicle's lights through off, on and high each time the "SwitchLight" button is
 * pressed, swapping the GUITexture icon to match. Each press also starts a fade that Update
 * advances every frame until the new level is reached. The fade changes the intensity of the back,
 * front and four numbered lights, and sets the front flare and range for the on and high states.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]

public class SwitchLight : MonoBehaviour
{
	
    private GUITexture guiTexture;
    public Texture lightOff;
    public Texture lightOn;
    public Texture lightHighOn;
	
    public Light BLlight;
    public Light BRlight;
	
    public Light FLlight;
    public Light FRlight;
	
    public Light light1;
    public Light light2;
    public Light light3;
    public Light light4;
	
    public Flare sun;
    public Flare bigSun;

    private float startValue;
    private float intensityValue;
	private bool isReady = true;

	[HideInInspector]
	public static int lightStatus = 0;
	
    void Start()
    {
        guiTexture = GetComponent<GUITexture>();
    }

    void Update()
    {
        if (CrossPlatformInput.GetButtonDown("SwitchLight"))
        {
			// Pressing during a fade keeps the current intensityValue, except entering state 2,
			// which restarts the fade from 0.
			switch(lightStatus)
			{
				case 0:
					guiTexture.texture = lightOn;
					lightStatus = 1;
					break;
				case 1:
				    guiTexture.texture = lightHighOn;
					intensityValue = 0.0f;
					lightStatus = 2;
					break;
				case 2:
					guiTexture.texture = lightOff;
					lightStatus = 0;
					break;
			}
			
			isReady = false;

        }

		// startValue keeps its default of 0, so Time.deltaTime/0.2 crosses the full 0 to 1 range
		// in about 0.2 seconds; at 60 fps that is about 0.083 per frame.
		if(!isReady)
		{
			switch(lightStatus)
				{
					case 0:
						if(intensityValue > startValue)
						{
							intensityValue -= Time.deltaTime/0.2f;
							
							// Back lights run at double the fade value.
							BLlight.intensity = intensityValue * 2.0f;
							BRlight.intensity = intensityValue * 2.0f;
							
							FLlight.intensity = intensityValue;
							FRlight.intensity = intensityValue;
							
							light1.intensity = intensityValue;
							light2.intensity = intensityValue;
							light3.intensity = intensityValue;
							light4.intensity = intensityValue;
						}
						
						// The last step can go slightly below 0 before the fade stops.
						if(intensityValue <= 0.0f)
							isReady = true;
						break;
					case 1:
					    if(intensityValue < startValue + 1)
						{
							intensityValue += Time.deltaTime/0.2f;
							
							BLlight.intensity = intensityValue * 2.0f;
							BRlight.intensity = intensityValue * 2.0f;
							
							FLlight.intensity = intensityValue;
							FRlight.intensity = intensityValue;
							
							FLlight.flare = sun;
							FRlight.flare = sun;
							
							FLlight.range = 100;
							FRlight.range = 100;
						}
						
						if(intensityValue >= 1.0f)
							isReady = true;
					    break;
					case 2:
						if(intensityValue < startValue + 1)
						{
							intensityValue += Time.deltaTime/0.2f;
							
							// In high mode the four numbered lights run at half the fade value.
							light1.intensity = intensityValue * 0.5f;
							light2.intensity = intensityValue * 0.5f;
							light3.intensity = intensityValue * 0.5f;
							light4.intensity = intensityValue * 0.5f;
							
							FLlight.intensity = intensityValue;
							FRlight.intensity = intensityValue;
							
							FLlight.flare = bigSun;
							FRlight.flare = bigSun;
							
							FLlight.range = 200;
							FRlight.range = 200;
						}
						
						if(intensityValue >= 1.0f)
							isReady = true;
						break;
				}
			
			Debug.Log("switchLight is called, intensityValue = " + intensityValue);
		}
	}
}
