using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using Object = UnityEngine.Object;
using UnityEngine.UI;

[Serializable]
public partial class PlayerController_Tutorial : MonoBehaviour
{
	public GameObject line;
	public GameObject gameover;
	public GameObject door;
	public GameObject door1;
	public GameObject door2;
	private GameObject player;
	private Vector3 v_diff;
	private Single atan2;
	private GameObject startPos;
	public int numberOfTargets;
	public int allAttempts = 0;
	public GameObject circleFinish;
	public Text AttemptsText;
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

	/// <summary>
	/// tutorialEnabled 1 hides the tutorial and 0 shows it; any other value does neither.
	/// </summary>
	public virtual void Start ()
	{
		this.typeGameObjcet = GameObject.Find("TypeWriterEffectGameObject");
		this.CurrentlevelLockUA = GameObject.Find("UnityAnalyticsEvent");
		print("gotrun");
		((UnityAnalyticsEventSystemScript) this.CurrentlevelLockUA.GetComponent(typeof(UnityAnalyticsEventSystemScript))).CurrentLevelEvent();
		this.rb = (Rigidbody2D)this.GetComponent<Rigidbody2D>();
		this.player = GameObject.Find("Player");
		this.startPos = GameObject.Find("StartPos");
		// Start shows or hides the tutorial only after the analytics event and scene lookups have
		// run.
		if (this.tutorialEnabled == 1)
			this.TutorialHide();
		else if (this.tutorialEnabled == 0)
			this.TutorialShow();
	}

