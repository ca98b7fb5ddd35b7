/*
 * Opens a fixed video playlist link when this object is clicked.
 */
using UnityEngine;

public class EnterManual : MonoBehaviour
{
	public void OnMouseDown()
	{
		Application.OpenURL("http://youtu.be/VIDEO_ID?list=PLAYLIST_ID");
	}
}
