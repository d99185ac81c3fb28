using System;
using Boo.Lang.Runtime;
using UnityEngine;

#pragma warning disable 109


[Serializable]
public class PauseMenu : MonoBehaviour
{
	public string mainMenuSceneName;

	public Font pauseMenuFont;

	private bool pauseEnabled;

	private bool pauseMenu;

	private bool pauseInstructions;

	private string instructions;

	private bool showGraphicsDropDown;

    public PauseMenu()
    {
        this.pauseMenu = true;
        this.instructions = RuntimeServices.op_Addition("Instructions:\nPress A and D buttons to move.\nPress SpaceBar to jump.\nPress F button to use powers.\nPress Enter to interact with objects.\n", "Press 1, 2, 3 or 4 to select your character.");
    }

	public virtual void Start()
	{
		this.pauseEnabled = false;
		this.pauseMenu = true;
		// Resets pause state on load, since timeScale and volume are global and may still be zero
		// from a previous scene.
		Time.timeScale = (float)1;
		AudioListener.volume = (float)1;
		Screen.showCursor = false;
	}

	public virtual void Update()
	{
		// Escape toggles pause; pausing zeroes both timeScale and listener volume, and resuming
		// must restore both to one.
		bool flag = true;
		if (Input.GetKeyDown("escape"))
		{
			if (this.pauseEnabled == flag)
			{
				this.pauseEnabled = false;
				Time.timeScale = (float)1;
				AudioListener.volume = (float)1;
				Screen.showCursor = false;
			}
			else if (!this.pauseEnabled)
			{
				this.pauseEnabled = true;
				AudioListener.volume = (float)0;
				Time.timeScale = (float)0;
				Screen.showCursor = true;
			}
		}
	}

	public virtual void OnGUI()
	{
		bool flag = true;
		((GUISkin)GUI.skin).box.font = this.pauseMenuFont;
		((GUISkin)GUI.skin).button.font = this.pauseMenuFont;
		// Menu and instructions are mutually exclusive views; the buttons swap pauseMenu and
		// pauseInstructions together.
		if (this.pauseEnabled == flag && this.pauseMenu == flag)
		{
			// Box is 250 wide but offset only 100 left of center, so it sits right of center;
			// buttons share this x.
			GUI.Box(new Rect((float)(Screen.width / 2 - 100), (float)(Screen.height / 2 - 100), (float)250, (float)250), "Pause Menu");
			if (GUI.Button(new Rect((float)(Screen.width / 2 - 100), (float)(Screen.height / 2 - 50), (float)250, (float)50), "Main Menu"))
			{
				// Loads scene index 0 without restoring timeScale or volume, so the next scene's
				// Start must reset them.
				Application.LoadLevel(0);
			}
			if (GUI.Button(new Rect((float)(Screen.width / 2 - 100), (float)(Screen.height / 2), (float)250, (float)50), "Instructions"))
			{
				this.pauseInstructions = true;
				this.pauseMenu = false;
			}
			if (GUI.Button(new Rect((float)(Screen.width / 2 - 100), (float)(Screen.height / 2 + 50), (float)250, (float)50), "Resume"))
			{
				// Mirrors the Escape resume branch; both must stay in step.
				this.pauseEnabled = false;
				Time.timeScale = (float)1;
				AudioListener.volume = (float)1;
				Screen.showCursor = false;
			}
			if (GUI.Button(new Rect((float)(Screen.width / 2 - 100), (float)(Screen.height / 2 + 100), (float)250, (float)50), "Quit Game"))
			{
				Application.Quit();
			}
		}
		if (this.pauseEnabled == flag && this.pauseInstructions == flag)
		{
			GUI.Box(new Rect((float)0, (float)0, (float)Screen.width, (float)Screen.height), "Instructions");
			GUI.Label(new Rect((float)(Screen.width / 2 - 140), (float)(Screen.height / 2 - 200), (float)300, (float)200), this.instructions);
			if (GUI.Button(new Rect((float)(Screen.width / 2 - 150), (float)(Screen.height / 5 * 3), (float)300, (float)100), "<< BACK"))
			{
				this.pauseInstructions = false;
				this.pauseMenu = true;
			}
		}
	}
}
