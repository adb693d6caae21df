/*
 * Lists the tribe's resources in a scrolling panel with one row per entry in buluo_resource. Rows
 * are built once in Start and refreshed each time the panel is re-enabled.
 */
using UnityEngine;

public class Resource_Info_Panel : MonoBehaviour
{

    UIButton btn_Close;
    public GameObject scroll_prefab;
    public GameObject scroll_prefab_parent;
    Resource_InfoElement[] elementScripts;
    int totalElmentAmount;

    // Use this for initialization
    void Start()
    {
        SetScrollViewElements();

        btn_Close = transform.Find("Info_1_Sprite/Close_Button").GetComponent<UIButton>();
        EventDelegate clickBtn_Close = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(clickBtn_Close);

    }

    void OnEnable()
    {
        // OnEnable runs before Start on first activation, while elementScripts is still null; the
        // first fill therefore happens in SetScrollViewElements.
        if (elementScripts != null)
        {
            for (int i = 0; i < elementScripts.Length; i++)
            {
                elementScripts[i].SetInfo(i);
            }
        }
    }


    /// <summary>
    /// 设置面板的信息
    /// </summary>
    void SetScrollViewElements()
    {
        // The row count is fixed when the rows are built, so later refreshes only update those
        // existing rows.
        totalElmentAmount = GameDataManager.gameData.buluo_resource.Count;
        int elementInterval = 100; //每个父单位的间隔是100
        GameObject[] elements = UIRootManager.GetInstance().SetScrollViewElements(scroll_prefab, scroll_prefab_parent, this.gameObject, totalElmentAmount, elementInterval);
        elementScripts = new Resource_InfoElement[totalElmentAmount];
        for (int i = 0; i < totalElmentAmount; i++)
        {
            elementScripts[i] = elements[i].GetComponent<Resource_InfoElement>();
            elementScripts[i].SetInfo(i);
        }
    }

    /// <summary>
    /// 关闭按钮
    /// </summary>
    void ClickBtn_Close()
    {
        // Closing only hides the panel, so the rows survive and are refreshed by OnEnable when it
        // is reopened.
        this.gameObject.SetActive(false);
    }
}
