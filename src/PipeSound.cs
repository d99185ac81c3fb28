using UnityEngine;

public class PipeSound : MonoBehaviour {  //pipe sounds.

	 public AudioClip pipeSound;
    /// <summary>
    /// Static fields, so every PipeSound in the scene shares them and only one instance plays the
    /// sound; other code sets movingPipe.
    /// </summary>
    public static bool  movingPipe; //if pipe is moving.
    public static int pipeCount; //how often the pipe sound was played.
	// Use this for initialization
	void Start () 
    {
        movingPipe = false; //pipe is not moving.
        pipeCount  = 0; //sound not played yet.
	}
	
	// Update is called once per frame
	void Update () 
    {
        // pipeCount stays at 1 after the first play, so the sound is heard only once until Start
        // resets it.
        if (movingPipe == true && pipeCount == 0) //if pipe is moving and the sound was not played yet then
        {
            pipeCount++; //count the playback.
            audio.PlayOneShot(pipeSound); //pipe sounds play.
        }
	}
}
