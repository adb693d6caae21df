/*
 * Builds the wonder, whose costs come from jianZhu[8] across four resources. SetInfo has to run
 * before a build click, since it fills onePrice and sets canBuilt. ClickBtn_Build deducts each
 * price and marks the wonder built through SetQiJiBuilt(1). It then refreshes, hides this panel
 * and opens the sibling JianZhu_Btn_QiYiBuy_Panel.
 */
using UnityEngine;

public class JianZhu_Btn_Build_Panel : MonoBehaviour
{
    public UIButton btn_Close;
    public UILabel[] resouce_need;
    public UILabel[] resouce_have;
    public UIButton btn_build;

    int[] onePrice;
    /// <summary>
    /// Set only in SetInfo, so it reflects resources at the last SetInfo call, not at click time.
    /// </summary>
    bool canBuilt;
    // Use this for initialization
    void Start()
    {
        EventDelegate ed = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(ed);
        EventDelegate ed2 = new EventDelegate(this, "ClickBtn_Build");
        btn_build.onClick.Add(ed2);

    }

    void ClickBtn_Close()
    {
        gameObject.SetActive(false);
    }
    void ClickBtn_Build()
    {
        if (canBuilt == true)
        {
            int temp = 0;
            // Covers resources 0 to 3, matching the four entries of onePrice.
            for (int i = 0; i < 4; i++)
            {
                temp = GameDataManager.GetBuluo_resourceNum(i);
                temp -= onePrice[i];
                GameDataManager.SetBuluo_resourceNum(i, temp);
            }
            GameDataManager.SetQiJiBuilt(1);
            GameDataManager.mainUI.UpdateUI();
            // Recomputes prices, stock labels and canBuilt from the reduced resources.
            SetInfo();


            gameObject.SetActive(false);

            // The purchase panel is found by name under the same parent.
            GameObject buyPanel = transform.parent.Find("JianZhu_Btn_QiYiBuy_Panel").gameObject;
            buyPanel.SetActive(true);
            buyPanel.GetComponent<JianZhu_Btn_QiYiBuy_Panel>().SetInfo();
        }
        else
        {
            Buluo_News_Label.AddText("资源不足以建造奇迹。");
        }

    }
    public void SetInfo()
    {
        onePrice = new int[4];
        //设置升级需要资源的价格
        onePrice[0] = GameTextManager.jianZhu[8].advance_food;
        onePrice[1] = GameTextManager.jianZhu[8].advance_wood;
        onePrice[2] = GameTextManager.jianZhu[8].advance_stone;
        onePrice[3] = GameTextManager.jianZhu[8].advance_gold;
        resouce_need[0].text = onePrice[0].ToString();
        resouce_need[1].text = onePrice[1].ToString();
        resouce_need[2].text = onePrice[2].ToString();
        resouce_need[3].text = onePrice[3].ToString();

        //现有资源数量
        resouce_have[0].text = GameDataManager.GetBuluo_resourceNum(0).ToString();
        resouce_have[1].text = GameDataManager.GetBuluo_resourceNum(1).ToString();
        resouce_have[2].text = GameDataManager.GetBuluo_resourceNum(2).ToString();
        resouce_have[3].text = GameDataManager.GetBuluo_resourceNum(3).ToString();

        //控制建筑按钮状态
        canBuilt = false;
        // All four costs must be met. For example, 100 food against a food price of 120 fails even
        // if the other three are covered.
        if (GameDataManager.GetBuluo_resourceNum(0) >= onePrice[0] && GameDataManager.GetBuluo_resourceNum(1) >= onePrice[1] &&
            GameDataManager.GetBuluo_resourceNum(2) >= onePrice[2] && GameDataManager.GetBuluo_resourceNum(3) >= onePrice[3])
        {
            canBuilt = true;
        }
    }
}
