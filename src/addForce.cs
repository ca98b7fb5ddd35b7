/*
 * Each Space press pushes the rigidbody up with random force; GM.accRandom scales only the X part.
 */
using UnityEngine;

public class addForce : MonoBehaviour {
	public GManager GM;
	
	private float speedX = 50.0f;
	private float speedY = 1000.0f;
	private float speedZ = 50.0f;
	private float hereAcc = 1.0f;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Space)) {
			hereAcc = GM.accRandom;
			// Integer Range excludes its max, so x is 0.5 or 0.625, y 1.1–1.4, z 0.2–1.8.
			float x = UnityEngine.Random.Range(4,6)/8.0f;
			float y = (1 + UnityEngine.Random.Range(1,5)/10.0f);
			float z = UnityEngine.Random.Range(1,10)/5.0f;
			rigidbody.AddForce(new Vector3(x*speedX*hereAcc,y*speedY,z*speedZ));
		}
	}
}
