/*
 * Clicking this object loads the scene whose name is in SceneName.
 */
using UnityEngine;

public class SceneMove : MonoBehaviour {
	public string SceneName ;
	
	public void OnMouseDown () {
		Application.LoadLevel(SceneName);
	}
}
