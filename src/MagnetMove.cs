using UnityEngine;

/// <summary>
/// Animation state for character 3: ground moves when grounded, magnet poses in the air depending
/// on Magnet_trial flags.
/// </summary>
public class MagnetMove :MonoBehaviour { //various animations frome idle stationary and while mobile ground and air

	public bool IsActive;
	
	void Start () {

		IsActive = false;
		animation.Play("idle");
	}
	
	void Update () {
		
		// Character 3 is selected when any of these controllers reports 3.
		if (Win.IsCurrent == 3 || MagnoTuteWin.IsCurrent == 3 || ShrinkTuteWin.IsCurrent == 3)   //check current life state animation set
		{ 
			IsActive = true;
		}
		else
		{
			IsActive = false;
			animation.Play("idle");
		}
		
		if (IsActive)   	
		{
			if (Player3.grounded  == true)
			{
				// Crossfading to "stop" every grounded frame, then to "move" when a key is held,
				// makes "move" the fade target in the same frame while a key is down.
				animation.CrossFade("stop");
				if(Input.GetKey (KeyCode.A) || Input.GetKey (KeyCode.D) || Input.GetKey (KeyCode.LeftArrow) || Input.GetKey (KeyCode.RightArrow))
				{
					animation.CrossFade("move"); //ground movement
				}
				
				if(Input.GetKeyUp (KeyCode.A) || Input.GetKeyUp (KeyCode.D) || Input.GetKeyUp (KeyCode.LeftArrow) || Input.GetKeyUp (KeyCode.RightArrow)) 
                {
					animation.Play("stop"); // no movemnt stationary
				}

				// Jump is tested last, so a Space press overrides the ground animation for that
				// frame.
				if(Input.GetKeyDown(KeyCode.Space))
				{
					animation.Play("jump"); //jump set
				}
				
			}


			else {
				//IF magnet is active 
				if(Magnet_trial.IsActive == true && Magnet_trial.Connected == true)
				{
					if(Input.GetKey (KeyCode.A) || Input.GetKey (KeyCode.D)|| Input.GetKey (KeyCode.LeftArrow) || Input.GetKey (KeyCode.RightArrow))
					{
						animation.Play("magneted");	// air movement while magnet connected
					}
					
					else if(Input.GetKeyUp (KeyCode.A) || Input.GetKeyUp (KeyCode.D)|| Input.GetKeyUp (KeyCode.LeftArrow) || Input.GetKeyUp (KeyCode.RightArrow))
					{
						animation.Play("stopMagneted");  // no jump while magnet connected
					}
				}

				else if(Magnet_trial.IsActive == true && Magnet_trial.Connected == false) //magnet on with no connection
				{
                    animation.Play("stopMagneted"); //no jump while magnet connected
				}

                else //air movement while magnet off
				{
					animation.Play("jump"); //air movement
				}

			}
		}
		

	}
}
