/*
 * Shows details for one building chosen by an index from 0 to 10: its title, description, current
 * level and upgrade cost, plus which of the advance, buy and build buttons are visible. SetInfo
 * stores the index and fills every label for it. The buttons hide this panel and open another one.
 * The advance and buy panels receive the stored index. The build button picks the wonder-build or
 * house-build panel by comparing its label text with the strings SetInfo wrote.
 */
using UnityEngine;

public class JianZhu_Detail_Panel : MonoBehaviour {

    /// <summary>
    /// info_1 holds the description, info_2 and info_2_1 the level caption and value, info_3 the
    /// cost caption, and info_3_1 to info_3_4 up to four cost lines. Unused ones are blanked on
    /// each call so text from the previous building doesn't stay.
    /// </summary>
    public UILabel info_1, info_2, info_2_1, info_3, info_3_1, info_3_2, info_3_3, info_3_4;
    public UILabel title_Label;
    public UIButton btn_Close;
    public UIButton btn_advance;
    public UIButton btn_buy;
    public UIButton btn_build;
    public UILabel label_advance;
    public UILabel label_buy;
    public UILabel label_build;
    public JianZhu_Btn_Advance_Panel btnAdvanceScript;
    public JianZhu_Btn_Buy_Panel btnBuyScript;
    public JianZhu_Btn_Build_Panel btnBuildScript;
    public JianZhu_Btn_BuildZhuWu_Panel btnBuildZhuWuScript;
    /// <summary>
    /// Index from the last SetInfo call, forwarded to the advance and buy panels.
    /// </summary>
    private int mIndex;

    /// <summary>
    /// All four buttons share one handler-binding pattern; the method name strings must match the
    /// ClickBtn_ methods.
    /// </summary>
    void Start()
    {
        EventDelegate onClick = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(onClick);
        onClick = new EventDelegate(this, "ClickBtn_Advance");
        btn_advance.onClick.Add(onClick);
        onClick = new EventDelegate(this, "ClickBtn_Buy");
        btn_buy.onClick.Add(onClick);
        onClick = new EventDelegate(this, "ClickBtn_Build");
        btn_build.onClick.Add(onClick);
    }

