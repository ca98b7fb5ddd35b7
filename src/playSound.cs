using UnityEngine;

public class playSound : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Plays once when the object starts; this needs an AudioSource on the same object.
		audio.Play();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
