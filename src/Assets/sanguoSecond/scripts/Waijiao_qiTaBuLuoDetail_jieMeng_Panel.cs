/*
 * Confirmation panel for allying with one entry of GameDataManager.gameData.buluo_qiTa.
 * SetJieMengInfo stores the entry's index and fills the prompt label. Yes hides this panel, shows
 * panel_result and passes the same index to resultScript. Close and No only hide it.
 */
using UnityEngine;
public class Waijiao_qiTaBuLuoDetail_jieMeng_Panel : MonoBehaviour
{
    UIButton btn_Close;
    UIButton btn_Yes;
    UIButton btn_No;

    public UILabel label_info;

    public GameObject panel_result;
    public Waijiao_qiTaBuLuoDetail_jieMeng_result_Panel resultScript;

    /// <summary>
    /// Index into buluo_qiTa saved by SetJieMengInfo; it stays 0 if Yes is pressed before any call.
    /// </summary>
    private int mIndex;

    // Use this for initialization
    void Start()
    {
        btn_Close = transform.Find("Close_Button").GetComponent<UIButton>();
        EventDelegate onClick2 = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(onClick2);

        btn_Yes = transform.Find("Yes_Button").GetComponent<UIButton>();
        onClick2 = new EventDelegate(this, "ClickBtn_Yes");
        btn_Yes.onClick.Add(onClick2);

        btn_No = transform.Find("No_Button").GetComponent<UIButton>();
        onClick2 = new EventDelegate(this, "ClickBtn_No");
        btn_No.onClick.Add(onClick2);
    }
    public void SetJieMengInfo(int index)
    {
        mIndex = index;
        // The prompt is rebuilt from the entry's name on every call, so it always matches the last
        // index set.
        label_info.text = "是否与" + GameDataManager.gameData.buluo_qiTa[index].name + "据点结盟？";
    }
    void ClickBtn_Close()
    {
        this.gameObject.SetActive(false);
    }
    void ClickBtn_Yes()
    {
        this.gameObject.SetActive(false);
        // The result panel is activated before resultScript receives the index.
        panel_result.SetActive(true);
        resultScript.SetJieMengInfo(mIndex);
    }
    void ClickBtn_No()
    {
        this.gameObject.SetActive(false);
    }
}
