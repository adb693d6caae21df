/*
 * Lets the player buy one kind of unit, farmers or one of three soldier kinds, chosen by an index,
 * paying with five resources and one housing slot per unit. SetInfo stores the index, shows the
 * current count and calls SetMaxNum. SetMaxNum loads the unit prices from GameTextManager, fills
 * the "need" and "have" labels and works out bingMax, the most units the player can afford now.
 * Every buy button leads to ClickBtn_Buy. It recomputes that cap, clamps the request to it and
 * takes housing and resources through GameDataManager. It then adds the units, posts a news line,
 * refreshes the main UI and recomputes the cap.
 */
using UnityEngine;

public class JianZhu_Btn_Buy_Panel : MonoBehaviour {
    public UIButton btn_Close;
    /// <summary>
    /// Unit kind set by SetInfo: 0 is farmers, and 1, 2 and 3 are the three soldier kinds, whose
    /// prices come from armyTotal[0..2].
    /// </summary>
    private int theIndex;
    public UILabel title;
    public UILabel buy_Num;
    /// <summary>
    /// Both label arrays need at least six entries: slots 0 to 4 are food, wood, stone, gold and
    /// horse, and slot 5 is housing.
    /// </summary>
    public UILabel[] resouce_need;
    public UILabel[] resouce_have;
    public UILabel bing_Num;
    public UIButton btn_buy;
    public UIButton btn_buy_1;
    public UIButton btn_buy_2;
    public UIButton btn_buy_3;
    /// <summary>
    /// Largest number of units buyable right now, set by SetMaxNum; a value of 0 or below blocks
    /// every purchase.
    /// </summary>
    private int bingMax = 0;

    /// <summary>
    /// Per-resource affordable count, the stock divided by the unit price with integer division; 0
    /// for resources the unit doesn't cost.
    /// </summary>
    private int[] oneMax;
    /// <summary>
    /// Price of one unit in each of the five resources, refilled from GameTextManager on every
    /// SetMaxNum call.
    /// </summary>
    private int[] onePrice;

