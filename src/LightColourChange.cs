using UnityEngine;

/// <summary>
/// Shared light script: each block checks one level's controller, and a later block overwrites the
/// texture chosen by an earlier one if several IsCurrent values are nonzero.
/// </summary>
public class LightColourChange : MonoBehaviour { //lights on off script all characters and levels

	public  Texture offColour;
	public Texture onColour;

	void Start () {
	}
	
	void Update () {

		////////////////////////////////////////Level1 tutorial control

		if(Win.IsCurrent !=0)
		{
			//IF triggered colour is on
			if (Pressure_button.IsOn == true)
			{
				// Sets the texture on renderer.material, which gives this object its own material
				// instance.
				renderer.material.SetTexture("_MainTex", onColour);	
			}
				
			//IF not triggered colour is off
			if (Pressure_button.IsOn == false)
			{
				renderer.material.SetTexture("_MainTex", offColour);	
			}
		}		

		////////////////////////////////////////Level2 tutorial control

		if(Hover_tute_win.IsCurrent !=0)
		{
			//IF triggered colour is on
			if (Pressure_button_Hover.IsOn == true)
			{
				renderer.material.SetTexture("_MainTex", onColour);	
			}
				
			//IF not triggered colour is off
			if (Pressure_button_Hover.IsOn == false)
			{
				renderer.material.SetTexture("_MainTex", offColour);	
			}
		}	
		
		
		////////////////////////////////////////Level3 tutorial control
		if(MagnoTuteWin.IsCurrent !=0)
		{
			//IF triggered colour is on
			if (PressureButtonMagno.IsOn == true)
			{
				renderer.material.SetTexture("_MainTex", onColour);	
			}
				
			//IF not triggered colour is off
			if (PressureButtonMagno.IsOn == false)
			{
				renderer.material.SetTexture("_MainTex", offColour);	
			}
		}	
		// This level uses Player4.goUp rather than a pressure button as the light's state.
		if(ShrinkTuteWin.IsCurrent !=0)
		{
			//IF triggered colour is on
			if (Player4.goUp == true)
			{
				renderer.material.SetTexture("_MainTex", onColour);	
			}
				
			//IF not triggered colour is off
			if (Player4.goUp == false)
			{
				renderer.material.SetTexture("_MainTex", offColour);	
			}
		}				
	}
}
