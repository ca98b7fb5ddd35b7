/*
 * Moves the camera through a throw in three phases, chosen from the GS value that GManager holds.
 * While Prepare is set, it eases toward a fixed tilt. While Action is set, it follows the four
 * sticks from high above. Once Sequeal is set, it follows them lower, with a different pitch.
 * Update polls GS each frame and latches these flags. It also copies each stick's X and Z into
 * fields, which CameraMove or the Sequeal block turn into a bounding box to aim at. GM and the
 * four stick objects must be assigned before the first frame.
 */
using System;
using UnityEngine;

public class CameraAct : MonoBehaviour
{
	public GManager GM;

	public GameObject yut1;

	public GameObject yut2;

	public GameObject yut3;

	public GameObject yut4;

	public GameObject Axis;

	/// <summary>
	/// Copy of GM.GS taken at the top of each Update and read only within that frame.
	/// </summary>
	private GameState CM;

	/// <summary>
	/// Set on High and cleared on End. While true, Update refreshes the stick positions and calls
	/// CameraMove.
	/// </summary>
	public bool Action;

	public bool Prepare;

	/// <summary>
	/// Set on End and only reset by Start, so the low follow keeps running until the scene reloads.
	/// </summary>
	public bool Sequeal;

	/// <summary>
	/// Last sampled X and Z of each stick, refreshed only while Action or Sequeal is set.
	/// CameraMove reads nothing else, so these must be written before it runs.
	/// </summary>
	private float yut1X;

	private float yut1Z;

	private float yut2X;

	private float yut2Z;

	private float yut3X;

	private float yut3Z;

	private float yut4X;

	private float yut4Z;

	/// <summary>
	/// Pitch that CameraMove uses during the high follow. CameraRotation2 is the inspector-editable
	/// pitch for the End follow.
	/// </summary>
	private float CameraRotation = 120f;

	public float CameraRotation2 = 90f;

	/// <summary>
	/// Width and depth of the sticks' spread on X and Z, rewritten each frame by whichever follow
	/// is active.
	/// </summary>
	public float distanceX;

	public float distanceZ;

	private void Start()
	{
		// All three phases start off, so the camera holds its scene pose until GS first reaches
		// Play.
		this.Action = false;
		this.Prepare = false;
		this.Sequeal = false;
	}

