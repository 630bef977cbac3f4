/*
 * Aims and launches the player with a drag. Start anchors StartPos at the pointer's world position
 * when the line starts. From then on, the vector from that anchor to the pointer, v_diff, sets the
 * line's angle and, up to 1.7 units, its length as x scale. On release by mouse or touch, the
 * player is pushed with force -v_diff times length times 120, away from the drag, and the line
 * destroys itself. The touch path also drops launches that are too weak and counts an attempt on
 * PlayerController.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class LineController : MonoBehaviour
{
    private GameObject player;
    /// <summary>
    /// The last drag vector, kept between frames so that a release uses the value from the final
    /// move.
    /// </summary>
    private Vector3 v_diff;
    private float atan2;
    private GameObject startPos;

    public LineController()
    {
    }

    public virtual void Start()
    {
        this.player = GameObject.Find("Player");
        this.startPos = GameObject.Find("StartPos");
        this.startPos.transform.position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }

    public virtual void Update()
    {
        // A timeScale of 0 freezes aiming here and launching in both input paths.
        if (Input.GetMouseButton(0) && Time.timeScale != 0)
        {
            // ScreenToWorldPoint keeps the camera's z, but the Vector2.Distance calls below drop
            // z, so only the on-screen drag counts toward the length.
            this.v_diff = Camera.main.ScreenToWorldPoint(Input.mousePosition) - this.startPos.transform.position;
            this.atan2 = Mathf.Atan2(this.v_diff.y, this.v_diff.x);
            // Rad2Deg turns radians into degrees; for example, a drag straight up gives atan2 =
            // π/2, which is 90°.
            this.startPos.transform.rotation = Quaternion.Euler(0f, 0f, this.atan2 * Mathf.Rad2Deg);
            this.gameObject.transform.position = this.player.transform.position;
            this.gameObject.transform.rotation = this.startPos.transform.rotation;
            // Past 1.7 units the scale keeps its last value, which caps the line's length and so
            // the launch strength.
            if (Vector2.Distance(this.startPos.transform.position, Camera.main.ScreenToWorldPoint(Input.mousePosition)) < 1.7f)
            {
                float distance = Vector2.Distance(this.startPos.transform.position, Camera.main.ScreenToWorldPoint(Input.mousePosition));
                Vector3 scale = this.gameObject.transform.localScale;
                scale.x = distance;
                this.gameObject.transform.localScale = scale;
            }
        }

        // A touch release comes up as a mouse release too; the touch path below flings that one.
        if (Input.GetMouseButtonUp(0) && Time.timeScale != 0 && Input.touchCount == 0)
        {
            ((Rigidbody2D)this.player.GetComponent(typeof(Rigidbody2D))).AddForce(new Vector2(-this.v_diff.x * this.gameObject.transform.localScale.x * 120f, -this.v_diff.y * this.gameObject.transform.localScale.x * 120f));
            UnityEngine.Object.Destroy(this.gameObject);
        }

        int touchIndex = 0;
        // Input.touches is read once, so the loop walks a fixed array for this frame.
        Touch[] touches = Input.touches;
        int touchCount = touches.Length;
        while (touchIndex < touchCount)
        {
            print("Step1");
            if (Time.timeScale != 0)
            {
                if (touches[touchIndex].phase == TouchPhase.Moved)
                {
                    print("Step2");
                    this.v_diff = Camera.main.ScreenToWorldPoint(Input.mousePosition) - this.startPos.transform.position;
                    this.atan2 = Mathf.Atan2(this.v_diff.y, this.v_diff.x);
                    this.startPos.transform.rotation = Quaternion.Euler(0f, 0f, this.atan2 * Mathf.Rad2Deg);
                    this.gameObject.transform.rotation = this.startPos.transform.rotation;
                    if (Vector2.Distance(this.startPos.transform.position, Camera.main.ScreenToWorldPoint(Input.mousePosition)) < 1.7f)
                    {
                        float distance = Vector2.Distance(this.startPos.transform.position, Camera.main.ScreenToWorldPoint(Input.mousePosition));
                        Vector3 scale = this.gameObject.transform.localScale;
                        scale.x = distance;
                        this.gameObject.transform.localScale = scale;
                    }
                }

                if (touches[touchIndex].phase == TouchPhase.Ended)
                {
                    // The force points against the drag and grows with its length: a drag of (1,
                    // 0.5) at length 1.118 gives about (-134, -67).
                    float xForce = -this.v_diff.x * this.gameObject.transform.localScale.x * 120f;
                    float yForce = -this.v_diff.y * this.gameObject.transform.localScale.x * 120f;
                    print("Step3 " + xForce + " ::  " + yForce);
                    // A launch needs both components outside -1..1. A purely horizontal drag gives
                    // yForce 0, so the loop breaks here and the line is not destroyed.
                    if ((xForce >= -1 && xForce <= 1) || (yForce >= -1 && yForce <= 1))
                    {
                        Debug.Log("returning... xforce or yforce is less");
                        break;
                    }

                    ((Rigidbody2D)this.player.GetComponent(typeof(Rigidbody2D))).AddForce(new Vector2(xForce, yForce));
                    ((PlayerController)this.player.GetComponent(typeof(PlayerController))).AllAttemptesLess();
                    print("moves1");
                    if (PlayerPrefs.GetInt("SoundBoolean") == 0)
                    {
                        // This plays the player's AudioSource, not the line's, and only while
                        // SoundBoolean reads 0.
                        player.GetComponent<AudioSource>().Play();
                    }

                    // Destroy takes effect at the end of the frame, so the loop still visits any
                    // touches that remain.
                    UnityEngine.Object.Destroy(this.gameObject);
                }
            }

            touchIndex++;
        }
    }

    public virtual void Main()
    {
    }
}
