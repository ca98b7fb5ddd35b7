/*
 * Opens a fixed web page in the browser when this object is clicked.
 */
using UnityEngine;

public class EnterInternet : MonoBehaviour
{
	public void OnMouseDown()
	{
		Application.OpenURL("http://www.bravifen.example");
	}
}
