/*
 * Shows the tribe's current era and the cost of the next one, and performs the upgrade. SetInfo
 * reads a four-resource price from GameTextManager.shiDaiTotal[century + 1] and caches whether
 * current stock covers it. The level button then spends that cached price and raises the century
 * by one. After each click the main UI is redrawn and SetInfo runs again to price the following
 * era. Century 2 is the highest; closing hides the panel rather than destroying it.
 */
using UnityEngine;

public class ShiDai_Info_Panel : MonoBehaviour
{
    public UIButton btn_Close;
    public UIButton btn_LeveL;
    public UILabel info;
    public UILabel myShiDai;
    public UILabel[] resouce_need;
    public UILabel[] resouce_have;

    /// <summary>
    /// Price for resource ids 0 to 3, plus whether stock covered it; both are snapshots from the
    /// last SetInfo, and the level button uses them as they were then.
    /// </summary>
    int[] onePrice;
    bool canBuilt;

    #region 初始化面板
    // Start is called before the first frame update
    void Start()
    {
        EventDelegate EventOnClick = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(EventOnClick);

        EventDelegate EventOnClick_1 = new EventDelegate(this, "ClickBtn_Level");
        btn_LeveL.onClick.Add(EventOnClick_1);
    }
    #endregion

    #region 关闭按钮
    void ClickBtn_Close()
    {
        this.gameObject.SetActive(false);
    }
    #endregion

    #region 升级按钮
    void ClickBtn_Level()
    {
        // canBuilt stays false until SetInfo has run, so an earlier click spends nothing and never
        // reads the still-null onePrice.
        if (canBuilt) {
            int resourceNow;
            for (int i = 0; i < 4; i++) {
                resourceNow = GameDataManager.GetBuluo_resourceNum(i);
                resourceNow -= onePrice[i];
                GameDataManager.SetBuluo_resourceNum(i, resourceNow);
            }
            // The SetInfo call below then reads the new century; for example, 0 becomes 1 and the
            // price moves to shiDaiTotal[2].
            GameDataManager.SetCentury(GameDataManager.GetCentury() + 1);
        }

        GameDataManager.mainUI.UpdateUI();
        this.SetInfo();
    }
    #endregion

    #region 设定所有显示内容
    public void SetInfo() {
        if (GameDataManager.GetCentury() < 2) {
            myShiDai.text = GameDataManager.GetCenturyName();
        } else if (GameDataManager.GetCentury() == 2) {
            myShiDai.text = GameDataManager.GetCenturyName() + "(最高)";
        }

        int index = GameDataManager.GetCentury();
        if (index == 0) {
            info.text = "升级至铜器时代，可以将当前的初级士兵，提升至中级。大幅度提高士兵的攻击力和防御力。";
        } else if (index == 1) {
            info.text = "升级至铁器时代，可以将当前的中级士兵，提升至高级。大幅度提高士兵的攻击力和防御力。";
        } else if (index == 2) {
            info.text = "已经拥有了高级士兵，士兵已经达到最大的攻击力和防御力。";
        }

        resouce_have[0].text = GameDataManager.GetBuluo_resourceNum(0).ToString();
        resouce_have[1].text = GameDataManager.GetBuluo_resourceNum(1).ToString();
        resouce_have[2].text = GameDataManager.GetBuluo_resourceNum(2).ToString();
        resouce_have[3].text = GameDataManager.GetBuluo_resourceNum(3).ToString();

        onePrice = new int[4];
        if (GameDataManager.GetCentury() < 2) {
            // The price is for the next era: century 0 reads entry 1, and century 1 reads entry 2.
            onePrice[0] = GameTextManager.shiDaiTotal[index + 1].price_food;
            onePrice[1] = GameTextManager.shiDaiTotal[index + 1].price_wood;
            onePrice[2] = GameTextManager.shiDaiTotal[index + 1].price_stone;
            onePrice[3] = GameTextManager.shiDaiTotal[index + 1].price_gold;

            resouce_need[0].text = onePrice[0].ToString();
            resouce_need[1].text = onePrice[1].ToString();
            resouce_need[2].text = onePrice[2].ToString();
            resouce_need[3].text = onePrice[3].ToString();

            canBuilt = false;
            // All four resources must meet their price; horses (id 4) are not part of the cost.
            if (GameDataManager.GetBuluo_resourceNum(0) >= onePrice[0] && GameDataManager.GetBuluo_resourceNum(1) >= onePrice[1] && GameDataManager.GetBuluo_resourceNum(2) >= onePrice[2] && GameDataManager.GetBuluo_resourceNum(3) >= onePrice[3]) {
                canBuilt = true;
            }

        } else if (GameDataManager.GetCentury() == 2) {
            resouce_need[0].text = "无";
            resouce_need[1].text = "无";
            resouce_need[2].text = "无";
            resouce_need[3].text = "无";
            // At the top century no price is shown and the level button spends nothing.
            canBuilt = false;
        }

    }
    #endregion
}