	/// <summary>
	/// Same damping and stop test as the main level, but here the second stop value is (0.1, 0.1)
	/// rather than (5, 5).
	/// </summary>
	public virtual  void Update ()
	{
		var flag = true;
		this.AttemptsText.text = "" + this.allAttempts;
		if (((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity.x > 0)
			((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity = ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity - new Vector2(Mathf.Min(0.01f, ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity.x), (Single) (0));
		if (((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity.y > 0)
			((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity = ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity - new Vector2((Single) (0), Mathf.Min(0.01f, ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity.y));
		if (((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity.x < 0)
			((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity = ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity + new Vector2(Mathf.Min(0.01f, -((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity.x), (Single) (0));
		if (((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity.y < 0)
			((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity = ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity + new Vector2((Single) (0), Mathf.Min(0.01f, -((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity.y));
		if (((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).angularVelocity > 0)
			((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).angularVelocity = ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).angularVelocity - 2;
		if (((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).angularVelocity < 0)
			((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).angularVelocity = ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).angularVelocity + 2;
		// Exact float comparison, so this works only when damping lands exactly on one of these
		// values.
		if (((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity == new Vector2((Single) (0), (Single) (0)) || ((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).velocity == new Vector2(0.1f, 0.1f))
		{
			this.ballstopped = true;
			if (!this.gameover1)
				this.checkgameover();
		}

		if (this.hitTargets == this.numberOfTargets)
		{
			this.circleFinish.SetActive(true);
			this.numberOfTargets = 100;
		}

		// With the tutorial on, a tap launches only once every TypeWriterEffect step flag is
		// false, and the attempt count is not checked.
		if (Input.GetMouseButtonDown(0))
			if (this.tutorialEnabled == 1)
			{
				if (this.levelup.activeInHierarchy != flag)
				{
					if (this.allAttempts <= 0)
						return;
					if (this.allAttempts > 0)
						Instantiate(this.line, ((GameObject) this.gameObject).transform.position, Quaternion.identity);
				}
			}else if (this.tutorialEnabled == 0 && this.levelup.activeInHierarchy != flag && (Object) this.typeGameObjcet != null && !((TypeWriterEffect) this.typeGameObjcet.GetComponent(typeof(TypeWriterEffect))).step1 && !((TypeWriterEffect) this.typeGameObjcet.GetComponent(typeof(TypeWriterEffect))).step2 && !((TypeWriterEffect) this.typeGameObjcet.GetComponent(typeof(TypeWriterEffect))).step3 && !((TypeWriterEffect) this.typeGameObjcet.GetComponent(typeof(TypeWriterEffect))).step4 && !((TypeWriterEffect) this.typeGameObjcet.GetComponent(typeof(TypeWriterEffect))).step5 && !((TypeWriterEffect) this.typeGameObjcet.GetComponent(typeof(TypeWriterEffect))).step6 && !((TypeWriterEffect) this.typeGameObjcet.GetComponent(typeof(TypeWriterEffect))).step7)
			{
				print("step444");
				Instantiate(this.line, ((GameObject) this.gameObject).transform.position, Quaternion.identity);
			}
	}

	public virtual  void AllAttemptesLess ()
	{
		var flag = true;
		if (this.levelup.activeInHierarchy != flag)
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
		if (this.allAttempts <= 0)
		{
			((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).isKinematic = true;
			this.curtainOpen.SetActive(true);
			this.allAttempts = 0;
			this.gameover1 = true;
			this.StartCoroutine("ShowAndGamePageLoad");
		}
	}

	public virtual  IEnumerator ShowAndGamePageLoad ()
	{
		yield return new WaitForSeconds(0.7f);
		this.curtainOpen.SetActive(false);
		this.gameover.SetActive(true);
	}

	/// <summary>
	/// Same trigger handling as the main level, except that doors are only hidden and the trails
	/// use the tutorial controller.
	/// </summary>
	public virtual  void OnTriggerEnter2D (Collider2D collider)
	{
		if (((Collider2D) collider).gameObject.tag == "TargetOn")
		{
			print ("TargetOn : 1");
			this.trail = (TrailRenderer) new GameObject("Trail_Renderer").AddComponent(typeof(TrailRenderer));
			((TrailRenderer) this.trail).gameObject.AddComponent(typeof(TrailRendererController_Tutorial));
			this.trail.time = 0.5f;
			this.trail.startWidth = 0.2f;
			this.trail.endWidth = 0.001f;
			((Renderer) this.trail).material.shader = Shader.Find("Sprites/Default");
			((Renderer) this.trail).material.color = ((SpriteRenderer) ((Collider2D) collider).gameObject.GetComponent(typeof(SpriteRenderer))).color;
			((TrailRenderer) this.trail).gameObject.transform.position = ((GameObject) this.gameObject).transform.position;
			((TrailRenderer) this.trail).gameObject.transform.SetParent(((GameObject) this.gameObject).transform);
			// Only a first hit counts towards finishing; the tag switch stops it counting again.
			this.hitTargets++;
			this.numberAffectedTargets++;
			((Renderer) this.trail).sortingOrder = this.numberAffectedTargets - 99;
			((Collider2D) collider).gameObject.tag = "TargetOff";
		}else if (((Collider2D) collider).gameObject.tag == "TargetOff")
		{
			print ("TargetOff : 2");
			this.trail = (TrailRenderer) new GameObject("Trail_Renderer").AddComponent(typeof(TrailRenderer));
			((TrailRenderer) this.trail).gameObject.AddComponent(typeof(TrailRendererController_Tutorial));
			this.trail.time = 0.5f;
			this.trail.startWidth = 0.2f;
			this.trail.endWidth = 0.001f;
			((Renderer) this.trail).material.shader = Shader.Find("Sprites/Default");
			((Renderer) this.trail).material.color = ((SpriteRenderer) ((Collider2D) collider).gameObject.GetComponent(typeof(SpriteRenderer))).color;
			((TrailRenderer) this.trail).gameObject.transform.position = ((GameObject) this.gameObject).transform.position;
			((TrailRenderer) this.trail).gameObject.transform.SetParent(((GameObject) this.gameObject).transform);
			this.numberAffectedTargets++;
			((Renderer) this.trail).sortingOrder = this.numberAffectedTargets - 99;
		}else if (((Collider2D) collider).gameObject.tag == "stopball")
		{
			((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).isKinematic = true;
			this.StartCoroutine("ShowAndWaitUntilHide");
		}else if (((Collider2D) collider).gameObject.tag == "buttonDoor")
			this.door.SetActive(false);
		else if (((Collider2D) collider).gameObject.tag == "buttonDoor1")
			this.door1.SetActive(false);
		else if (((Collider2D) collider).gameObject.tag == "buttonDoor2")
			this.door2.SetActive(false);
	}

	public virtual  IEnumerator ShowAndWaitUntilHide ()
	{
		yield return new WaitForSeconds((Single) (0));
		((Rigidbody2D) this.player.GetComponent(typeof(Rigidbody2D))).isKinematic = false;
	}

	/// <summary>
	/// Unity does not call Main, so this copy of the launch logic runs only if something invokes it
	/// directly.
	/// </summary>
	public virtual 
	void Main ()
	{
		var flag = true;
		if (Input.GetMouseButtonDown(0) && this.levelup.activeInHierarchy != flag)
		{
			if (this.allAttempts <= 0)
				return;
			if (this.allAttempts > 0)
				Instantiate(this.line, ((GameObject) this.gameObject).transform.position, Quaternion.identity);
		}
	}
}
