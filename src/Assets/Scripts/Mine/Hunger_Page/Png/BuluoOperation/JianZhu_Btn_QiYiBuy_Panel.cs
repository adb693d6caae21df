/*
 * Sells one special unit whose prices come from armyTotal at the player's country index plus 3,
 * and whose display name comes from GameDataManager. SetInfo resets the quantity and allocates the
 * price arrays, sets the title and count labels, then calls SetMaxNum. It must run before
 * SetMaxNum or any purchase, because only SetInfo creates onePrice and oneMax. A purchase works
 * like the general buy panel: it recomputes and clamps the cap, deducts housing and five
 * resources, and adds to the special unit total. It then posts news, refreshes the main UI and
 * recomputes the cap.
 */
using UnityEngine;

public class JianZhu_Btn_QiYiBuy_Panel : MonoBehaviour {
    public UIButton btn_Close;
    public UILabel title;
    public UILabel buy_Num;
    public UILabel[] resouce_need;
    public UILabel[] resouce_have;
    public UILabel bing_Num;
    public UIButton btn_buy;
    public UIButton btn_buy_1;
    public UIButton btn_buy_2;
    public UIButton btn_buy_3;

    /// <summary>
    /// Largest number of special units buyable now, recomputed by SetMaxNum; 0 or below blocks
    /// purchases.
    /// </summary>
    private int bingMax = 0;

    private int[] oneMax;
    /// <summary>
    /// Created only in SetInfo and refilled in place by each SetMaxNum call.
    /// </summary>
    private int[] onePrice;

    /// <summary>
    /// Buttons are bound by method name through NGUI EventDelegate, so the handler names must match
    /// exactly.
    /// </summary>
    void Start()
    {
        EventDelegate click_Close = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(click_Close);
        EventDelegate click_Buy_Num = new EventDelegate(this, "ClickBtn_Buy_Num");
        btn_buy.onClick.Add(click_Buy_Num);
        EventDelegate click_Buy_1 = new EventDelegate(this, "ClickBtn_Buy_1");
        btn_buy_1.onClick.Add(click_Buy_1);
        EventDelegate click_Buy_2 = new EventDelegate(this, "ClickBtn_Buy_2");
        btn_buy_2.onClick.Add(click_Buy_2);
        EventDelegate click_Buy_3 = new EventDelegate(this, "ClickBtn_Buy_3");
        btn_buy_3.onClick.Add(click_Buy_3);
        buy_Num.text = "0";
    }

    void ClickBtn_Close()
    {
        this.gameObject.SetActive(false);
    }

    void ClickBtn_Buy_Num()
    {
        // Parses the typed quantity; ClickBtn_Buy clamps it to bingMax.
        ClickBtn_Buy(int.Parse(buy_Num.text));
    }
    void ClickBtn_Buy_1()
    {
        ClickBtn_Buy(1);
    }
    void ClickBtn_Buy_2()
    {
        ClickBtn_Buy(100);
    }
    void ClickBtn_Buy_3()
    {
        ClickBtn_Buy(10000);
    }

    private void ClickBtn_Buy(int buyNum)
    {
        // Refreshes prices and the cap from current stock before checking the request.
        SetMaxNum();
        Debug.Log("11111 i am   buyNum is " + buyNum + " and bingMax is " + bingMax);
        // Nothing is bought when the cap or request is zero or negative. The population message
        // only shows when housing is zero.
        if (bingMax <= 0 || buyNum <= 0)
        {
            if (GameDataManager.GetFangWu_total() == 0)
            {
                Buluo_News_Label.AddText("人口数量为0，请建造更多的住屋提供人口");
            }
            return;
        }

        // Clamp example: a 10000-unit request with bingMax 12 buys 12.
        if (bingMax < buyNum)
        {
            buyNum = bingMax;
        }
        

        // One housing slot per unit, matching the housing cap applied in SetMaxNum.
        GameDataManager.SetFangWu_total(GameDataManager.GetFangWu_total() - buyNum);
        int currResource = 0;
        // Subtracts buyNum × price per resource. The clamp keeps each deduction within the stock
        // for every priced resource.
        for (int i = 0; i < 5; ++i)
        {
            currResource = GameDataManager.GetBuluo_resourceNum(i);
            currResource = currResource - buyNum * onePrice[i];
            GameDataManager.SetBuluo_resourceNum(i, currResource);
        }
        
        // Adds to the special unit total and labels the result with the unit name from
        // GameDataManager.
        GameDataManager.SetTeShuBing_total(GameDataManager.GetTeShuBing_total() + buyNum);
        bing_Num.text = GameDataManager.GetTeShuBingName() + "数量：" + GameDataManager.GetTeShuBing_total();
        Buluo_News_Label.AddText("我方成功购买了" + buyNum + "个" + GameDataManager.GetTeShuBingName());
        GameDataManager.mainUI.UpdateUI();
        // Recomputes after the purchase so the "have" labels and the cap reflect the new stock.
        SetMaxNum();
    }

