using UnityEngine;
public class StopCircleRotation : MonoBehaviour
{
    public int HittedCount;
    public int targetCount;
    // Use this for initialization
    void Start()
    {
       
    }
	
    // Update is called once per frame
    void Update()
    {
        // Exact match only, so a count that skips past targetCount leaves rotation running.
        if (HittedCount == targetCount)
        {
            // Needs a RoundRotation on this same object.
            GetComponent<RoundRotation>().enabled = false;
        }
        
    }
}
