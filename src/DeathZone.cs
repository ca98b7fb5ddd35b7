using UnityEngine;

public class DeathZone : MonoBehaviour
{
	/// <summary>
	/// Any of the eight yut end tags reloads the Play scene, restarting the throw.
	/// </summary>
	private void OnTriggerEnter(Collider ohter)
	{
		if (ohter.collider.tag == "yut1Up" || ohter.collider.tag == "yut1Dn" || ohter.collider.tag == "yut2Up" || ohter.collider.tag == "yut2Dn" || ohter.collider.tag == "yut3Up" || ohter.collider.tag == "yut3Dn" || ohter.collider.tag == "yut4Up" || ohter.collider.tag == "yut4Dn")
		{
			Application.LoadLevel("Play");
		}
	}
}
