/*
 * Plays the attached audio source when a SoundPlay message arrives.
 */
using UnityEngine;

public class StickSound : MonoBehaviour {
	void SoundPlay(){
		audio.Play();
	}
}
