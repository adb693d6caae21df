/*
 * Pressing Yes hides this result panel, reopens the sibling diplomacy action panel and posts a
 * news line about improved relations.
 */
using UnityEngine;

public class NextYear_Action_WaiJiaoResult_Panel : MonoBehaviour {

	UIButton btn_Yes;

	// Use this for initialization
	void Start () {
		btn_Yes = this.transform.Find ("Yes_Button").GetComponent<UIButton> ();
		// The handler is bound by its method name as a string, so renaming ClickBtn_Yes breaks the
		// click.
		EventDelegate click = new EventDelegate (this, "ClickBtn_Yes");
		btn_Yes.onClick.Add (click);
	}

	void ClickBtn_Yes(){
		this.gameObject.SetActive (false);
		this.transform.parent.Find ("NextYear_Action_WaiJiao_Panel").gameObject.SetActive (true);

		Buluo_News_Label.AddText ("外交事件，与其他国家关系上升");
	}
}
