using UnityEngine;

/// <summary>
/// Turns Speed degrees per frame about z, so 1 at 60 fps gives 60 degrees per second.
/// </summary>
public class RotateSelf : MonoBehaviour
{

    // Rotation speed, for us to control it
    public float Speed = 1f;

    // Update is called once per frame
    void Update()
    {
        // Rotate around the z axis by Speed degrees every frame
        transform.Rotate(new Vector3(0, 0, Speed));
    }
}
