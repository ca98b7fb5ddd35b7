/*
 * Plays the attached audio source when a SoundPlay message arrives.
 */
using UnityEngine;

public class whipSounds : MonoBehaviour {
	void SoundPlay(){
		audio.Play();
	}
}
