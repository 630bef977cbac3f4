using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using Object = UnityEngine.Object;
using UnityEngine.UI;

/// <summary>
/// Drives one ball per level: slows it every frame, counts attempts and target hits, and reacts to
/// the tags of triggers it enters.
/// </summary>
[Serializable]
public class PlayerController : MonoBehaviour
{
	public GameObject line;
	public int numberOfTargets;
	public GameObject circleFinish;
	public Text AttemptsText;
	public int numberAffectedTargets = 0;
	public int hitTargets = 0;
	private GameObject player;
	private Vector3 v_diff;
	private float atan2;
	private GameObject startPos;
	public bool ballstopped = true;
	public GameObject cloud;
	private bool empty = true;
	private TrailRenderer trail;
	public bool gameover1;
	public Rigidbody2D rb;
	public GameObject gameover;
	public GameObject door;
	public GameObject doorOff;
	public GameObject door1;
	public GameObject door1Off;
	public GameObject door2;
	public GameObject curtainOpen;
	public GameObject varGameObject;
	public int allAttempts = 0;
	public GameObject levelup;
	public GameObject SikpLevel;
	public GameObject CurrentlevelLockUA;
	public int isFirstTime = 0;
	public int overcount;
	public int sikpCount = 0;

	public virtual void Start ()
	{
		this.rb = this.GetComponent<Rigidbody2D>();
		this.player = GameObject.Find("Player");
		this.startPos = GameObject.Find("StartPos");
		this.varGameObject = GameObject.Find("Laser");
		this.CurrentlevelLockUA = GameObject.Find("UnityAnalyticsEvent");
		print("gotrun");
		((UnityAnalyticsEventSystemScript) this.CurrentlevelLockUA.GetComponent(typeof(UnityAnalyticsEventSystemScript))).CurrentLevelEvent();
	}

