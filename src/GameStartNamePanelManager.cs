/*
 * Hooks Skip_Button to ClickBtn_Enter. That method hides this panel and shows the sibling
 * Story_Label, then hides the whole parent and opens GamePlay_Panel through UIRootManager.
 */
using UnityEngine;

public class GameStartNamePanelManager : MonoBehaviour {

	private UIButton btn_Enter;
	public UIInput name_Input;

	void Start () {
		btn_Enter = transform.Find ("Skip_Button").GetComponent<UIButton> ();
		EventDelegate onClick = new EventDelegate (this, "ClickBtn_Enter");
		btn_Enter.onClick.Add (onClick);
	}

	public void ClickBtn_Enter() {
		this.gameObject.SetActive (false);
		transform.parent.Find ("Story_Label").gameObject.SetActive (true);

		Debug.Log ("ZZZZZZZZZZZZ i am GamePlay_Panel 1111");

		// Hiding the parent also hides the Story_Label that was just activated.
		transform.parent.gameObject.SetActive (false);
		UIRootManager.GetInstance ().openLabel ("GamePlay_Panel");
	}

	public void OnInputVauleChanged() {
		
	}
}
