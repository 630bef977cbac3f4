/*
 * Controls the player ball on a tutorial-capable level. Start looks up scene objects, fires an
 * analytics event and calls TutorialHide or TutorialShow depending on tutorialEnabled. Each frame,
 * Update slows the ball toward rest, runs the game-over check once it has stopped, reveals the
 * finish circle when every target has been hit, and spawns the line prefab on a click if the
 * attempt or tutorial-step rules allow it. Trigger contacts, told apart by tag, count targets and
 * add coloured trails, pause the body briefly, or open doors. Game over makes the body kinematic,
 * shows a curtain and then the game-over screen.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

[Serializable]
public partial class PlayerController_Tutorial : MonoBehaviour
{
	/// <summary>
	/// Prefab spawned at the ball's position on each accepted click.
	/// </summary>
	public GameObject line;
	public GameObject gameover;
	public GameObject door;
	public GameObject door1;
	public GameObject door2;
	private GameObject player;
	private Vector3 v_diff;
	private float atan2;
	private GameObject startPos;
	/// <summary>
	/// Compared with hitTargets in Update, and set to 100 once they match so the finish circle is
	/// activated only once.
	/// </summary>
	public int numberOfTargets;
	public int allAttempts = 0;
	public GameObject circleFinish;
	public Text AttemptsText;
	/// <summary>
	/// Counts every target contact, including repeat passes over a target already hit, and sets
	/// each new trail's sortingOrder.
	/// </summary>
	public int numberAffectedTargets = 0;
	public int hitTargets = 0;
	private bool empty = true;
	private TrailRenderer trail;
	public bool ballstopped = true;
	public GameObject cloud;
	public bool gameover1;
	public Rigidbody2D rb;
	public GameObject curtainOpen;
	public GameObject levelup;
	/// <summary>
	/// 1 means normal play, where clicks are limited by allAttempts. 0 means tutorial, where clicks
	/// are limited by the TypeWriterEffect step flags.
	/// </summary>
	public int tutorialEnabled;
	public GameObject typeGameObjcet;
	public GameObject woman;
	public GameObject TutorialPanle;
	public GameObject TutorialTxt;
	public GameObject Tbutton;
	public GameObject Sipk;
	public GameObject hand_Animations;
	public GameObject line_Animations;
	public GameObject ligth_Animations;
	public GameObject ring_Animations;
	public GameObject CircleFinish;
	public GameObject CurrentlevelLockUA;

	public virtual void Start ()
	{
		this.typeGameObjcet = GameObject.Find("TypeWriterEffectGameObject");
		this.CurrentlevelLockUA = GameObject.Find("UnityAnalyticsEvent");
		print("gotrun");
		((UnityAnalyticsEventSystemScript) this.CurrentlevelLockUA.GetComponent(typeof(UnityAnalyticsEventSystemScript))).CurrentLevelEvent();
		this.rb = this.GetComponent<Rigidbody2D>();
		this.player = GameObject.Find("Player");
		this.startPos = GameObject.Find("StartPos");
		// A value other than 0 or 1 runs neither branch.
		if (this.tutorialEnabled == 1)
			this.TutorialHide();
		else if (this.tutorialEnabled == 0)
			this.TutorialShow();
	}

	public virtual  void Update ()
	{
		this.AttemptsText.text = "" + this.allAttempts;
		// Each velocity component moves toward zero by at most 0.01 per frame and never passes it.
		// For example, vx = 0.005 has 0.005 taken off and ends at exactly 0, which is what lets
		// the zero-velocity test below succeed.
		if (((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity.x > 0)
			((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity = ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity - new Vector2(Mathf.Min(0.01f, ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity.x), 0);
		if (((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity.y > 0)
			((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity = ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity - new Vector2(0, Mathf.Min(0.01f, ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity.y));
		if (((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity.x < 0)
			((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity = ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity + new Vector2(Mathf.Min(0.01f, -((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity.x), 0);
		if (((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity.y < 0)
			((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity = ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity + new Vector2(0, Mathf.Min(0.01f, -((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity.y));
		// Spin moves toward zero by 2 degrees per second on each frame.
		if (((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).angularVelocity > 0)
			((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).angularVelocity = ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).angularVelocity - 2;
		if (((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).angularVelocity < 0)
			((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).angularVelocity = ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).angularVelocity + 2;
		// Runs on every frame while the ball is at rest, until checkgameover sets gameover1.
		if (((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity == Vector2.zero || ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity == new Vector2(0.1f, 0.1f))
		{
			this.ballstopped = true;
			if (!this.gameover1)
				this.checkgameover();
		}

		// Example: with 3 targets, the third hit makes hitTargets 3. The circle is shown, and the
		// limit is raised to 100 so this branch does not repeat.
		if (this.hitTargets == this.numberOfTargets)
		{
			this.circleFinish.SetActive(true);
			this.numberOfTargets = 100;
		}

		if (Input.GetMouseButtonDown(0))
			if (this.tutorialEnabled == 1)
			{
				if (!this.levelup.activeInHierarchy)
				{
					if (this.allAttempts <= 0)
						return;
					if (this.allAttempts > 0)
						Instantiate(this.line, this.gameObject.transform.position, Quaternion.identity);
				}
			}else if (this.tutorialEnabled == 0 && !this.levelup.activeInHierarchy && this.typeGameObjcet != null && !((TypeWriterEffect) this.typeGameObjcet.GetComponent(typeof(TypeWriterEffect))).step1 && !((TypeWriterEffect) this.typeGameObjcet.GetComponent(typeof(TypeWriterEffect))).step2 && !((TypeWriterEffect) this.typeGameObjcet.GetComponent(typeof(TypeWriterEffect))).step3 && !((TypeWriterEffect) this.typeGameObjcet.GetComponent(typeof(TypeWriterEffect))).step4 && !((TypeWriterEffect) this.typeGameObjcet.GetComponent(typeof(TypeWriterEffect))).step5 && !((TypeWriterEffect) this.typeGameObjcet.GetComponent(typeof(TypeWriterEffect))).step6 && !((TypeWriterEffect) this.typeGameObjcet.GetComponent(typeof(TypeWriterEffect))).step7)
			{
				print("step444");
				Instantiate(this.line, this.gameObject.transform.position, Quaternion.identity);
			}
	}

	public virtual  void AllAttemptesLess ()
	{
		// Attempts are clamped at zero and are left unchanged while the level-up object is
		// visible.
		if (!this.levelup.activeInHierarchy)
			if (this.allAttempts <= 0)
				this.allAttempts = 0;
			else
			{
				this.allAttempts--;
				print ("AllAttemptesLess" + this.allAttempts);
			}
	}

	public virtual  void checkgameover ()
	{
		// Does nothing while attempts remain, so a stopped ball with attempts left is not a loss.
		if (this.allAttempts <= 0)
		{
			((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).isKinematic = true;
			this.curtainOpen.SetActive(true);
			this.allAttempts = 0;
			// Setting this stops Update from calling this method again on later frames.
			this.gameover1 = true;
			this.StartCoroutine("ShowAndGamePageLoad");
		}
	}

	public virtual  IEnumerator ShowAndGamePageLoad ()
	{
		// Lets the curtain show for 0.7 seconds before it is swapped for the game-over object.
		yield return new WaitForSeconds(0.7f);
		this.curtainOpen.SetActive(false);
		this.gameover.SetActive(true);
	}

	public virtual  void OnTriggerEnter2D (Collider2D collider)
	{
		// A fresh target adds a trail in its sprite colour, counts as a hit and is retagged
		// TargetOff. Later passes over it add a trail but no hit.
		if (collider.gameObject.tag == "TargetOn")
		{
			print ("TargetOn : 1");
			this.trail = (TrailRenderer) new GameObject("Trail_Renderer").AddComponent(typeof(TrailRenderer));
			this.trail.gameObject.AddComponent(typeof(TrailRendererController_Tutorial));
			this.trail.time = 0.5f;
			this.trail.startWidth = 0.2f;
			this.trail.endWidth = 0.001f;
			this.trail.material.shader = Shader.Find("Sprites/Default");
			this.trail.material.color = ((SpriteRenderer) collider.gameObject.GetComponent(typeof(SpriteRenderer))).color;
			this.trail.gameObject.transform.position = this.gameObject.transform.position;
			// Parented to the ball so the trail follows it.
			this.trail.gameObject.transform.SetParent(this.gameObject.transform);
			this.hitTargets++;
			this.numberAffectedTargets++;
			// The first trail gets sortingOrder -98 and the second -97, so newer trails draw above
			// older ones.
			this.trail.sortingOrder = this.numberAffectedTargets - 99;
			collider.gameObject.tag = "TargetOff";
		}else if (collider.gameObject.tag == "TargetOff")
		{
			print ("TargetOff : 2");
			this.trail = (TrailRenderer) new GameObject("Trail_Renderer").AddComponent(typeof(TrailRenderer));
			this.trail.gameObject.AddComponent(typeof(TrailRendererController_Tutorial));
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
			// The body stays kinematic only until ShowAndWaitUntilHide resumes on a later frame.
			this.StartCoroutine("ShowAndWaitUntilHide");
		}else if (collider.gameObject.tag == "buttonDoor")
			this.door.SetActive(false);
		else if (collider.gameObject.tag == "buttonDoor1")
			this.door1.SetActive(false);
		else if (collider.gameObject.tag == "buttonDoor2")
			this.door2.SetActive(false);
	}

	public virtual  IEnumerator ShowAndWaitUntilHide ()
	{
		// A zero-second wait still defers the next step to a later frame.
		yield return new WaitForSeconds(0);
		((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).isKinematic = false;
	}

	public virtual 
	void Main ()
	{
		// Uses the same click rule as the normal-play branch in Update.
		if (Input.GetMouseButtonDown(0) && !this.levelup.activeInHierarchy)
		{
			if (this.allAttempts <= 0)
				return;
			if (this.allAttempts > 0)
				Instantiate(this.line, this.gameObject.transform.position, Quaternion.identity);
		}
	}
}