	/// <summary>
	/// The damping runs per frame, not per physics step, so how fast the ball slows depends on
	/// frame rate.
	/// </summary>
	public virtual void Update ()
	{
		this.AttemptsText.text = "" + this.allAttempts;
		// Each axis is pulled 0.01 toward zero per frame; a ball at (1, -0.5) reads (0.99, -0.49)
		// one frame later. A value smaller than the step lands on zero.
		if (((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity.x > 0)
			((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity = ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity - new Vector2(Mathf.Min(0.01f, ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity.x), 0);
		if (((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity.y > 0)
			((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity = ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity - new Vector2(0, Mathf.Min(0.01f, ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity.y));
		if (((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity.x < 0)
			((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity = ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity + new Vector2(Mathf.Min(0.01f, -((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity.x), 0);
		if (((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity.y < 0)
			((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity = ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity + new Vector2(0, Mathf.Min(0.01f, -((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity.y));
		// Spin is damped by 2 per frame toward zero.
		if (((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).angularVelocity > 0)
			((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).angularVelocity = ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).angularVelocity - 2;
		if (((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).angularVelocity < 0)
			((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).angularVelocity = ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).angularVelocity + 2;
		// Counts as stopped only on an exact match with (0,0) or (5,5).
		if (((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity == Vector2.zero || ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity == new Vector2(5, 5))
		{
			this.ballstopped = true;
			// gameover1 keeps the game-over sequence from starting more than once.
			if (!this.gameover1)
				this.checkgameover();
		}

		// Setting the target count to 100 afterwards makes this branch fire only once, since
		// hitTargets is not expected to reach 100.
		if (this.hitTargets == this.numberOfTargets)
		{
			this.circleFinish.SetActive(true);
			this.numberOfTargets = 100;
		}

		// A tap launches only while the level-up panel is hidden and at least one attempt remains.
		if (Input.GetMouseButtonDown(0) && !this.levelup.activeInHierarchy)
		{
			if (this.allAttempts <= 0)
				return;
			if (this.allAttempts > 0)
				Instantiate(this.line, this.gameObject.transform.position, Quaternion.identity);
		}
	}

	/// <summary>
	/// Uses up one attempt; the count is clamped at zero and left alone while the level-up panel is
	/// showing.
	/// </summary>
	public virtual  void AllAttemptesLess ()
	{
		if (!this.levelup.activeInHierarchy)
			if (this.allAttempts <= 0)
				this.allAttempts = 0;
			else
			{
				this.allAttempts--;
				print ("AllAttemptesLess" + this.allAttempts);
			}
	}

	/// <summary>
	/// Ends the level once no attempts remain: the ball is frozen by making it kinematic and the
	/// curtain is shown before the game-over panel.
	/// </summary>
	public virtual  void checkgameover ()
	{
		if (this.allAttempts <= 0)
		{
			((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).isKinematic = true;
			this.curtainOpen.SetActive(true);
			this.allAttempts = 0;
			this.gameover1 = true;
			this.StartCoroutine("ShowAndGamePageLoad");
		}
	}

	/// <summary>
	/// The 0.7 s wait lets the curtain play before it is swapped for the game-over panel.
	/// </summary>
	public virtual  IEnumerator ShowAndGamePageLoad ()
	{
		yield return new WaitForSeconds(0.7f);
		this.curtainOpen.SetActive(false);
		this.gameover.SetActive(true);
	}

	/// <summary>
	/// Only the first matching tag acts, since the checks form an else-if chain.
	/// </summary>
	public virtual  void OnTriggerEnter2D (Collider2D collider)
	{
		// A fresh target counts as hit and is re-tagged TargetOff, so later passes add a trail but
		// do not raise hitTargets.
		if (collider.gameObject.tag == "TargetOn")
		{
			// Each pass spawns a new trail parented to the ball and coloured like the target's
			// sprite.
			this.trail = (TrailRenderer) new GameObject("Trail_Renderer").AddComponent(typeof(TrailRenderer));
			this.trail.gameObject.AddComponent(typeof(TrailRendererController));
			this.trail.time = 0.5f;
			this.trail.startWidth = 0.2f;
			this.trail.endWidth = 0.001f;
			this.trail.material.shader = Shader.Find("Sprites/Default");
			this.trail.material.color = ((SpriteRenderer) collider.gameObject.GetComponent(typeof(SpriteRenderer))).color;
			this.trail.gameObject.transform.position = this.gameObject.transform.position;
			this.trail.gameObject.transform.SetParent(this.gameObject.transform);
			this.hitTargets++;
			// Sort order rises with each trail so newer trails draw over older ones; the first one
			// sits at -98.
			this.numberAffectedTargets++;
			this.trail.sortingOrder = this.numberAffectedTargets - 99;
			collider.gameObject.tag = "TargetOff";
		}else if (collider.gameObject.tag == "TargetOff")
		{
			this.trail = (TrailRenderer) new GameObject("Trail_Renderer").AddComponent(typeof(TrailRenderer));
			this.trail.gameObject.AddComponent(typeof(TrailRendererController));
			this.trail.time = 0.5f;
			this.trail.startWidth = 0.2f;
			this.trail.endWidth = 0.001f;
			this.trail.material.shader = Shader.Find("Sprites/Default");
			this.trail.material.color = ((SpriteRenderer) collider.gameObject.GetComponent(typeof(SpriteRenderer))).color;
			this.trail.gameObject.transform.position = this.gameObject.transform.position;
			this.trail.gameObject.transform.SetParent(this.gameObject.transform);
			this.numberAffectedTargets++;
			this.trail.sortingOrder = this.numberAffectedTargets - 99;
		}else if (collider.gameObject.tag == "stopball")
		{
			((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).isKinematic = true;
			// The coroutine hands the ball back to physics a frame later.
			this.StartCoroutine("ShowAndWaitUntilHide");
		}else if (collider.gameObject.tag == "buttonDoor")
		{
			// Hides the closed door and shows its open version; buttonDoor2 has no open version to
			// show.
			this.door.SetActive(false);
			this.doorOff.SetActive(true);
		}else if (collider.gameObject.tag == "buttonDoor1")
		{
			this.door1.SetActive(false);
			this.door1Off.SetActive(true);
		}else if (collider.gameObject.tag == "buttonDoor2")
			this.door2.SetActive(false);
	}

	/// <summary>
	/// A zero wait still yields, so the ball stays kinematic until the method resumes on the next
	/// frame.
	/// </summary>
	public virtual  IEnumerator ShowAndWaitUntilHide ()
	{
		yield return new WaitForSeconds(0);
		((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).isKinematic = false;
	}

	public virtual 
	void Main ()
	{
	}
}
