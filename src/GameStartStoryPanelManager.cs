/*
 * Hooks Skip_Button to ClickBtn_Skip, which chooses the next screen from the saved country name.
 */
using UnityEngine;

public class GameStartStoryPanelManager : MonoBehaviour {

	private UIButton btn_Skip;

	void Start () {
		btn_Skip = transform.Find ("Skip_Button").GetComponent<UIButton> ();
		EventDelegate onClick = new EventDelegate (this, "ClickBtn_Skip");
		btn_Skip.onClick.Add (onClick);
	}

	public void ClickBtn_Skip() {
		// An empty name shows the sibling Name_Label. Any other value hides the whole parent and
		// opens GamePlay_Panel directly.
		if (GameDataManager.gameData.country_name == "") {
			this.gameObject.SetActive (false);
			transform.parent.Find ("Name_Label").gameObject.SetActive (true);
		} else {
			transform.parent.gameObject.SetActive (false);
			UIRootManager.GetInstance ().openLabel ("GamePlay_Panel");
		}
	}
}
