using UnityEngine;

public partial class PlayerController_Tutorial
{
	public virtual void TutorialShow ()
	{
		this.TutorialSetActive(true);
	}

	public virtual void TutorialHide ()
	{
		this.TutorialSetActive(false);
	}

	/// <summary>
	/// The woman, her panel, text and buttons, and the four hint animations show and hide together.
	/// </summary>
	private void TutorialSetActive (bool active)
	{
		this.woman.SetActive(active);
		this.TutorialPanle.SetActive(active);
		this.TutorialTxt.SetActive(active);
		this.Tbutton.SetActive(active);
		this.Sipk.SetActive(active);
		this.hand_Animations.SetActive(active);
		this.line_Animations.SetActive(active);
		this.ligth_Animations.SetActive(active);
		this.ring_Animations.SetActive(active);
	}
}