    void ClickBtn_Close()
    {
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Hides this panel and activates the advance panel before passing it the building index.
    /// </summary>
    void ClickBtn_Advance()
    {
        this.gameObject.SetActive(false);
        btnAdvanceScript.gameObject.SetActive(true);
        btnAdvanceScript.SetInfo(mIndex);
    }
    /// <summary>
    /// The buy button is visible only for indexes 0–3, which the buy panel maps to farmers and the
    /// three soldier kinds.
    /// </summary>
    void ClickBtn_Buy()
    {
        this.gameObject.SetActive(false);
        btnBuyScript.gameObject.SetActive(true);
        btnBuyScript.SetInfo(mIndex);
    }
    /// <summary>
    /// Dispatches on the label text set by SetInfo: index 8 writes the wonder text and index 0 the
    /// house text. Changing either string in SetInfo without changing it here leaves the button
    /// doing nothing.
    /// </summary>
    void ClickBtn_Build()
    {
        if (label_build.text == "建造奇迹")
        {
            // The wonder build panel is only activated here, without a SetInfo call; the house
            // panel below gets SetInfo.
            this.gameObject.SetActive(false);
            btnBuildScript.gameObject.SetActive(true);
        }
        else if (label_build.text == "建造住屋")
        {
            this.gameObject.SetActive(false);
            btnBuildZhuWuScript.gameObject.SetActive(true);
            btnBuildZhuWuScript.SetInfo();
        }
    }

    /// <summary>
    /// Every branch sets button visibility and the labels for one building. Indexes outside 0–10
    /// only change the title.
    /// </summary>
    public void SetInfo(int i)
    {
        mIndex = i;
        title_Label.text = GameTextManager.jianZhu_name[i];
        // Index 0 (houses): the buy and build buttons show, there is no upgrade, and the level and
        // cost labels are cleared.
        if (mIndex == 0)
        {
            btn_advance.gameObject.SetActive(false);
            btn_buy.gameObject.SetActive(true);
            btn_build.gameObject.SetActive(true);
            label_buy.text = "购买农民";
            label_build.text = "建造住屋";
            info_1.text = "住屋中可以购买农民，以及购买住屋。每个住屋可以提供10个人口，购买农民和士兵需要有足够的人口。住屋不可以升级。";
            info_2.text = "";
            info_2_1.text = "";
            info_3.text = "";
            info_3_1.text = "";
            info_3_2.text = "";
            info_3_3.text = "";
            info_3_4.text = "";
        }
        else if (mIndex == 1)
        {
            // Indexes 1–3 are the training camps: upgrade and buy are shown. The effect percent
            // and level limit come from jianZhu[mIndex], and the level from GetBuluo_jianZhu_level
            // with the same index.
            btn_advance.gameObject.SetActive(true);
            btn_buy.gameObject.SetActive(true);
            btn_build.gameObject.SetActive(false);
            label_buy.text = "购买步兵";
            info_1.text = "步兵训练营中可以购买步兵。步兵训练营每升级一次，可以提升" + GameTextManager.jianZhu[mIndex].advance_effect + "%的步兵的攻击力和防御力。最高可以升级到"+GameTextManager.jianZhu[mIndex].advance_limit+"级。";
            info_2.text = "当前等级：";
            info_2_1.text = GameDataManager.GetBuluo_jianZhu_level(1).ToString() + "级";
            info_3.text = "升级所需：";
            info_3_1.text = "食物  " + GameTextManager.jianZhu[mIndex].advance_food;
            info_3_2.text = "木材  " + GameTextManager.jianZhu[mIndex].advance_wood;
            info_3_3.text = "";
            info_3_4.text = "";
        }
        else if (mIndex == 2)
        {
            // This camp's upgrade costs three resources (food, wood, stone), so three cost lines
            // are filled.
            btn_advance.gameObject.SetActive(true);
            btn_buy.gameObject.SetActive(true);
            btn_build.gameObject.SetActive(false);
            label_buy.text = "购买弓兵";
            info_1.text = "弓兵训练营中可以购买步兵。弓兵训练营每升级一次，可以提升" + GameTextManager.jianZhu[mIndex].advance_effect + "%的弓兵的攻击力和防御力。最高可以升级到" + GameTextManager.jianZhu[mIndex].advance_limit + "级。";
            info_2.text = "当前等级：";
            info_2_1.text = GameDataManager.GetBuluo_jianZhu_level(2).ToString() + "级";
            info_3.text = "升级所需：";
            info_3_1.text = "食物  " + GameTextManager.jianZhu[mIndex].advance_food;
            info_3_2.text = "木材  " + GameTextManager.jianZhu[mIndex].advance_wood;
            info_3_3.text = "石料  " + GameTextManager.jianZhu[mIndex].advance_stone;
            info_3_4.text = "";
        }
        else if (mIndex == 3)
        {
            // This camp's upgrade costs food and stone only.
            btn_advance.gameObject.SetActive(true);
            btn_buy.gameObject.SetActive(true);
            btn_build.gameObject.SetActive(false);
            label_buy.text = "购买骑兵";
            info_1.text = "骑兵训练营中可以购买步兵。骑兵训练营每升级一次，可以提升" + GameTextManager.jianZhu[mIndex].advance_effect + "%的骑兵的攻击力和防御力。最高可以升级到"+GameTextManager.jianZhu[mIndex].advance_limit+"级。";
            info_2.text = "当前等级：";
            info_2_1.text = GameDataManager.GetBuluo_jianZhu_level(3).ToString() + "级";
            info_3.text = "升级所需：";
            info_3_1.text = "食物  " + GameTextManager.jianZhu[mIndex].advance_food;
            info_3_2.text = "石料  " + GameTextManager.jianZhu[mIndex].advance_stone;
            info_3_3.text = "";
            info_3_4.text = "";
        }
        else if (mIndex == 4)
        {
            // Indexes 4–7 are resource buildings: upgrade only, with a single cost line each. The
            // buy and build labels are left as they were because those buttons are hidden.
            btn_advance.gameObject.SetActive(true);
            btn_buy.gameObject.SetActive(false);
            btn_build.gameObject.SetActive(false);
            info_1.text = "木材场每升级一次，可以提升" + GameTextManager.jianZhu[mIndex].advance_effect + "%的木材采集效率。最高可以升级到" + GameTextManager.jianZhu[mIndex].advance_limit + "级。";
            info_2.text = "当前等级：";
            info_2_1.text = GameDataManager.GetBuluo_jianZhu_level(4).ToString() + "级";
            info_3.text = "升级所需：";
            info_3_1.text = "木材  " + GameTextManager.jianZhu[mIndex].advance_wood;
            info_3_2.text = "";
            info_3_3.text = "";
            info_3_4.text = "";
        }
        else if (mIndex == 5)
        {
            btn_advance.gameObject.SetActive(true);
            btn_buy.gameObject.SetActive(false);
            btn_build.gameObject.SetActive(false);
            info_1.text = "石料场每升级一次，可以提升" + GameTextManager.jianZhu[mIndex].advance_effect + "%的石料采集效率。最高可以升级到" + GameTextManager.jianZhu[mIndex].advance_limit + "级。";
            info_2.text = "当前等级：";
            info_2_1.text = GameDataManager.GetBuluo_jianZhu_level(5).ToString() + "级";
            info_3.text = "升级所需：";
            info_3_1.text = "石料  " + GameTextManager.jianZhu[mIndex].advance_stone;
            info_3_2.text = "";
            info_3_3.text = "";
            info_3_4.text = "";
        }
        else if (mIndex == 6)
        {
            btn_advance.gameObject.SetActive(true);
            btn_buy.gameObject.SetActive(false);
            btn_build.gameObject.SetActive(false);
            info_1.text = "金矿场每升级一次，可以提升" + GameTextManager.jianZhu[mIndex].advance_effect + "%的金矿采集效率。最高可以升级到" + GameTextManager.jianZhu[mIndex].advance_limit + "级。";
            info_2.text = "当前等级：";
            info_2_1.text = GameDataManager.GetBuluo_jianZhu_level(6).ToString() + "级";
            info_3.text = "升级所需：";
            info_3_1.text = "金矿  " + GameTextManager.jianZhu[mIndex].advance_gold;
            info_3_2.text = "";
            info_3_3.text = "";
            info_3_4.text = "";
        }
        else if (mIndex == 7)
        {
            btn_advance.gameObject.SetActive(true);
            btn_buy.gameObject.SetActive(false);
            btn_build.gameObject.SetActive(false);
            // Index 7 raises food output but is upgraded with wood, as the cost line shows.
            info_1.text = "田地每升级一次，可以提升" + GameTextManager.jianZhu[mIndex].advance_effect + "%的食物采集效率。最高可以升级到" + GameTextManager.jianZhu[mIndex].advance_limit + "级。";
            info_2.text = "当前等级：";
            info_2_1.text = GameDataManager.GetBuluo_jianZhu_level(7).ToString() + "级";
            info_3.text = "升级所需：";
            info_3_1.text = "木材  " + GameTextManager.jianZhu[mIndex].advance_wood;
            info_3_2.text = "";
            info_3_3.text = "";
            info_3_4.text = "";
        }
        else if (mIndex == 8)
        {
            // Index 8 (wonder): only the build button shows, no level is shown, and all four cost
            // lines list the build cost from jianZhu[8].
            btn_advance.gameObject.SetActive(false);
            btn_buy.gameObject.SetActive(false);
            btn_build.gameObject.SetActive(true);
            label_build.text = "建造奇迹";
            info_1.text = "世界奇观可以训练特殊兵种，不可以升级。";
            info_2.text = "";
            info_2_1.text = "";
            info_3.text = "升级所需：";
            info_3_1.text = "食物  " + GameTextManager.jianZhu[mIndex].advance_food;
            info_3_2.text = "木材  " + GameTextManager.jianZhu[mIndex].advance_wood;
            info_3_3.text = "石料  " + GameTextManager.jianZhu[mIndex].advance_stone;
            info_3_4.text = "金矿  " + GameTextManager.jianZhu[mIndex].advance_gold;
        }
        else if (mIndex == 9)
        {
            // Index 9 needs all four resources to upgrade.
            btn_advance.gameObject.SetActive(true);
            btn_buy.gameObject.SetActive(false);
            btn_build.gameObject.SetActive(false);
            info_1.text = "医疗所每升级一次，可以提升" + GameTextManager.jianZhu[mIndex].advance_effect + "%的，在战斗结束时的阵亡士兵复活数量。最高可以升级到" + GameTextManager.jianZhu[mIndex].advance_limit + "级。";
            info_2.text = "当前等级：";
            info_2_1.text = GameDataManager.GetBuluo_jianZhu_level(9).ToString() + "级";
            info_3.text = "升级所需：";
            info_3_1.text = "食物  " + GameTextManager.jianZhu[mIndex].advance_food;
            info_3_2.text = "木材  " + GameTextManager.jianZhu[mIndex].advance_wood;
            info_3_3.text = "石料  " + GameTextManager.jianZhu[mIndex].advance_stone;
            info_3_4.text = "金矿  " + GameTextManager.jianZhu[mIndex].advance_gold;
        }
        else if (mIndex == 10)
        {
            // Index 10 needs only wood to upgrade.
            btn_advance.gameObject.SetActive(true);
            btn_buy.gameObject.SetActive(false);
            btn_build.gameObject.SetActive(false);
            info_1.text = "哨塔每升级一次，可以提升" + GameTextManager.jianZhu[mIndex].advance_effect + "%的搜索到其他国家据点的概率。最高可以升级到" + GameTextManager.jianZhu[mIndex].advance_limit + "级。";
            info_2.text = "当前等级：";
            info_2_1.text = GameDataManager.GetBuluo_jianZhu_level(10).ToString() + "级";
            info_3.text = "升级所需：";
            info_3_1.text = "木材  " + GameTextManager.jianZhu[mIndex].advance_wood;
            info_3_2.text = "";
            info_3_3.text = "";
            info_3_4.text = "";
        }
    }




}
