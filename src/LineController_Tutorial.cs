using UnityEngine;
using System;

[Serializable]
public class LineController_Tutorial : MonoBehaviour
{
	private GameObject player;
	
	private Vector3 v_diff;
	
	private float atan2;
	
	private GameObject startPos;
	
	public LineController_Tutorial()
	{
	}

	/// <summary>
	/// Both objects are looked up by name once; Update assumes "Player" and "StartPos" exist in the
	/// scene.
	/// </summary>
	public virtual void  Start()
	{
		player = GameObject.Find("Player");
		startPos = GameObject.Find("StartPos");
		startPos.transform.position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}

	public virtual void  Update()
	{
		float xForce;
		float yForce;
		int index;
		Touch[] touches;
		int count;
		float distance;
		Vector3 scale;
		float touchDistance;
		Vector3 touchScale;
		if (Input.GetMouseButton(0) && Time.timeScale != 0)
		{
			v_diff = Camera.main.ScreenToWorldPoint(Input.mousePosition) - startPos.transform.position;
			atan2 = Mathf.Atan2(v_diff.y, v_diff.x);
			// Rad2Deg converts radians to degrees (180 / pi), so the anchor faces the pointer.
			startPos.transform.rotation = Quaternion.Euler(0, 0, atan2 * Mathf.Rad2Deg);
			gameObject.transform.position = player.transform.position;
			gameObject.transform.rotation = startPos.transform.rotation;
			// The line stretches with the drag only up to 1.7 units; past that its x scale keeps
			// the last value below the cap.
			if (Vector2.Distance(startPos.transform.position, Camera.main.ScreenToWorldPoint(Input.mousePosition)) < 1.7f)
			{
				distance = Vector2.Distance(startPos.transform.position, Camera.main.ScreenToWorldPoint(Input.mousePosition));
				scale = gameObject.transform.localScale;
				scale.x = distance;
				gameObject.transform.localScale = scale;
			}
		}
		// Release uses the last drag vector and line length, so force grows with both, e.g. v_diff
		// (1, 0) at scale 1.5 gives (-180, 0). A touch release comes up as a mouse release too; the
		// touch path below flings that one.
		if (Input.GetMouseButtonUp(0) && Time.timeScale != 0 && Input.touchCount == 0)
		{
			// The push is opposite the drag, like a slingshot; the line object is then destroyed,
			// so only one launch is possible.
			player.GetComponent<Rigidbody2D>().AddForce(new Vector2(-v_diff.x * gameObject.transform.localScale.x * 120, -v_diff.y * gameObject.transform.localScale.x * 120));
			UnityEngine.Object.Destroy(gameObject);
		}
		index = 0;
		touches = Input.touches;
		// Touch handling reads Input.mousePosition rather than the touch's own position, relying
		// on the first touch being mirrored to the mouse.
		for (count = touches.Length; index < count; index++)
		{
			print("Step1");
			if (Time.timeScale != 0)
			{
				if (touches[index].phase == TouchPhase.Moved)
				{
					print("Step2");
					v_diff = Camera.main.ScreenToWorldPoint(Input.mousePosition) - startPos.transform.position;
					atan2 = Mathf.Atan2(v_diff.y, v_diff.x);
					startPos.transform.rotation = Quaternion.Euler(0, 0, atan2 * Mathf.Rad2Deg);
					gameObject.transform.rotation = startPos.transform.rotation;
					if (Vector2.Distance(startPos.transform.position, Camera.main.ScreenToWorldPoint(Input.mousePosition)) < 1.7f)
					{
						touchDistance = Vector2.Distance(startPos.transform.position, Camera.main.ScreenToWorldPoint(Input.mousePosition));
						touchScale = gameObject.transform.localScale;
						touchScale.x = touchDistance;
						gameObject.transform.localScale = touchScale;
					}
				}
				if (touches[index].phase == TouchPhase.Ended)
				{
					xForce = -v_diff.x * gameObject.transform.localScale.x * 120;
					yForce = -v_diff.y * gameObject.transform.localScale.x * 120;
					print("Step3 " + xForce + " ::  " + yForce);
					// A release with a tiny force leaves the loop without launching, so the line
					// stays for another try.
					if ((xForce >= -1 && xForce <= 1) || (yForce >= -1 && yForce <= 1))
					{
						Debug.Log("returning... xforce or yforce is less");
						break;
					}
					player.GetComponent<Rigidbody2D>().AddForce(new Vector2(xForce, yForce));
					// Only the touch path counts an attempt and plays the launch sound; the mouse
					// path does neither.
					player.GetComponent<PlayerController_Tutorial>().AllAttemptesLess();
					print("moves1");
					if (PlayerPrefs.GetInt("SoundBoolean") == 0)
						player.GetComponent<AudioSource>().Play();
					UnityEngine.Object.Destroy(gameObject);
				}
			}
		}
	}
}
