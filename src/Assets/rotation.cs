using UnityEngine;

public class rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// This turns about local Z at 100 degrees per second of scaled time, whatever the frame
		// rate.
		transform.Rotate (0, 0, 100*Time.deltaTime);
		
	}
}
