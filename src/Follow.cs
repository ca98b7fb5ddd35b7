/*
 * Each frame, eases this object toward a point at Height above Target and Distance behind it on Z,
 * leaving its rotation untouched. With Speed 2 at 60 fps, it closes about a thirtieth of the gap
 * per frame.
 */
using UnityEngine;

public class Follow : MonoBehaviour
{
	public GameObject Target;

	private Vector3 Pos;

	public float Distance = 5f;

	public float Height = 8f;

	public float Speed = 2f;

	private void Update()
	{
		this.Pos = new Vector3(this.Target.transform.position.x, this.Height, this.Target.transform.position.z - this.Distance);
		base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, this.Pos, this.Speed * Time.deltaTime);
	}
}
