using UnityEngine;

public class turnAround : MonoBehaviour {
	public GameObject obj1;
	public GameObject obj2;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 2 degrees a frame, so the speed depends on frame rate.
		obj1.transform.RotateAround(obj2.transform.position, obj2.transform.up, -2.0f);
	}
}
