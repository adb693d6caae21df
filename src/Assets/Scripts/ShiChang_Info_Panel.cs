/*
 * Runs the market exchange window. SetInfo stores the mode (0 buy, 1 sell), writes the four rate
 * labels from GameTextManager.exchangeTotal_buy or exchangeTotal_sell, and shows current stock.
 * The exchange buttons then trade a resource against a fixed 100 gold in the direction the mode
 * picks. Each exchange reads both amounts from GameDataManager, checks the side being paid, writes
 * both back and updates only the two affected labels. Closing destroys the window.
 */
using UnityEngine;

public class ShiChang_Info_Panel : MonoBehaviour
{
    public UIButton btn_Close;
    public UIButton btn_exchange_1;
    public UIButton btn_exchange_2;
    public UIButton btn_exchange_3;
    public UIButton btn_exchange_4;
    public UIButton btn_exchange_5;

    public UILabel label_title;
    /// <summary>
    /// label_exchange needs four entries, one per button; label_myResource needs five, indexed by
    /// resource id 0 to 4.
    /// </summary>
    public UILabel[] label_exchange;
    public UILabel[] label_myResource;

    int food_num = 10000;
    int wood_num = 10000;
    int stone_num = 10000;
    int gold_num = 10000;

    /// <summary>
    /// 0 means buy and 1 means sell. It defaults to 0, so a panel used before SetInfo acts as the
    /// buy window, and any other value makes every exchange button do nothing.
    /// </summary>
    int mode;

    // Start is called before the first frame update
    void Start()
    {
        // Handlers are bound by method name string, so a renamed handler needs its string changed
        // here too.
        EventDelegate EventOnClick = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(EventOnClick);

        EventDelegate EventOnClick_1 = new EventDelegate(this, "ClickBtn_Exchange_1");
        btn_exchange_1.onClick.Add(EventOnClick_1);

        EventDelegate EventOnClick_2 = new EventDelegate(this, "ClickBtn_Exchange_2");
        btn_exchange_2.onClick.Add(EventOnClick_2);

        EventDelegate EventOnClick_3 = new EventDelegate(this, "ClickBtn_Exchange_3");
        btn_exchange_3.onClick.Add(EventOnClick_3);

        EventDelegate EventOnClick_4 = new EventDelegate(this, "ClickBtn_Exchange_4");
        btn_exchange_4.onClick.Add(EventOnClick_4);
    }

    #region 关闭按钮
    void ClickBtn_Close()
    {
        Destroy(this.gameObject);
    }
    #endregion

    #region 兑换第一项按钮
    void ClickBtn_Exchange_1()
    {
        // Buy: 100 gold (id 3) becomes exchangeTotal_buy[0] food (id 0). With 150 gold, 50 gold
        // remains; with 90 gold nothing changes and no message is shown.
        if (mode == 0) {
            int food_bagNum = GameDataManager.GetBuluo_resourceNum(0);
            int gold_bagNum = GameDataManager.GetBuluo_resourceNum(3);
            if (gold_bagNum >= 100) {
                food_bagNum += GameTextManager.exchangeTotal_buy[0];
                gold_bagNum -= 100;
                GameDataManager.SetBuluo_resourceNum(0, food_bagNum);
                // No main UI refresh is requested after an exchange, unlike the tavern trade.
                GameDataManager.SetBuluo_resourceNum(3, gold_bagNum);
                // Labels use the values just written rather than rereading GameDataManager.
                label_myResource[0].text = "食物：" + food_bagNum;
                label_myResource[3].text = "黄金：" + gold_bagNum;
            }
        } else if (mode == 1) {
            int food_bagNum = GameDataManager.GetBuluo_resourceNum(0);
            int gold_bagNum = GameDataManager.GetBuluo_resourceNum(3);
            // Sell: exchangeTotal_sell[0] food is paid for 100 gold. If that rate were 500, 600
            // food would become 100 and gold would rise by 100, while 400 food would be refused.
            if (food_bagNum >= (GameTextManager.exchangeTotal_sell[0])) {
                food_bagNum -= GameTextManager.exchangeTotal_sell[0];
                gold_bagNum += 100;
                GameDataManager.SetBuluo_resourceNum(0, food_bagNum);
                GameDataManager.SetBuluo_resourceNum(3, gold_bagNum);
                label_myResource[0].text = "食物：" + food_bagNum;
                label_myResource[3].text = "黄金：" + gold_bagNum;
            }
        }


    }
    #endregion

    #region 兑换第二项按钮
    /// <summary>
    /// Same exchange as the first button, for wood: resource id 1 and rate index 1.
    /// </summary>
    void ClickBtn_Exchange_2()
    {
        if (mode == 0)
        {
            int wood_bagNum = GameDataManager.GetBuluo_resourceNum(1);
            int gold_bagNum = GameDataManager.GetBuluo_resourceNum(3);
            if (gold_bagNum >= 100)
            {
                wood_bagNum += GameTextManager.exchangeTotal_buy[1];
                gold_bagNum -= 100;
                GameDataManager.SetBuluo_resourceNum(1, wood_bagNum);
                GameDataManager.SetBuluo_resourceNum(3, gold_bagNum);
                label_myResource[1].text = "木材：" + wood_bagNum;
                label_myResource[3].text = "黄金：" + gold_bagNum;
            }
        } else if (mode == 1) {
            int wood_bagNum = GameDataManager.GetBuluo_resourceNum(1);
            int gold_bagNum = GameDataManager.GetBuluo_resourceNum(3);
            if (wood_bagNum >= (GameTextManager.exchangeTotal_sell[1]))
            {
                wood_bagNum -= GameTextManager.exchangeTotal_sell[1];
                gold_bagNum += 100;
                GameDataManager.SetBuluo_resourceNum(1, wood_bagNum);
                GameDataManager.SetBuluo_resourceNum(3, gold_bagNum);
                label_myResource[1].text = "木材：" + wood_bagNum;
                label_myResource[3].text = "黄金：" + gold_bagNum;
            }
        }
    }
    #endregion