    /// <summary>
    /// NGUI EventDelegate binds handlers by method name string, so renaming a ClickBtn_ method
    /// silently breaks its button.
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
        // Buys the amount typed into the quantity label; ClickBtn_Buy clamps it to what is
        // affordable.
        ClickBtn_Buy(int.Parse(buy_Num.text));
    }
    void ClickBtn_Buy_1()
    {
        ClickBtn_Buy(1);
    }
    void ClickBtn_Buy_2()
    {
        // The 100 and 10000 buttons are also clamped, so 10000 buys as many as bingMax allows when
        // the player can't afford that many.
        ClickBtn_Buy(100);
    }
    void ClickBtn_Buy_3()
    {
        ClickBtn_Buy(10000);
    }
    private void ClickBtn_Buy(int buyNum)
    {
        // Recomputes prices and the cap from current stock first, since resources may have changed
        // while the panel was open.
        SetMaxNum();
        // A zero or negative cap or request buys nothing. The housing message only appears when
        // housing is what ran out; other shortages return without a message.
        if (bingMax <= 0 || buyNum <= 0)
        {
            if (GameDataManager.GetFangWu_total() == 0)
            {
                Buluo_News_Label.AddText("住屋数量为0，请建造更多的住屋");
            }
            return;
        }
		// Example: requesting 100 with bingMax 37 buys 37.
		if (bingMax < buyNum) {
			buyNum = bingMax;
		}

        // Each unit uses one housing slot, which is why SetMaxNum also caps bingMax by housing.
        GameDataManager.SetFangWu_total(GameDataManager.GetFangWu_total() - buyNum);
        int currResource = 0;
        // Deducts buyNum × price for each resource. Because bingMax is at most stock / price for
        // every priced resource, the deduction can't exceed the stock. Example: 250 food at price
        // 30 gives oneMax 8, and buying 8 costs 240, leaving 10. Zero-priced resources lose
        // nothing.
        for (int i = 0; i < 5; ++i )
        {
            currResource = GameDataManager.GetBuluo_resourceNum(i);
            currResource = currResource - buyNum * onePrice[i];
            GameDataManager.SetBuluo_resourceNum(i, currResource);
        }
        // Adds the bought units to the total matching theIndex, updates the count label and posts
        // a news line.
        if (theIndex == 0)
        {
            GameDataManager.SetNongMin_total(GameDataManager.GetNongMin_total() + buyNum);
            bing_Num.text = "农民数量：" + GameDataManager.GetNongMin_total();
			Buluo_News_Label.AddText("我方成功购买了"+buyNum+"个农民");
        }
        else if (theIndex == 1)
        {
            GameDataManager.SetBuBing_total(GameDataManager.GetBuBing_total() + buyNum);
            bing_Num.text = "步兵数量：" + GameDataManager.GetBuBing_total();
            Buluo_News_Label.AddText("我方成功购买了" + buyNum + "个步兵");
        }
        else if (theIndex == 2)
        {
            GameDataManager.SetGongBing_total(GameDataManager.GetGongBing_total() + buyNum);
            bing_Num.text = "弓兵数量：" + GameDataManager.GetGongBing_total();
            Buluo_News_Label.AddText("我方成功购买了" + buyNum + "个弓兵");
        }
        else if (theIndex == 3)
        {
            GameDataManager.SetQiBing_total(GameDataManager.GetQiBing_total() + buyNum);
            bing_Num.text = "骑兵数量：" + GameDataManager.GetQiBing_total();
            Buluo_News_Label.AddText("我方成功购买了" + buyNum + "个骑兵");
        }

        // Refreshes the main UI, then recomputes the cap so this panel's labels show the reduced
        // stock.
        GameDataManager.mainUI.UpdateUI();
        SetMaxNum();
    }

    public void OnSliderValueChanged()
    {
    }

    /// <summary>
    /// Recomputes prices, the labels and bingMax for the current theIndex. It is called from
    /// SetInfo and before and after every purchase.
    /// </summary>
    public void SetMaxNum()
    {
        // Fresh zeroed arrays on each call, so prices from a previously selected unit never carry
        // over.
        onePrice = new int[5];
        oneMax = new int[5];
        if (theIndex == 0)
        {
            title.text = "购买农民";
            // Farmers read nongMinTotal[0]. Soldier indexes 1–3 read armyTotal[0], [1] and [2].
            onePrice[0] = GameTextManager.nongMinTotal[0].price_food;
            onePrice[1] = GameTextManager.nongMinTotal[0].price_wood;
            onePrice[2] = GameTextManager.nongMinTotal[0].price_stone;
            onePrice[3] = GameTextManager.nongMinTotal[0].price_gold;
            onePrice[4] = GameTextManager.nongMinTotal[0].price_horse;
        }
        else if (theIndex == 1)
        {
            title.text = "购买步兵";
            onePrice[0] = GameTextManager.armyTotal[0].price_food;
            onePrice[1] = GameTextManager.armyTotal[0].price_wood;
            onePrice[2] = GameTextManager.armyTotal[0].price_stone;
            onePrice[3] = GameTextManager.armyTotal[0].price_gold;
            onePrice[4] = GameTextManager.armyTotal[0].price_horse;
        }
        else if (theIndex == 2)
        {
            title.text = "购买弓兵";
            onePrice[0] = GameTextManager.armyTotal[1].price_food;
            onePrice[1] = GameTextManager.armyTotal[1].price_wood;
            onePrice[2] = GameTextManager.armyTotal[1].price_stone;
            onePrice[3] = GameTextManager.armyTotal[1].price_gold;
            onePrice[4] = GameTextManager.armyTotal[1].price_horse;
        }
        else if (theIndex == 3)
        {
            title.text = "购买骑兵";
            onePrice[0] = GameTextManager.armyTotal[2].price_food;
            onePrice[1] = GameTextManager.armyTotal[2].price_wood;
            onePrice[2] = GameTextManager.armyTotal[2].price_stone;
            onePrice[3] = GameTextManager.armyTotal[2].price_gold;
            onePrice[4] = GameTextManager.armyTotal[2].price_horse;
        }
        resouce_need[0].text = onePrice[0].ToString();
        resouce_need[1].text = onePrice[1].ToString();
        resouce_need[2].text = onePrice[2].ToString();
        resouce_need[3].text = onePrice[3].ToString();
        resouce_need[4].text = onePrice[4].ToString();
        // Each unit costs one housing slot, shown in the sixth "need" label.
        resouce_need[5].text = "1";

        resouce_have[0].text = GameDataManager.GetBuluo_resourceNum(0).ToString();
        resouce_have[1].text = GameDataManager.GetBuluo_resourceNum(1).ToString();
        resouce_have[2].text = GameDataManager.GetBuluo_resourceNum(2).ToString();
        resouce_have[3].text = GameDataManager.GetBuluo_resourceNum(3).ToString();
        resouce_have[4].text = GameDataManager.GetBuluo_resourceNum(4).ToString();
        // Housing slot count currently available, paired with the "1" above.
        resouce_have[5].text = GameDataManager.GetFangWu_total().ToString();

        // The zero-price branch avoids dividing by zero. The 0 it stores never limits bingMax,
        // because the loop below skips resources whose price is not positive.
        oneMax[0] = (onePrice[0] != 0) ? (GameDataManager.GetBuluo_resourceNum(0) / onePrice[0]) : 0;
        oneMax[1] = (onePrice[1] != 0) ? (GameDataManager.GetBuluo_resourceNum(1) / onePrice[1]) : 0;
        oneMax[2] = (onePrice[2] != 0) ? (GameDataManager.GetBuluo_resourceNum(2) / onePrice[2]) : 0;
        oneMax[3] = (onePrice[3] != 0) ? (GameDataManager.GetBuluo_resourceNum(3) / onePrice[3]) : 0;
        oneMax[4] = (onePrice[4] != 0) ? (GameDataManager.GetBuluo_resourceNum(4) / onePrice[4]) : 0;

        // Starts from a large sentinel and lowers it to the smallest oneMax among priced
        // resources. Example: food 30 and wood 20 with 250 food and 100 wood gives 8 and 5, so
        // bingMax becomes 5.
        bingMax = 9999999;
        for (int i = 0; i < 5; ++i)
        {
            if (onePrice[i] > 0 && bingMax > oneMax[i])
            {
                bingMax = oneMax[i];
            }
        }

        int fangWu_num = GameDataManager.GetFangWu_total();

        // Caps the count by housing. Example: with bingMax 5 and 3 free housing slots, only 3 can
        // be bought.
        if (bingMax > fangWu_num)
        {
            bingMax = fangWu_num;
        }
    }
    /// <summary>
    /// Called by the detail panel with its building index; indexes 0–3 line up with this panel's
    /// unit kinds.
    /// </summary>
    public void SetInfo(int i)
    {
        theIndex = i;
        if (theIndex == 0)
        {
            bing_Num.text = "农民数量：" + GameDataManager.GetNongMin_total();
        }
        else if (theIndex == 1)
        {
            bing_Num.text = "步兵数量：" + GameDataManager.GetBuBing_total();
        }
        else if (theIndex == 2)
        {
            bing_Num.text = "弓兵数量：" + GameDataManager.GetGongBing_total();
        }
        else if (theIndex == 3)
        {
            bing_Num.text = "骑兵数量：" + GameDataManager.GetQiBing_total();
        }
        // Computes prices and the cap at once, so the labels match the chosen unit before any
        // button is pressed.
        SetMaxNum();
    }
}
