using UnityEngine;

/// <summary>
/// Moves this object to (-9.5, 6.5) when Enter is pressed, keeping its current z.
/// </summary>
public class Door : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown fires only on the frame the key goes down, so holding Enter does not repeat
        // the move.
        if (Input.GetKeyDown("return"))
        {
            gameObject.transform.position = new Vector3(-9.5f, 6.5f, transform.position.z);
        }
    }
}
