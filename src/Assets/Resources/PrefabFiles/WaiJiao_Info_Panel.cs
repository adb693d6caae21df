/*
 * Lists the other tribes in a scroll view for the diplomacy screen. Each row is a
 * WaiJiao_BuLuoElement named buluo_<i>, filled from buluo_qiTa. Rows are built in Start and
 * refreshed on each re-enable. RemoveScrollViewElements deletes rows by those names, and the Close
 * button destroys the whole panel.
 */
using UnityEngine;

public class WaiJiao_Info_Panel : MonoBehaviour
{

    UIButton btn_Question;
    UIButton btn_Close;
    public GameObject scroll_prefab;
    public GameObject scroll_prefab_parent;
    WaiJiao_BuLuoElement[] elementScripts;

    // Use this for initialization
    void Start()
    {

        SetScrollViewElements();


        btn_Question = transform.Find("Info_1_Sprite/Question_Button").GetComponent<UIButton>();
        EventDelegate clickBtn_Question = new EventDelegate(this, "ClickBtn_Question");
        btn_Question.onClick.Add(clickBtn_Question);
        btn_Close = transform.Find("Info_1_Sprite/Close_Button").GetComponent<UIButton>();
        EventDelegate clickBtn_Close = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(clickBtn_Close);
    }

    void OnEnable()
    {
        // Null on the first enable, because OnEnable runs before Start builds the rows.
        if (elementScripts != null)
        {
            for (int i = 0; i < elementScripts.Length; i++)
            {
                elementScripts[i].SetInfo(i);
            }
        }
    }

    /// <summary>
    /// 删除背包中的元素
    /// </summary>
    /// @param num 要删除的背包中的元素，这些值要保证已经使用过
    public void RemoveScrollViewElements(int num)
    {
        for (int i = 0; i < num; i++)
        {
            // This relies on the buluo_<i> naming set in SetScrollViewElements. Missing rows are
            // skipped, and elementScripts keeps its old entries.
            Transform element = scroll_prefab_parent.transform.Find("buluo_" + i);
            if (element != null && element.gameObject != null)
            {
                GameObject.Destroy(element.gameObject);
            }
        }
    }

    public void SetScrollViewElements()
    {
        int totalElementAmount = GameDataManager.gameData.buluo_qiTa.Count;
        int elementInterval = 100; //每个父单位的间隔是100
        GameObject[] elements = UIRootManager.GetInstance().SetScrollViewElements(scroll_prefab, scroll_prefab_parent, this.gameObject, totalElementAmount, elementInterval);
        elementScripts = new WaiJiao_BuLuoElement[totalElementAmount];
        //背包序列重新为0开始的
        for (int i = 0; i < totalElementAmount; i++)
        {
            elementScripts[i] = elements[i].GetComponent<WaiJiao_BuLuoElement>();
            elementScripts[i].SetInfo(i);
            // The row is renamed after SetInfo, and the name is what RemoveScrollViewElements
            // searches for.
            elements[i].name = "buluo_" + i;
        }
    }

    /// <summary>
    /// 关闭按钮
    /// </summary>
    void ClickBtn_Close()
    {
        this.gameObject.SetActive(false);
        // Unlike the resource panel, closing destroys this panel, so reopening needs a new
        // instance whose Start rebuilds the rows.
        GameObject.Destroy(this.gameObject);
    }

    /// <summary>
    /// 点击问号
    /// </summary>
    void ClickBtn_Question()
    {
        // The detail panel is a child of this panel and is only activated here; nothing in this
        // class hides it.
        transform.Find("WaiJiao_Detail_Panel").gameObject.SetActive(true);
    }
}
