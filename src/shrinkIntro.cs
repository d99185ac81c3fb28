using UnityEngine;

public class shrinkIntro : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Counts every entry of an object tagged Player4, including repeat entries.
    /// </summary>
    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.tag == "Player4")
        {
            ShrinkTuteWin.ShrinkIntroShowed++;
        }

    }
}
