/*
 * Story event panel whose OK button hides it and activates the sibling result panel, which must
 * sit under the same parent.
 */
using UnityEngine;

public class NextYear_Action_JuQing_Panel : MonoBehaviour {

    private UIButton btn_OK;

	void Start () {

        btn_OK = transform.Find("OK_Button").GetComponent<UIButton>();
        EventDelegate onClick_OK = new EventDelegate(this, "ClickBtn_OK");
        this.btn_OK.onClick.Add(onClick_OK);

	}


    void ClickBtn_OK()
    {
        this.gameObject.SetActive(false);
        this.transform.parent.Find("NextYear_Action_JuQingResult_Panel").gameObject.SetActive(true);
    }

}