	private void Update()
	{
		this.CM = this.GM.GS;
		// Each state hands the camera on to its own block: High ends the Play turn, and End ends
		// the follow.
		if (this.CM == GameState.Play)
		{
			// Reasserted on every Play frame and left set until High clears it.
			this.Prepare = true;
		}
		if (this.CM == GameState.High)
		{
			this.Action = true;
			this.Prepare = false;
		}
		if (this.CM == GameState.End)
		{
			this.Sequeal = true;
			this.Action = false;
		}
		if (this.Prepare)
		{
			this.CameraRotate();
		}
		if (this.Action)
		{
			// Positions are sampled here first because CameraMove reads only these fields.
			this.yut1X = this.yut1.transform.position.x;
			this.yut1Z = this.yut1.transform.position.z;
			this.yut2X = this.yut2.transform.position.x;
			this.yut2Z = this.yut2.transform.position.z;
			this.yut3X = this.yut3.transform.position.x;
			this.yut3Z = this.yut3.transform.position.z;
			this.yut4X = this.yut4.transform.position.x;
			this.yut4Z = this.yut4.transform.position.z;
			this.CameraMove();
		}
		if (this.Sequeal)
		{
			this.yut1X = this.yut1.transform.position.x;
			this.yut1Z = this.yut1.transform.position.z;
			this.yut2X = this.yut2.transform.position.x;
			this.yut2Z = this.yut2.transform.position.z;
			this.yut3X = this.yut3.transform.position.x;
			this.yut3Z = this.yut3.transform.position.z;
			this.yut4X = this.yut4.transform.position.x;
			this.yut4Z = this.yut4.transform.position.z;
			float maxX;
			// Picks the X that is strictly greater than the other three, falling back to yut1X
			// when none is. The blocks below use the same scheme for minX, maxZ and minZ.
			if (this.yut1X > this.yut2X && this.yut1X > this.yut3X && this.yut1X > this.yut4X)
			{
				maxX = this.yut1X;
			}
			else if (this.yut2X > this.yut1X && this.yut2X > this.yut3X && this.yut2X > this.yut4X)
			{
				maxX = this.yut2X;
			}
			else if (this.yut3X > this.yut1X && this.yut3X > this.yut2X && this.yut3X > this.yut4X)
			{
				maxX = this.yut3X;
			}
			else if (this.yut4X > this.yut1X && this.yut4X > this.yut2X && this.yut4X > this.yut3X)
			{
				maxX = this.yut4X;
			}
			else
			{
				maxX = this.yut1X;
			}
			float minX;
			if (this.yut1X < this.yut2X && this.yut1X < this.yut3X && this.yut1X < this.yut4X)
			{
				minX = this.yut1X;
			}
			else if (this.yut2X < this.yut1X && this.yut2X < this.yut3X && this.yut2X < this.yut4X)
			{
				minX = this.yut2X;
			}
			else if (this.yut3X < this.yut1X && this.yut3X < this.yut2X && this.yut3X < this.yut4X)
			{
				minX = this.yut3X;
			}
			else if (this.yut4X < this.yut1X && this.yut4X < this.yut2X && this.yut4X < this.yut3X)
			{
				minX = this.yut4X;
			}
			else
			{
				minX = this.yut1X;
			}
			float maxZ;
			if (this.yut1Z > this.yut2Z && this.yut1Z > this.yut3Z && this.yut1Z > this.yut4Z)
			{
				maxZ = this.yut1Z;
			}
			else if (this.yut2Z > this.yut1Z && this.yut2Z > this.yut3Z && this.yut2Z > this.yut4Z)
			{
				maxZ = this.yut2Z;
			}
			else if (this.yut3Z > this.yut1Z && this.yut3Z > this.yut2Z && this.yut3Z > this.yut4Z)
			{
				maxZ = this.yut3Z;
			}
			else if (this.yut4Z > this.yut1Z && this.yut4Z > this.yut2Z && this.yut4Z > this.yut3Z)
			{
				maxZ = this.yut4Z;
			}
			else
			{
				maxZ = this.yut1Z;
			}
			float minZ;
			if (this.yut1Z < this.yut2Z && this.yut1Z < this.yut3Z && this.yut1Z < this.yut4Z)
			{
				minZ = this.yut1Z;
			}
			else if (this.yut2Z < this.yut1Z && this.yut2Z < this.yut3Z && this.yut2Z < this.yut4Z)
			{
				minZ = this.yut2Z;
			}
			else if (this.yut3Z < this.yut1Z && this.yut3Z < this.yut2Z && this.yut3Z < this.yut4Z)
			{
				minZ = this.yut3Z;
			}
			else if (this.yut4Z < this.yut1Z && this.yut4Z < this.yut2Z && this.yut4Z < this.yut3Z)
			{
				minZ = this.yut4Z;
			}
			else
			{
				minZ = this.yut1Z;
			}
			// Spread of the four sticks on each axis.
			this.distanceX = maxX - minX;
			this.distanceZ = maxZ - minZ;
			// Slerp and Lerp by Time.deltaTime close that fraction of the remaining gap each
			// frame, about a sixtieth at 60 fps, so the camera eases in rather than snapping.
			base.gameObject.transform.rotation = Quaternion.Slerp(base.gameObject.transform.rotation, Quaternion.Euler(this.CameraRotation2, 266.8f, 358.3f), Time.deltaTime);
			// minX + distanceX equals maxX, so the aim is 2 past the largest X and 5 below the
			// largest Z, at height 4. For X from -1 to 3, the target X is 2 + (-1) + 4 = 5.
			Vector3 target = new Vector3(2f + minX + this.distanceX, 4f, -5f + minZ + this.distanceZ);
			base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, target, Time.deltaTime);
		}
	}

	/// <summary>
	/// Uses the same bounding-box scheme as the End block, but with CameraRotation as pitch and a
	/// higher offset. It relies on Update having just stored the positions.
	/// </summary>
	private void CameraMove()
	{
		base.gameObject.transform.rotation = Quaternion.Slerp(base.gameObject.transform.rotation, Quaternion.Euler(this.CameraRotation, 266.8f, 358.3f), Time.deltaTime);
		float maxX;
		if (this.yut1X > this.yut2X && this.yut1X > this.yut3X && this.yut1X > this.yut4X)
		{
			maxX = this.yut1X;
		}
		else if (this.yut2X > this.yut1X && this.yut2X > this.yut3X && this.yut2X > this.yut4X)
		{
			maxX = this.yut2X;
		}
		else if (this.yut3X > this.yut1X && this.yut3X > this.yut2X && this.yut3X > this.yut4X)
		{
			maxX = this.yut3X;
		}
		else if (this.yut4X > this.yut1X && this.yut4X > this.yut2X && this.yut4X > this.yut3X)
		{
			maxX = this.yut4X;
		}
		else
		{
			maxX = this.yut1X;
		}
		float minX;
		if (this.yut1X < this.yut2X && this.yut1X < this.yut3X && this.yut1X < this.yut4X)
		{
			minX = this.yut1X;
		}
		else if (this.yut2X < this.yut1X && this.yut2X < this.yut3X && this.yut2X < this.yut4X)
		{
			minX = this.yut2X;
		}
		else if (this.yut3X < this.yut1X && this.yut3X < this.yut2X && this.yut3X < this.yut4X)
		{
			minX = this.yut3X;
		}
		else if (this.yut4X < this.yut1X && this.yut4X < this.yut2X && this.yut4X < this.yut3X)
		{
			minX = this.yut4X;
		}
		else
		{
			minX = this.yut1X;
		}
		float maxZ;
		if (this.yut1Z > this.yut2Z && this.yut1Z > this.yut3Z && this.yut1Z > this.yut4Z)
		{
			maxZ = this.yut1Z;
		}
		else if (this.yut2Z > this.yut1Z && this.yut2Z > this.yut3Z && this.yut2Z > this.yut4Z)
		{
			maxZ = this.yut2Z;
		}
		else if (this.yut3Z > this.yut1Z && this.yut3Z > this.yut2Z && this.yut3Z > this.yut4Z)
		{
			maxZ = this.yut3Z;
		}
		else if (this.yut4Z > this.yut1Z && this.yut4Z > this.yut2Z && this.yut4Z > this.yut3Z)
		{
			maxZ = this.yut4Z;
		}
		else
		{
			maxZ = this.yut1Z;
		}
		float minZ;
		if (this.yut1Z < this.yut2Z && this.yut1Z < this.yut3Z && this.yut1Z < this.yut4Z)
		{
			minZ = this.yut1Z;
		}
		else if (this.yut2Z < this.yut1Z && this.yut2Z < this.yut3Z && this.yut2Z < this.yut4Z)
		{
			minZ = this.yut2Z;
		}
		else if (this.yut3Z < this.yut1Z && this.yut3Z < this.yut2Z && this.yut3Z < this.yut4Z)
		{
			minZ = this.yut3Z;
		}
		else if (this.yut4Z < this.yut1Z && this.yut4Z < this.yut2Z && this.yut4Z < this.yut3Z)
		{
			minZ = this.yut4Z;
		}
		else
		{
			minZ = this.yut1Z;
		}
		this.distanceX = maxX - minX;
		this.distanceZ = maxZ - minZ;
		// Aims 5 past the largest X and 2 below the largest Z, at height 15, well above the End
		// view's height of 4.
		Vector3 target = new Vector3(5f + minX + this.distanceX, 15f, -2f + minZ + this.distanceZ);
		base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, target, Time.deltaTime);
	}

	/// <summary>
	/// Runs every frame while GS is Play.
	/// </summary>
	private void CameraRotate()
	{
		// Prepare stays set after Play until High clears it, so this pull toward the fixed angle
		// continues until then.
		base.gameObject.transform.rotation = Quaternion.Slerp(base.gameObject.transform.rotation, Quaternion.Euler(-6.3999996f, 267.9f, 0f), Time.deltaTime);
	}
}
