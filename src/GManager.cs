/*
 * Runs one throw of four sticks as a state machine over GS. In Ready it takes aim input from arrow
 * keys, on-screen buttons and the accelerometer. A throw switches to Play, High follows a second
 * later, and End comes once all sticks have stopped. localShoot launches the sticks with force and
 * random torque and sets handDid, after which Update moves the hand away and times the throw with
 * delayTime. End reads each stick's tilt in checkYutResult, maps the up/down pattern to a code
 * from 0 to 5, and shows and plays that result. CameraAct reads GS to pick its camera phase.
 */
using System;
using System.Collections;
using UnityEngine;

public class GManager : MonoBehaviour
{
	/// <summary>
	/// Throw strength recorded at each throw: 1 for Space, and 0.7 to 1 by forward tilt.
	/// </summary>
	public float accRandom;

	/// <summary>
	/// Current phase. CameraAct polls it every frame.
	/// </summary>
	public GameState GS;

	/// <summary>
	/// Result images indexed by the result code 0 to 5, so the array needs at least six entries.
	/// </summary>
	public Texture[] yuts;

	public AudioClip ReadySound;

	public AudioClip GoSound;

	public AudioClip FinishSound;

	public AudioClip yutsBDo;

	public AudioClip yutsDo;

	public AudioClip yutsGae;

	public AudioClip yutsGul;

	public AudioClip yutsYut;

	public AudioClip yutsMo;

	public GameObject yut1;

	public GameObject yut2;

	public GameObject yut3;

	public GameObject yut4;

	public GameObject hand;

	public GameObject handCol1;

	public GameObject handCol2;

	public GameObject handCol3;

	public GameObject GUI_Control;

	public GameObject GUI_Menu;

	public GameObject GUI_Black;

	public GameObject GUI_Result;

	public GameObject AnotherSpeaker;

	/// <summary>
	/// Set by localShoot. From then on, Update runs handDone and the timing checks every frame.
	/// </summary>
	public bool handDid;

	/// <summary>
	/// Guards End so the result is computed and announced once per scene load.
	/// </summary>
	private bool yutStop;

	/// <summary>
	/// Face of each stick after the throw, written by checkYutResult.
	/// </summary>
	public bool Yut1_Up = true;

	public bool Yut2_Up = true;

	public bool Yut3_Up = true;

	public bool Yut4_Up = true;

	/// <summary>
	/// Base launch force per axis, scaled by the random factors in localShoot.
	/// </summary>
	private float speedX = -400f;

	private float speedY = 1000f;

	private float speedZ = 50f;

	private Vector3 vel1;

	private Vector3 vel2;

	private Vector3 vel3;

	private Vector3 vel4;

	/// <summary>
	/// Seconds since the throw, counted by handDone. It drives the High and End transitions.
	/// </summary>
	private float delayTime;

	public float rotation = 60f;

	/// <summary>
	/// Hand tilt in degrees, applied by localLt and localRt. It starts at 3 and is clamped to
	/// -21..21.
	/// </summary>
	private float handRotation;

	private float RotYut1;

	private float RotYut2;

	private float RotYut3;

	private float RotYut4;

	/// <summary>
	/// Step per aim input: 1 for a slight tilt, 3 for a key or a strong tilt. Zero is treated as 3.
	/// </summary>
	private float diff;

	private Vector3 handPosition;

	public void Replay()
	{
		// Reloading the scene resets every field through Start.
		Application.LoadLevel("Play");
	}

	private void showMenu()
	{
		this.GUI_Menu.SetActive(true);
	}

	private void hideControl()
	{
		this.GUI_Control.SetActive(false);
	}

	/// <summary>
	/// Entry points for on-screen buttons. They reuse whatever diff was last set, defaulting to 3.
	/// </summary>
	public void btnLeft()
	{
		this.localLt();
	}

	public void btnRight()
	{
		this.localRt();
	}

	public void btnShoot()
	{
		this.localShoot();
	}

	private void Start()
	{
		// Wait hides the black cover after one second.
		base.StartCoroutine("Wait");
		this.GUI_Menu.SetActive(false);
		this.GUI_Control.SetActive(true);
		base.audio.clip = this.ReadySound;
		base.audio.Play();
		this.handDid = false;
		this.yutStop = false;
		this.delayTime = 0f;
		this.handRotation = 3f;
		// Captured before any throw, so handDone's exit target is measured from the resting spot.
		this.handPosition = this.hand.transform.position;
		this.GS = GameState.Ready;
	}

