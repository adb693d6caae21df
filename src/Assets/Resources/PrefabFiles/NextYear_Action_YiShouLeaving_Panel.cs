/*
 * Handles the OK button of a notice panel: clicking it hides the parent object and posts a news
 * line saying the tiger has left our side.
 */
using UnityEngine;

public class NextYear_Action_YiShouLeaving_Panel : MonoBehaviour
{

    UIButton btn_OK;

    // Use this for initialization
    void Start()
    {

        btn_OK = transform.Find("OK_Button").GetComponent<UIButton>();
        EventDelegate clickBtn_OK = new EventDelegate(this, "ClickBtn_OK");
        btn_OK.onClick.Add(clickBtn_OK);

    }

    /**
     * 关闭
     */
    void ClickBtn_OK()
    {
        transform.parent.gameObject.SetActive(false);
        Buluo_News_Label.AddText("猛虎" + "离开我方。");
    }
}
