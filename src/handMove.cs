using UnityEngine;

public class handMove : MonoBehaviour {
	public float rotation = -60.0f;
	private Vector3 startPosition;
	
	
	// Use this for initialization
	void Start () {
		startPosition = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		handDone();
	
	}
	
	public void handDone() {
		// Each frame eases a fraction Time.deltaTime of the way toward the target rotation, so
		// motion slows as it nears.
		gameObject.transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(289.0f + rotation, 90.0f, -1.52f), Time.deltaTime);
		// The target is offset from the start position, so the hand eases up and sideways and settles.
		Vector3 pos = new Vector3(startPosition.x + 5.0f, startPosition.y + 10.0f, startPosition.z);
		gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, pos, Time.deltaTime);
	}
}
