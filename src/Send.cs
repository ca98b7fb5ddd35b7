/*
 * Clicking this object calls the method named MethodName on Target.
 */
using UnityEngine;

public class Send : MonoBehaviour {
	public GameObject Target ;
	public string MethodName ;
	public GManager GM ;
	public void OnMouseDown () {
		Target.SendMessage (MethodName);
	}
}
