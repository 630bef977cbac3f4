using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Types the tutorial's lines, the lines of the Text on this object, one step a line: a tap once a
/// line is typed starts the next; after the last one the Text is empty and every step is off.
/// </summary>
[System.Serializable]
public class TypeWriterEffect : MonoBehaviour {

	public bool step1;
	public bool step2;
	public bool step3;
	public bool step4;
	public bool step5;
	public bool step6;
	public bool step7;

	private Text text;
	private string[] lines;
	private int line;
	private bool typed;

	void Start () {
		text = GetComponent<Text>();
		lines = text.text.Split('\n');
		text.text = "";
		StartCoroutine("TypeLine");
	}

	void Update () {
		if(typed && Input.GetMouseButtonDown(0)) {
			typed = false;
			line++;
			text.text = "";
			StartCoroutine("TypeLine");
		}
	}

	// Step N is on while line N is on screen, typing or typed; past the last line all are off.
	IEnumerator TypeLine () {
		int step = line < lines.Length ? line + 1 : 0;
		step1 = step == 1;
		step2 = step == 2;
		step3 = step == 3;
		step4 = step == 4;
		step5 = step == 5;
		step6 = step == 6;
		step7 = step == 7;
		if(line >= lines.Length)
			yield break;
		foreach(char letter in lines[line]) {
			text.text += letter;
			yield return new WaitForSeconds(0.05f);
		}
		typed = true;
	}
}