    #region 兑换第三项按钮
    /// <summary>
    /// Same exchange for stone: resource id 2 and rate index 2.
    /// </summary>
    void ClickBtn_Exchange_3()
    {
        if (mode == 0)
        {
            int stone_bagNum = GameDataManager.GetBuluo_resourceNum(2);
            int gold_bagNum = GameDataManager.GetBuluo_resourceNum(3);

            if (gold_bagNum >= 100)
            {
                stone_bagNum += GameTextManager.exchangeTotal_buy[2];
                gold_bagNum -= 100;
                GameDataManager.SetBuluo_resourceNum(2, stone_bagNum);
                GameDataManager.SetBuluo_resourceNum(3, gold_bagNum);
                label_myResource[2].text = "石料：" + stone_bagNum;
                label_myResource[3].text = "黄金：" + gold_bagNum;
            }
        } else if (mode == 1) {
            int stone_bagNum = GameDataManager.GetBuluo_resourceNum(2);
            int gold_bagNum = GameDataManager.GetBuluo_resourceNum(3);

            if (stone_bagNum >= (GameTextManager.exchangeTotal_sell[2]))
            {
                stone_bagNum -= GameTextManager.exchangeTotal_sell[2];
                gold_bagNum += 100;
                GameDataManager.SetBuluo_resourceNum(2, stone_bagNum);
                GameDataManager.SetBuluo_resourceNum(3, gold_bagNum);
                label_myResource[2].text = "石料：" + stone_bagNum;
                label_myResource[3].text = "黄金：" + gold_bagNum;
            }
        }
    }
    #endregion

    #region 兑换第四项按钮
    /// <summary>
    /// Horses are resource id 4 but use rate index 3: the rate arrays are indexed by button (food,
    /// wood, stone, horses), and gold has no rate entry.
    /// </summary>
    void ClickBtn_Exchange_4()
    {
        if (mode == 0)
        {
            int horse_bagNum = GameDataManager.GetBuluo_resourceNum(4);
            int gold_bagNum = GameDataManager.GetBuluo_resourceNum(3);
            if (gold_bagNum >= 100)
            {
                horse_bagNum += GameTextManager.exchangeTotal_buy[3];
                gold_bagNum -= 100;
                GameDataManager.SetBuluo_resourceNum(4, horse_bagNum);
                GameDataManager.SetBuluo_resourceNum(3, gold_bagNum);
                label_myResource[4].text = "马匹：" + horse_bagNum;
                label_myResource[3].text = "黄金：" + gold_bagNum;
            }
        } else if (mode == 1) {
            int horse_bagNum = GameDataManager.GetBuluo_resourceNum(4);
            int gold_bagNum = GameDataManager.GetBuluo_resourceNum(3);
            if (horse_bagNum >= (GameTextManager.exchangeTotal_sell[3]))
            {
                horse_bagNum -= GameTextManager.exchangeTotal_sell[3];
                gold_bagNum += 100;
                GameDataManager.SetBuluo_resourceNum(4, horse_bagNum);
                GameDataManager.SetBuluo_resourceNum(3, gold_bagNum);
                label_myResource[4].text = "马匹：" + horse_bagNum;
                label_myResource[3].text = "黄金：" + gold_bagNum;
            }
        }
    }
    #endregion

    #region 设置本面板上所有显示内容
    /// <summary>
    /// Must be called after instantiation to set the direction. Calling it again switches mode,
    /// since it rewrites every label. Values other than 0 and 1 still set the mode but leave the
    /// title and rate labels as they were.
    /// </summary>
    public void SetInfo(int index)
    {
        mode = index;

        // index == 0买进，index == 1卖出
        if (index == 0)
        {
            label_title.text = "买进";
            label_exchange[0].text = "100黄金 兑 " + GameTextManager.exchangeTotal_buy[0] + "食物";
            label_exchange[1].text = "100黄金 兑 " + GameTextManager.exchangeTotal_buy[1] + "木材";
            label_exchange[2].text = "100黄金 兑 " + GameTextManager.exchangeTotal_buy[2] + "石料";
            label_exchange[3].text = "100黄金 兑 " + GameTextManager.exchangeTotal_buy[3] + "马匹";
        }
        else if (index == 1)
        {
            label_title.text = "卖出";
            label_exchange[0].text = GameTextManager.exchangeTotal_sell[0] + "食物 兑 100黄金";
            label_exchange[1].text = GameTextManager.exchangeTotal_sell[1] + "木材 兑 100黄金";
            label_exchange[2].text = GameTextManager.exchangeTotal_sell[2] + "石料 兑 100黄金";
            label_exchange[3].text = GameTextManager.exchangeTotal_sell[3] + "马匹 兑 100黄金";
        }

        // Stock for ids 0 to 4 is shown whatever the mode.
        label_myResource[0].text = "食物：" + GameDataManager.GetBuluo_resourceNum(0);
        label_myResource[1].text = "木材：" + GameDataManager.GetBuluo_resourceNum(1);
        label_myResource[2].text = "石料：" + GameDataManager.GetBuluo_resourceNum(2);
        label_myResource[3].text = "黄金：" + GameDataManager.GetBuluo_resourceNum(3);
        label_myResource[4].text = "马匹：" + GameDataManager.GetBuluo_resourceNum(4);
    }
    #endregion
}
