/*
 * Reloads the Play scene when any collider carrying one of the eight stick face tags enters this
 * trigger, restarting the throw.
 */
using UnityEngine;

public class DeathZone : MonoBehaviour
{
	private void OnTriggerEnter(Collider other)
	{
		if (other.collider.tag == "yut1Up" || other.collider.tag == "yut1Dn" || other.collider.tag == "yut2Up" || other.collider.tag == "yut2Dn" || other.collider.tag == "yut3Up" || other.collider.tag == "yut3Dn" || other.collider.tag == "yut4Up" || other.collider.tag == "yut4Dn")
		{
			Application.LoadLevel("Play");
		}
	}
}
