using UnityEngine;

public class magnoIntro : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Each entry by an object tagged Player3 adds one to the shared count. Re-entering counts
    /// again.
    /// </summary>
    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.tag == "Player3")
        {
            MagnoTuteWin.MagnoIntroShowed++;
            
        }
    }
}
