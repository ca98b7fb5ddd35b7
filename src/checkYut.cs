/*
 * On each collision, sends SoundPlay to AnotherSpeaker when the other collider's tag is yut1Up,
 * yut2Up, yut3Up or yut4Up; the Dn tag branches do nothing, and the four bool fields are not read
 * here.
 */
using UnityEngine;

public class checkYut : MonoBehaviour {
	public GameObject AnotherSpeaker;
	public bool Yut1_Up = true;
	public bool Yut2_Up = true;
	public bool Yut3_Up = true;
	public bool Yut4_Up = true;
	
	void OnCollisionEnter (Collision col) {
		
		// A collider has one tag, so at most one message is sent per contact.
		if(col.collider.tag == "yut1Dn" ) {
		}
		if(col.collider.tag == "yut1Up" ) {
			AnotherSpeaker.SendMessage ("SoundPlay");
		}
		
		if(col.collider.tag == "yu21Dn" ) {
		}
		if(col.collider.tag == "yut2Up" ) {
			AnotherSpeaker.SendMessage ("SoundPlay");
		}
		
		if(col.collider.tag == "yut3Dn" ) {
		}
		if(col.collider.tag == "yut3Up" ) {
			AnotherSpeaker.SendMessage ("SoundPlay");
		}
		
		if(col.collider.tag == "yut4Dn" ) {
		}
		if(col.collider.tag == "yut4Up" ) {
			AnotherSpeaker.SendMessage ("SoundPlay");
		}
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