	public void GO()
	{
		base.audio.clip = this.GoSound;
		base.audio.Play();
	}

	private void Update()
	{
		if (this.GS == GameState.Ready)
		{
			// Input is read only in Ready. localShoot leaves Ready, so any later key or tilt is
			// ignored.
			if (Input.GetKeyDown(KeyCode.Space))
			{
				this.localShoot();
				this.accRandom = 1f;
			}
			if (Input.GetKeyDown(KeyCode.LeftArrow))
			{
				this.diff = 3f;
				this.localLt();
				print("Lt Arrow enter");
			}
			if (Input.GetKeyDown(KeyCode.RightArrow))
			{
				this.diff = 3f;
				this.localRt();
				print("Rt Arrow enter");
			}
			// Sideways tilt is polled every frame, so holding the device tilted keeps stepping the
			// hand: 0.3 to 0.6 steps 1 degree, and beyond 0.6 steps 3.
			if (Input.acceleration.x > 0.3f && Input.acceleration.x <= 0.6f)
			{
				this.diff = 1f;
				this.localRt();
			}
			else if (Input.acceleration.x > 0.6)
			{
				this.diff = 3f;
				this.localRt();
			}
			if (Input.acceleration.x > -0.6f && Input.acceleration.x < -0.3)
			{
				this.diff = 1f;
				this.localLt();
			}
			else if (Input.acceleration.x < -0.6)
			{
				this.diff = 3f;
				this.localLt();
			}
			// A forward tilt above 0.6 throws, and the tilt is bucketed into accRandom. For
			// example, 0.75 gives 0.8, and anything above 0.9 gives 1.
			if (Input.acceleration.z > 0.6)
			{
				this.localShoot();
				float accelZ = Input.acceleration.z;
				if (accelZ > 0.6 && accelZ <= 0.7)
				{
					this.accRandom = 0.7f;
				}
				else if (accelZ > 0.7 && accelZ <= 0.8)
				{
					this.accRandom = 0.8f;
				}
				else if (accelZ > 0.8 && accelZ <= 0.9)
				{
					this.accRandom = 0.9f;
				}
				else
				{
					this.accRandom = 1f;
				}
			}
		}
		if (this.handDid)
		{
			this.handDone();
			this.vel1 = this.yut1.rigidbody.velocity;
			this.vel2 = this.yut2.rigidbody.velocity;
			this.vel3 = this.yut3.rigidbody.velocity;
			this.vel4 = this.yut4.rigidbody.velocity;
			// From one to five seconds after the throw GS is High, and it stays High until the
			// stop test below passes.
			if (this.delayTime > 1f && this.delayTime < 5f)
			{
				this.GS = GameState.High;
			}
			// End requires all four velocities to equal zero exactly, and only after five seconds.
			if (this.delayTime > 5f && this.vel1 == Vector3.zero && this.vel2 == Vector3.zero && this.vel3 == Vector3.zero && this.vel4 == Vector3.zero)
			{
				this.End();
			}
		}
	}

	private void handDone()
	{
		this.delayTime += Time.deltaTime;
		this.hand.gameObject.transform.rotation = Quaternion.Slerp(this.hand.gameObject.transform.rotation, Quaternion.Euler(289f + this.rotation, 90f, -1.52f), Time.deltaTime);
		// The target is (15, 10) from where the hand started, so it eases there and stops.
		Vector3 target = new Vector3(this.handPosition.x + 15f, this.handPosition.y + 10f, this.handPosition.z);
		this.hand.gameObject.transform.position = Vector3.Lerp(this.hand.gameObject.transform.position, target, Time.deltaTime);
	}

	private void End()
	{
		// Update keeps calling End while the sticks lie still, so yutStop lets the result run
		// once.
		if (!this.yutStop)
		{
			print("ㄲㅡㅌ~~~");
			this.GS = GameState.End;
			this.yutStop = true;
			this.checkYutResult();
			this.GUI_Menu.SetActive(true);
		}
	}

