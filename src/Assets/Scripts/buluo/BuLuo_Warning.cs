/*
 * Shows a warning dialog whose text the caller picks with SetInfo. Closing it with either button
 * resumes the month plan through NextYear_ActionManager and then destroys the dialog.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class BuLuo_Warning : MonoBehaviour
{
    UIButton btn_Close;
    UIButton btn_OK;

    public UILabel label_info;


    void Start()
    {
        btn_Close = transform.Find("Close_Button").GetComponent<UIButton>();
        EventDelegate eventDelegate_close = new EventDelegate(this, "Clickbtn_Close");
        btn_Close.onClick.Add(eventDelegate_close);

        btn_OK = transform.Find("OK_Button").GetComponent<UIButton>();
        EventDelegate eventDelegate_OK = new EventDelegate(this, "Clickbtn_OK");
        btn_OK.onClick.Add(eventDelegate_OK);
    }

    /// <summary>
    /// A num of 0 gives the message about the item-count limit and 1 the message about the
    /// discovered-stronghold limit; any other value leaves the label's existing text.
    /// </summary>
    public void SetInfo(int num)
    {
        if (num == 0)
        {
            label_info.text = "物品的数量已经达到了30个。\r\n\r\n只有物品的数量低于30个的时候，才有机会掉落新的道具。\r\n\r\n可丢弃宝物，来减少宝物的总数量。";
        }
        else if (num == 1)
        {
            label_info.text = "已发现的据点的数量已经达到了30个。\r\n\r\n只有数量低于30个的时候，才有机会发现新的据点。\r\n\r\n可以通过战争的手段消灭其他的据点，来降低已发现的据点数量。";
        }
    }



    void Clickbtn_Close()
    {
        // The plan is resumed before the dialog is destroyed; OK does the same, so every way out
        // continues the month.
        NextYear_ActionManager.GetInstance().MonthPlanContinue();
        Destroy(gameObject);
    }
    void Clickbtn_OK()
    {
        NextYear_ActionManager.GetInstance().MonthPlanContinue();
        Destroy(gameObject);
    }
}
