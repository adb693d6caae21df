/*
 * Detail panel whose close button, found by name as a child, hides the panel instead of destroying
 * it, so it can be shown again.
 */
using UnityEngine;

public class WaiJiao_Detail_Panel : MonoBehaviour {

    UIButton btn_Close;
	// Use this for initialization
	void Start () {
        btn_Close = transform.Find("Close_Button").GetComponent<UIButton>();
        EventDelegate clickBtn_Close = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(clickBtn_Close);
	}
	
    void ClickBtn_Close(){
        this.gameObject.SetActive(false);
    }
}