	/// <summary>
	/// An Euler X from 45 to 135 degrees counts as up. The number of up sticks sets the code: 4 up
	/// gives 5, none gives 4, one gives 3, two give 2, and three give 1, except that only yut4 down
	/// gives 0.
	/// </summary>
	private void checkYutResult()
	{
		this.RotYut1 = this.yut1.transform.eulerAngles.x;
		this.RotYut2 = this.yut2.transform.eulerAngles.x;
		this.RotYut3 = this.yut3.transform.eulerAngles.x;
		this.RotYut4 = this.yut4.transform.eulerAngles.x;
		if (this.RotYut1 >= 45f && this.RotYut1 <= 135f)
		{
			this.Yut1_Up = true;
			print("Yut1_Up");
		}
		else
		{
			this.Yut1_Up = false;
			print("Yut1_Down");
		}
		if (this.RotYut2 >= 45f && this.RotYut2 <= 135f)
		{
			this.Yut2_Up = true;
			print("Yut2_Up");
		}
		else
		{
			this.Yut2_Up = false;
			print("Yut2_Down");
		}
		if (this.RotYut3 >= 45f && this.RotYut3 <= 135f)
		{
			this.Yut3_Up = true;
			print("Yut3_Up");
		}
		else
		{
			this.Yut3_Up = false;
			print("Yut3_Down");
		}
		if (this.RotYut4 >= 45f && this.RotYut4 <= 135f)
		{
			this.Yut4_Up = true;
			print("Yut4_Up");
		}
		else
		{
			this.Yut4_Up = false;
			print("Yut4_Down");
		}
		int result;
		if (this.Yut1_Up && this.Yut2_Up && this.Yut3_Up && this.Yut4_Up)
		{
			print("Results - MO");
			result = 5;
		}
		else if (!this.Yut1_Up && !this.Yut2_Up && !this.Yut3_Up && !this.Yut4_Up)
		{
			print("Results - Yut");
			result = 4;
		}
		else if (this.Yut1_Up && !this.Yut2_Up && !this.Yut3_Up && !this.Yut4_Up)
		{
			print("Results - Gul");
			result = 3;
		}
		else if (!this.Yut1_Up && this.Yut2_Up && !this.Yut3_Up && !this.Yut4_Up)
		{
			print("Results - Gul");
			result = 3;
		}
		else if (!this.Yut1_Up && !this.Yut2_Up && this.Yut3_Up && !this.Yut4_Up)
		{
			print("Results - Gul");
			result = 3;
		}
		else if (!this.Yut1_Up && !this.Yut2_Up && !this.Yut3_Up && this.Yut4_Up)
		{
			print("Results - Gul");
			result = 3;
		}
		else if (this.Yut1_Up && this.Yut2_Up && !this.Yut3_Up && !this.Yut4_Up)
		{
			print("Results - Gae");
			result = 2;
		}
		else if (this.Yut1_Up && !this.Yut2_Up && this.Yut3_Up && !this.Yut4_Up)
		{
			print("Results - Gae");
			result = 2;
		}
		else if (this.Yut1_Up && !this.Yut2_Up && !this.Yut3_Up && this.Yut4_Up)
		{
			print("Results - Gae");
			result = 2;
		}
		else if (!this.Yut1_Up && this.Yut2_Up && this.Yut3_Up && !this.Yut4_Up)
		{
			print("Results - Gae");
			result = 2;
		}
		else if (!this.Yut1_Up && this.Yut2_Up && !this.Yut3_Up && this.Yut4_Up)
		{
			print("Results - Gae");
			result = 2;
		}
		else if (!this.Yut1_Up && !this.Yut2_Up && this.Yut3_Up && this.Yut4_Up)
		{
			print("Results - Gae");
			result = 2;
		}
		else if (this.Yut1_Up && this.Yut2_Up && this.Yut3_Up && !this.Yut4_Up)
		{
			print("Results - BackDo");
			result = 0;
		}
		else if (this.Yut1_Up && !this.Yut2_Up && this.Yut3_Up && this.Yut4_Up)
		{
			print("Results - Do");
			result = 1;
		}
		else if (this.Yut1_Up && this.Yut2_Up && !this.Yut3_Up && this.Yut4_Up)
		{
			print("Results - Do");
			result = 1;
		}
		else if (!this.Yut1_Up && this.Yut2_Up && this.Yut3_Up && this.Yut4_Up)
		{
			print("Results - Do");
			result = 1;
		}
		else
		{
			print("Resulr-Nothing");
			result = 0;
		}
		// result indexes yuts directly and picks the matching clip below.
		this.GUI_Result.guiTexture.texture = this.yuts[result];
		if (result == 0)
		{
			base.audio.clip = this.yutsBDo;
			base.audio.Play();
		}
		else if (result == 1)
		{
			base.audio.clip = this.yutsDo;
			base.audio.Play();
		}
		else if (result == 2)
		{
			base.audio.clip = this.yutsGae;
			base.audio.Play();
		}
		else if (result == 3)
		{
			base.audio.clip = this.yutsGul;
			base.audio.Play();
		}
		else if (result == 4)
		{
			base.audio.clip = this.yutsYut;
			base.audio.Play();
		}
		else if (result == 5)
		{
			base.audio.clip = this.yutsMo;
			base.audio.Play();
		}
		// After half a second, Wait2 swaps the same audio source to the finish sound.
		base.StartCoroutine("Wait2");
	}

