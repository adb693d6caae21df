/*
 * Result panel of the story event: each of its buttons destroys this panel's object and then
 * activates NextYear_Action_JuQingEnd_Panel under the BuLuoEvents object, so both choices lead to
 * the game-over screen.
 */
using UnityEngine;

public class NextYear_Action_JuQingResult_Panel : MonoBehaviour {

    private UIButton btn_OK;
    private UIButton btn_Share;

	void Start () {

        btn_OK = transform.Find("OK_Button").GetComponent<UIButton>();
        // NGUI binds the handler by method name, so this string must match the method name below.
        EventDelegate onClick_OK = new EventDelegate(this, "ClickBtn_OK");
        this.btn_OK.onClick.Add(onClick_OK);

        btn_Share = transform.Find("Share_Button").GetComponent<UIButton>();
        EventDelegate onClick_Share = new EventDelegate(this, "ClickBtn_Share");
        this.btn_Share.onClick.Add(onClick_Share);
	}


    void ClickBtn_OK()
    {
        GameObject.Destroy(this.transform.gameObject);
        GameObject.Find("BuLuoEvents").transform.Find("NextYear_Action_JuQingEnd_Panel").gameObject.SetActive(true);
    }

    void ClickBtn_Share()
    {
        GameObject.Destroy(this.transform.gameObject);
        GameObject.Find("BuLuoEvents").transform.Find("NextYear_Action_JuQingEnd_Panel").gameObject.SetActive(true);

    }

}
