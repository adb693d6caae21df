/*
 * Shows and performs one building upgrade for the index given to SetInfo. SetInfo stores the
 * index, reads the level, limit, effect text and a four-resource price from
 * GameTextManager.jianZhu, shows the needed amounts beside the held ones, and decides canAdvanced.
 * ClickBtn_Level relies on that cached decision and price: it deducts the price, raises the level,
 * refreshes the main UI and calls SetInfo again so the next upgrade is checked anew. SetInfo must
 * run before the level button is clicked, because onePrice is created there.
 */
using UnityEngine;

public class JianZhu_Btn_Advance_Panel : MonoBehaviour {
    public UIButton btn_Close;

    /// <summary>
    /// The building index from the last SetInfo call, which ClickBtn_Level upgrades.
    /// </summary>
    int mIndex;

    public UILabel title;
    public UILabel currentLevel;
    public UILabel info;

    public UILabel[] resouce_need;
    public UILabel[] resouce_have;

    public UIButton btn_level;

    /// <summary>
    /// The cost of one upgrade for resource slots 0 to 3, rebuilt on each SetInfo call.
    /// </summary>
    int[] onePrice;
    /// <summary>
    /// The result of the last affordability and level-limit check, which is not recomputed at click
    /// time.
    /// </summary>
    bool canAdvanced;
    // Use this for initialization
    void Start ()
    {
        EventDelegate ed = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(ed);

        EventDelegate ed2 = new EventDelegate(this, "ClickBtn_Level");
        btn_level.onClick.Add(ed2);
    }

    void ClickBtn_Close()
    {
        gameObject.SetActive(false);
    }

    void ClickBtn_Level()
    {
        if(canAdvanced == true)
        {
            int temp = 0;
            // Only slots 0 to 3 are charged; for example, 500 held minus a price of 120 stores
            // 380.
            for(int i = 0;i<4;i++)
            {
                temp = GameDataManager.GetBuluo_resourceNum(i);
                temp -= onePrice[i];
                GameDataManager.SetBuluo_resourceNum(i, temp);
            }

            int currentTemp = GameDataManager.GetBuluo_jianZhu_level(mIndex);
            currentTemp++;
            GameDataManager.SetBuluo_jianZhu_level(mIndex, currentTemp);
            GameDataManager.mainUI.UpdateUI();
            // Running SetInfo again refreshes the shown level and held amounts and reevaluates
            // canAdvanced, which turns false once the new level reaches advance_limit.
            SetInfo(mIndex);
        }
        else
        {
            Buluo_News_Label.AddText("资源不足以升级建筑物。");
        }
    }
    public void SetInfo(int i)
    {
        mIndex = i;
        onePrice = new int[4];


        // At or above the limit, the label shows the limit itself with the max marker; for
        // example, limit 5 and level 5 show "5级(最高)".
        if (GameDataManager.GetBuluo_jianZhu_level(i) < GameTextManager.jianZhu[i].advance_limit)
            currentLevel.text = GameDataManager.GetBuluo_jianZhu_level(i).ToString()+"级";
        else currentLevel.text = GameTextManager.jianZhu[i].advance_limit + "级(最高)";

        if(mIndex == 0){
            
        }
        else if(mIndex == 1)
        {
            title.text = "升级步兵营";
            info.text = "可以升级步兵的攻防，每升级一次可以增加步兵的攻击力和防御力："+GameTextManager.jianZhu[i].advance_effect+"%";
        }
        else if (mIndex == 2)
        {
            title.text = "升级弓兵营";
            info.text = "可以升级弓兵的攻防，每升级一次可以增加弓兵的攻击力和防御力：" + GameTextManager.jianZhu[i].advance_effect + "%";
        }
        else if (mIndex == 3)
        {
            title.text = "升级骑兵营";
            info.text = "可以升级骑兵的攻防，每升级一次可以增加骑兵的攻击力和防御力：" + GameTextManager.jianZhu[i].advance_effect + "%";
        }
        else if (mIndex == 4)
        {
            title.text = "升级木材场";
            info.text = "可以升级木材场，每升级一次可以增加木材获得速度：" + GameTextManager.jianZhu[i].advance_effect + "%";
        }
        else if (mIndex == 5)
        {
            title.text = "升级石料场";
            info.text = "可以升级石料场，每升级一次可以增加石料获得速度：" + GameTextManager.jianZhu[i].advance_effect + "%";
        }
        else if (mIndex == 6)
        {
            title.text = "升级金矿场";
            info.text = "可以升级金矿场，每升级一次可以增加金矿获得速度：" + GameTextManager.jianZhu[i].advance_effect + "%";
        }
        else if (mIndex == 7)
        {
            title.text = "升级田地";
            info.text = "可以升级田地，每升级一次可以增加食物获得速度：" + GameTextManager.jianZhu[i].advance_effect + "%";
        }
        else if (mIndex == 9)
        {
            title.text = "医疗所";
            info.text = "可以升级医疗所，每升级一次可以增加战斗后复活已阵亡士兵数量的：" + GameTextManager.jianZhu[i].advance_effect + "%";
        }
        else if (mIndex == 10)
        {
            title.text = "哨塔";
            info.text = "可以升级哨塔，每升级一次可以增加找到其他国家据点的机率：" + GameTextManager.jianZhu[i].advance_effect + "%";
        }

        //设置升级需要资源的价格
        onePrice[0] = GameTextManager.jianZhu[i].advance_food;
        // The price slots follow the same resource order, 0 to 3, used by GetBuluo_resourceNum and
        // by the deduction loop.
        onePrice[1] = GameTextManager.jianZhu[i].advance_wood;
        onePrice[2] = GameTextManager.jianZhu[i].advance_stone;
        onePrice[3] = GameTextManager.jianZhu[i].advance_gold;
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
        canAdvanced = false;
        // An upgrade is allowed only if all four held amounts cover their prices and the level is
        // below advance_limit; for example, 99 food against a food price of 100 leaves canAdvanced
        // false.
        if (GameDataManager.GetBuluo_resourceNum(0) >= onePrice[0] && GameDataManager.GetBuluo_resourceNum(1) >= onePrice[1] &&
            GameDataManager.GetBuluo_resourceNum(2) >= onePrice[2] && GameDataManager.GetBuluo_resourceNum(3) >= onePrice[3] &&GameDataManager.GetBuluo_jianZhu_level(i) < GameTextManager.jianZhu[i].advance_limit)
        {
            canAdvanced = true;
        }
      
    }
}
