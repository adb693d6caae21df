/*
 * Builds houses by spending wood. SetInfo resets the typed quantity and refreshes the labels. Four
 * buttons feed ClickBtn_Build with either the typed amount or a fixed 1, 100 or 10000.
 * ClickBtn_Build recomputes how many units the current wood affords and caps the request to that.
 * It then deducts the wood, adds ten houses per unit and refreshes both this panel and the main
 * UI.
 */
using UnityEngine;

public class JianZhu_Btn_BuildZhuWu_Panel : MonoBehaviour
{
    public UIButton btn_Close;
    int theIndex;
    public UILabel title;
    public UILabel buy_Num;//购买数量
    public UILabel[] resouce_need;
    public UILabel[] resouce_have;
    public UILabel zhuwu_Num;
    public UIButton btn_build;

    public UIButton btn_buy_1;
    public UIButton btn_buy_2;
    public UIButton btn_buy_3;

    /// <summary>
    /// Number of units the current wood pays for, set only by SetMaxNum.
    /// </summary>
    int houseMax;
    // Use this for initialization
    void Start()
    {
        EventDelegate ed = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(ed);
        EventDelegate ed2 = new EventDelegate(this, "ClickBtn_Build_Num");
        btn_build.onClick.Add(ed2);

        EventDelegate ed3 = new EventDelegate(this, "ClickBtn_Build_1");
        btn_buy_1.onClick.Add(ed3);
        EventDelegate ed4 = new EventDelegate(this, "ClickBtn_Build_2");
        btn_buy_2.onClick.Add(ed4);
        EventDelegate ed5 = new EventDelegate(this, "ClickBtn_Build_3");
        btn_buy_3.onClick.Add(ed5);

        
        buy_Num.text = "0";
    }

    void ClickBtn_Close()
    {
        gameObject.SetActive(false);
    }

    void ClickBtn_Build_Num()
    {
        // The typed amount goes through the same zero check and cap as the fixed buttons.
        ClickBtn_Build(int.Parse(buy_Num.text));
    }
    void ClickBtn_Build_1()
    {
        ClickBtn_Build(1);
    }
    void ClickBtn_Build_2()
    {
        ClickBtn_Build(100);
    }
    void ClickBtn_Build_3()
    {
        ClickBtn_Build(10000);
    }
    void ClickBtn_Build(int buyNum)
    {

        // The cap is recomputed first so it reflects wood spent elsewhere since the panel was
        // opened.
        SetMaxNum();
        if (buyNum <= 0) return;

        if(houseMax <= 0)
        {
            Buluo_News_Label.AddText("资源不足，无法建造住屋");
            return;
        }

        // Example: with 250 wood at 50 per unit, houseMax is 5, so a request for 100 builds 5
        // units.
        if(houseMax < buyNum)
        {
            buyNum = houseMax;
        }
        //改变木材资源数量
        int tempNum = GameDataManager.GetBuluo_resourceNum(1);    
        // Continuing the example, 5 units at 50 wood each remove 250 wood, leaving 0.
        tempNum -= (buyNum * GameTextManager.jianZhu[0].advance_wood);
        GameDataManager.SetBuluo_resourceNum(1, tempNum );
        //增加房屋数量
        GameDataManager.SetFangWu_total(GameDataManager.GetFangWu_total() + buyNum * 10);

        //显示房屋数量
        zhuwu_Num.text = "住屋数量：" + GameDataManager.GetFangWu_total();
        //显示购买消息
        Buluo_News_Label.AddText("我方成功购买了" + buyNum + "个房屋");
        //更新主界面
        GameDataManager.mainUI.UpdateUI();             
        // Run again after spending so the shown stock and houseMax match the remaining wood.
        SetMaxNum();


    }

    
    public void OnSliderValueChanged()
    {

    }

    public void SetMaxNum()
    {
        resouce_have[0].text = GameDataManager.GetBuluo_resourceNum(0).ToString();
        resouce_have[1].text = GameDataManager.GetBuluo_resourceNum(1).ToString();
        resouce_have[2].text = GameDataManager.GetBuluo_resourceNum(2).ToString();
        resouce_have[3].text = GameDataManager.GetBuluo_resourceNum(3).ToString();
        resouce_have[4].text = GameDataManager.GetBuluo_resourceNum(4).ToString();

        // Integer division rounds down, so 99 wood at 50 per unit allows only 1 unit.
        houseMax = GameDataManager.GetBuluo_resourceNum(1) / GameTextManager.jianZhu[0].advance_wood;
    }


    public void SetInfo()
    {
        buy_Num.text = "0";

        title.text = "建造住屋";

        // Only the wood cost label is filled, because wood is the only resource spent here.
        resouce_need[0].text = GameTextManager.jianZhu[0].advance_wood.ToString();

        zhuwu_Num.text = "住屋数量：" + GameDataManager.GetFangWu_total();

        SetMaxNum();
    }
}
