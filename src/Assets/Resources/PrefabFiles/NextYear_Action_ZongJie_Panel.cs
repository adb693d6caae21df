/*
 * Summary panel shown at the end of a turn. Each time it becomes active it sets the JiuGuan
 * availability and refresh values to 0. Its OK button posts a news line and removes the parent
 * object.
 */
using UnityEngine;

public class NextYear_Action_ZongJie_Panel : MonoBehaviour
{

    UIButton btn_OK;
    public UILabel info_1_Label;
    public UILabel info_2_Label;
    public UILabel info_3_Label;
    public UILabel info_4_Label;

    // Use this for initialization
    void Start()
    {

        btn_OK = transform.Find("OK_Button").GetComponent<UIButton>();
        EventDelegate clickBtn_OK = new EventDelegate(this, "ClickBtn_OK");
        btn_OK.onClick.Add(clickBtn_OK);

    }

    /// <summary>
    /// OnEnable runs on every activation, not only the first, so the reset repeats each time the
    /// panel is shown.
    /// </summary>
    void OnEnable()
    {
        SetInfo();
    }

    public void SetInfo()
    {
        //重置酒馆
        GameDataManager.SetJiuGuanAvailable(0);
        GameDataManager.SetJiuGuanRefresh(0);
    }

    /**
     * 关闭
     */
    void ClickBtn_OK()
    {
        // Hiding first takes the panel off screen at once, because Destroy only removes the object
        // at the end of the frame.
        transform.parent.gameObject.SetActive(false);
        Buluo_News_Label.AddText("本月结束，请调整农民分工，训练士兵，加紧备战。");
        GameObject.Destroy(transform.parent.gameObject);
    }
}