	private void localLt()
	{
		// A diff of zero becomes 3, so the first button press still moves the hand.
		if (this.diff == 0f)
		{
			this.diff = 3f;
		}
		this.handRotation -= this.diff;
		// From the start value of 3, eight steps of 3 reach the -21 clamp.
		if (this.handRotation <= -21f)
		{
			this.handRotation = -21f;
		}
		this.hand.transform.rotation = Quaternion.Euler(this.handRotation, 0f, 0f);
		// Each aim step also nudges every stick with a force of 1 on each axis.
		this.yut1.rigidbody.AddForce(new Vector3(1f, 1f, 1f));
		this.yut2.rigidbody.AddForce(new Vector3(1f, 1f, 1f));
		this.yut3.rigidbody.AddForce(new Vector3(1f, 1f, 1f));
		this.yut4.rigidbody.AddForce(new Vector3(1f, 1f, 1f));
	}

	private void localRt()
	{
		if (this.diff == 0f)
		{
			this.diff = 3f;
		}
		this.handRotation += this.diff;
		if (this.handRotation >= 21f)
		{
			this.handRotation = 21f;
		}
		this.hand.transform.rotation = Quaternion.Euler(this.handRotation, 0f, 0f);
		this.yut1.rigidbody.AddForce(new Vector3(1f, 1f, 1f));
		this.yut2.rigidbody.AddForce(new Vector3(1f, 1f, 1f));
		this.yut3.rigidbody.AddForce(new Vector3(1f, 1f, 1f));
		this.yut4.rigidbody.AddForce(new Vector3(1f, 1f, 1f));
	}

	private void localShoot()
	{
		this.AnotherSpeaker.SendMessage("SoundPlay");
		Handheld.Vibrate();
		this.GS = GameState.Play;
		// Integer Random.Range excludes its upper bound, and the division is integer. So forceX is
		// 1 or 2, forceY is 1, and forceZ runs from 2 down to -1. With speedX at -400, the X force
		// is -400 or -800.
		float forceX = 1 + UnityEngine.Random.Range(3, 7) / 5;
		float forceY = 1 + UnityEngine.Random.Range(1, 5) / 10;
		float forceZ = 2 - UnityEngine.Random.Range(1, 20) / 5;
		this.yut1.rigidbody.AddForce(new Vector3(forceX * this.speedX, forceY * this.speedY, forceZ * this.speedZ));
		this.yut2.rigidbody.AddForce(new Vector3(forceX * this.speedX, forceY * this.speedY, forceZ * this.speedZ));
		this.yut3.rigidbody.AddForce(new Vector3(forceX * this.speedX, forceY * this.speedY, forceZ * this.speedZ));
		this.yut4.rigidbody.AddForce(new Vector3(forceX * this.speedX, forceY * this.speedY, forceZ * this.speedZ));
		// Torque on each axis is a whole number from 0 to 359, drawn separately for every stick.
		this.yut1.rigidbody.AddTorque(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(0, 360));
		this.yut2.rigidbody.AddTorque(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(0, 360));
		this.yut3.rigidbody.AddTorque(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(0, 360));
		this.yut4.rigidbody.AddTorque(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(0, 360));
		// Starts the hand's exit and the throw clock in Update, then switches off the hand
		// colliders and the control panel.
		this.handDid = true;
		this.handCol1.SetActive(false);
		this.handCol2.SetActive(false);
		this.handCol3.SetActive(false);
		this.GUI_Control.SetActive(false);
	}

	public IEnumerator Wait()
	{
		yield return new WaitForSeconds(1f);
		this.GUI_Black.SetActive(false);
		yield break;
	}

	public IEnumerator Wait2()
	{
		yield return new WaitForSeconds(0.5f);
		base.audio.clip = this.FinishSound;
		base.audio.Play();
		yield break;
	}
}
