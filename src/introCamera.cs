/*
 * Runs a two-stage camera move from the pose cached in Start: first toward yaw minus 30 and 10
 * units along Z, then, once yaw falls below 248, toward yaw minus 60 and an offset of 5 on X and
 * 20 on Z.
 */
using UnityEngine;

public class introCamera : MonoBehaviour {
	
	private bool turnLt;

	public Vector3 Original; 
	public Vector3 RotateOrz;
     
	public float OrX;
	public float OrY;
	public float OrZ;
	public float RotX;
	public float RotY;
	public float RotZ;
	public float realAngle;
     
	// Use this for initialization
	void Start () {
		Original = transform.position;
		OrX = Original.x;
		OrY = Original.y;
		OrZ = Original.z;
		RotateOrz = transform.eulerAngles;
		RotX = RotateOrz.x;
		RotY = RotateOrz.y;
		RotZ = RotateOrz.z;
		turnLt = true;
	}
	
	// Update is called once per frame
	void Update () {
		realAngle = camera.transform.eulerAngles.y;
		// turnLt never returns to true, so the switch is one-way; a start yaw of 270 aims at 240
		// and switches past 248.
		if (realAngle < 248.0f) {
			turnLt = false;
		}
		if (turnLt) {
			// Blending by Time.deltaTime closes that fraction of the remaining gap each frame, so
			// motion slows and never quite arrives.
			gameObject.transform.rotation = Quaternion.Slerp(camera.transform.rotation, Quaternion.Euler(RotX, RotY - 30.0f, RotZ), Time.deltaTime);
			Vector3 pos = new Vector3(OrX, OrY, OrZ + 10.0f);
			camera.transform.position = Vector3.Lerp(camera.transform.position, pos, Time.deltaTime);
		}else{
			gameObject.transform.rotation = Quaternion.Slerp(camera.transform.rotation, Quaternion.Euler(RotX, RotY - 60.0f, RotZ), Time.deltaTime);
			Vector3 pos = new Vector3(OrX + 5.0f, OrY, OrZ + 20.0f);
			camera.transform.position = Vector3.Lerp(camera.transform.position, pos, Time.deltaTime);
		}
	}
}
