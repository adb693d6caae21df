/*
 * Wires the start button to open GameStartStory_Panel through UIRootManager. If a country name is
 * already saved, it hides this menu and shows the sibling GamePlay_Panel instead.
 */
using UnityEngine;

public class GameMenuManager : MonoBehaviour {
	
	private UIButton btn_start;

	void Start() {
		btn_start = transform.Find ("Button_StartGame_Sprite").GetComponent<UIButton> ();
		EventDelegate onClick = new EventDelegate (this, "ClickBtn_StartGame");
		btn_start.onClick.Add (onClick);

		// A saved country name that is not empty skips the menu entirely.
		if (GameDataManager.GetGameData<string> ("country_name") != "" && GameDataManager.GetGameData<string> ("country_name").Length > 0) {
			this.gameObject.SetActive (false);
			transform.parent.Find ("GamePlay_Panel").gameObject.SetActive(true);
		}
	}

	public void ClickBtn_StartGame() {
		this.gameObject.SetActive (false);
		UIRootManager.GetInstance ().openLabel ("GameStartStory_Panel");
	}
}