    public void OnSliderValueChanged()
    {
    }

    /// <summary>
    /// The country index comes from the saved country name. Adding 3 skips armyTotal[0..2], which
    /// the general buy panel uses for the three regular soldier kinds.
    /// </summary>
    public void SetMaxNum()
    {
        int guoJiaIndex = GameDataManager.GetGuoJiaIndex(GameDataManager.gameData.country_name);
        onePrice[0] = GameTextManager.armyTotal[guoJiaIndex + 3].price_food;
        onePrice[1] = GameTextManager.armyTotal[guoJiaIndex + 3].price_wood;
        onePrice[2] = GameTextManager.armyTotal[guoJiaIndex + 3].price_stone;
        onePrice[3] = GameTextManager.armyTotal[guoJiaIndex + 3].price_gold;
        onePrice[4] = GameTextManager.armyTotal[guoJiaIndex + 3].price_horse;

        resouce_need[0].text = onePrice[0].ToString();
        resouce_need[1].text = onePrice[1].ToString();
        resouce_need[2].text = onePrice[2].ToString();
        resouce_need[3].text = onePrice[3].ToString();
        resouce_need[4].text = onePrice[4].ToString();
        resouce_need[5].text = "1";

        resouce_have[0].text = GameDataManager.GetBuluo_resourceNum(0).ToString();
        resouce_have[1].text = GameDataManager.GetBuluo_resourceNum(1).ToString();
        resouce_have[2].text = GameDataManager.GetBuluo_resourceNum(2).ToString();
        resouce_have[3].text = GameDataManager.GetBuluo_resourceNum(3).ToString();
        resouce_have[4].text = GameDataManager.GetBuluo_resourceNum(4).ToString();
        resouce_have[5].text = GameDataManager.GetFangWu_total().ToString();

        // The zero-price branch avoids dividing by zero; the loop below ignores those entries when
        // taking the minimum.
        oneMax[0] = (onePrice[0] != 0) ? (GameDataManager.GetBuluo_resourceNum(0) / onePrice[0]) : 0;
        oneMax[1] = (onePrice[1] != 0) ? (GameDataManager.GetBuluo_resourceNum(1) / onePrice[1]) : 0;
        oneMax[2] = (onePrice[2] != 0) ? (GameDataManager.GetBuluo_resourceNum(2) / onePrice[2]) : 0;
        oneMax[3] = (onePrice[3] != 0) ? (GameDataManager.GetBuluo_resourceNum(3) / onePrice[3]) : 0;
        oneMax[4] = (onePrice[4] != 0) ? (GameDataManager.GetBuluo_resourceNum(4) / onePrice[4]) : 0;

        // Sentinel lowered to the smallest per-resource count among resources with a positive
        // price.
        bingMax = 9999999;
        for (int i = 0; i < 5; ++i)
        {
            if (onePrice[i] > 0 && bingMax > oneMax[i])
            {
                bingMax = oneMax[i];
            }
        }
        // Caps by free housing, since each unit uses one slot.
        int fangWu_num = GameDataManager.GetFangWu_total();
        if (bingMax > fangWu_num)
        {
            bingMax = fangWu_num;
        }
    }
    /// <summary>
    /// Entry point used when the wonder is already built. It resets the typed quantity on every
    /// open, and it must precede SetMaxNum.
    /// </summary>
    public void SetInfo()
    {
        buy_Num.text = "0";
        // Allocated here rather than in SetMaxNum, which writes into these arrays.
        onePrice = new int[5];
        oneMax = new int[5];
        bing_Num.text = GameDataManager.GetTeShuBingName() + "数量：" + GameDataManager.GetTeShuBing_total();
        title.text = "购买" + GameDataManager.GetTeShuBingName();
        SetMaxNum();
    }
}
