/*
 * Clicking the child button hides this panel, shows a sibling info panel and posts a news line.
 */
using UnityEngine;

public class NextYear_Action_FenGong_Panel : MonoBehaviour {
    UIButton btn_Close;
    // Use this for initialization
    void Start() {

        btn_Close = transform.Find("Chuli_Button").GetComponent<UIButton>();
        // The handler is bound by name, so renaming ClickBtn_Chuli breaks the click.
        EventDelegate ed = new EventDelegate(this, "ClickBtn_Chuli");
        btn_Close.onClick.Add(ed);
    }

    void ClickBtn_Chuli() {
        gameObject.SetActive(false);
        transform.parent.Find("NextYear_Action_FengGong_Info_Panel").gameObject.SetActive(true);
        Buluo_News_Label.AddText("我方进行分配的处理");
    }
}
