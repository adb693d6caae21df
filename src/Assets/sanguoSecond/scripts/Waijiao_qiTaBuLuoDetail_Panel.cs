/*
 * Shows the details of one other tribe, picked by index, and sends the player on to the attack,
 * alliance, trade and tribute sub-panels. SetInfo must run first. It fills the labels from
 * GameDataManager, using both the in-memory tribe list and saved values read by key, and caches
 * the index and trade fields that the click handlers reuse. Alliance and trade depend on the
 * tribe's relation value, while attack and tribute always open their panels. Each sub-panel gets
 * its data through its own setter right after it is activated.
 */
using UnityEngine;
public class Waijiao_qiTaBuLuoDetail_Panel : MonoBehaviour
{
    UIButton btn_Close;
    UIButton btn_Attack;
    UIButton btn_JieMeng;
    UIButton btn_Trade;
    UIButton btn_JinGong;

    public UILabel[] detail_qiTaBuLuo_Label;
    public UILabel label_qiTaBuLuo_name;
    public GameObject panel_trade;
    public GameObject panel_cannotTrade;
    public Waijiao_qiTaBuLuoDetail_trade_Panel tradeScript;
    /// <summary>
    /// Cached by SetInfo so the trade and tribute handlers can pass them on without reading the
    /// tribe entry again; they match the tribe only until SetInfo is called with another index.
    /// </summary>
    private int tradeId_1;
    private int tradeId_2;
    private float tradePrice;

    public GameObject panel_jinGong;
    public Waijiao_qiTaBuLuoDetail_jinGong_Panel jinGongScript;

    public GameObject panel_jieMeng;
    public GameObject panel_cannotJieMeng;
    public Waijiao_qiTaBuLuoDetail_jieMeng_Panel jieMengScript;

    public GameObject panel_battle_prepare;
    public Waijiao_qiTaBuLuoDetail_attackPrepare_Panel battlePreScript;

    /// <summary>
    /// Index into GameDataManager.gameData.buluo_qiTa and the suffix of the saved keys; only
    /// SetInfo sets it.
    /// </summary>
    private int mIndex;

    void Start()
    {
        // Handlers are bound through NGUI EventDelegate by method name, so renaming any ClickBtn
        // method means changing the matching string here too.
        btn_Close = transform.Find("Close_Button").GetComponent<UIButton>();
        EventDelegate onClick2 = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(onClick2);

        btn_Attack = transform.Find("Attack_Button").GetComponent<UIButton>();
        onClick2 = new EventDelegate(this, "ClickBtn_Attack");
        btn_Attack.onClick.Add(onClick2);

        btn_JieMeng = transform.Find("JieMeng_Button").GetComponent<UIButton>();
        onClick2 = new EventDelegate(this, "ClickBtn_JieMeng");
        btn_JieMeng.onClick.Add(onClick2);

        btn_Trade = transform.Find("Trade_Button").GetComponent<UIButton>();
        onClick2 = new EventDelegate(this, "ClickBtn_Trade");
        btn_Trade.onClick.Add(onClick2);

        btn_JinGong = transform.Find("JinGong_Button").GetComponent<UIButton>();
        onClick2 = new EventDelegate(this, "ClickBtn_JinGong");
        btn_JinGong.onClick.Add(onClick2);
    }
    public void SetInfo(int i)
    {
        label_qiTaBuLuo_name.text = GameDataManager.gameData.buluo_qiTa[i].name;

        // The level comes from the saved key, not from the tribe entry; 0, 1 and 2 pick the three
        // tier prefixes, and any other value keeps the level-0 prefix.
        int level = GameDataManager.GetGameData<int>("buluo_qiTa_level_" + i);
        string levelStr = "初级";
        if (level == 0)
        {
            levelStr = "初级";
        }
        else if (level == 1)
        {
            levelStr = "中级";
        }
        else if (level == 2)
        {
            levelStr = "高级";
        }

        // The tribe name, minus its fixed suffix, is looked up as a country index, and the special
        // troop name sits three entries after it in armyTotal; for example, index 2 reads
        // armyTotal[5].
        int guoJiaIndex = GameDataManager.GetGuoJiaIndex(GameDataManager.gameData.buluo_qiTa[i].name.Replace("据点", ""));
        string teShuBingNameStr = GameTextManager.armyTotal[guoJiaIndex + 3].name;

        detail_qiTaBuLuo_Label[0].text = levelStr + "步兵：" + GameDataManager.GetGameData<int>("buluo_qiTa_buBing_" + i);
        detail_qiTaBuLuo_Label[1].text = levelStr + "弓兵：" + GameDataManager.GetGameData<int>("buluo_qiTa_gongBing_" + i);
        detail_qiTaBuLuo_Label[2].text = levelStr + "骑兵：" + GameDataManager.GetGameData<int>("buluo_qiTa_qiBing_" + i);
        // Label 8 holds the special troop count, so the label array needs at least nine entries;
        // this key has no underscore before the index, matching the key written when the tribe
        // list is re-saved after a conquest.
        detail_qiTaBuLuo_Label[8].text = teShuBingNameStr + "：" + GameDataManager.GetGameData<int>("buluo_qiTa_teShuBing" + i);
        detail_qiTaBuLuo_Label[3].text = "关系：" + GameDataManager.gameData.buluo_qiTa[i].guanXi;

        // Only states 1 and 2 set label 4; any other value leaves the text it showed before.
        if (GameDataManager.gameData.buluo_qiTa[i].zhuangTai == 1)
        {
            detail_qiTaBuLuo_Label[4].text = "状态：未结盟";
        }
        else if (GameDataManager.gameData.buluo_qiTa[i].zhuangTai == 2)
        {
            detail_qiTaBuLuo_Label[4].text = "状态：已结盟";
        }

        detail_qiTaBuLuo_Label[5].text = "资源：" + GameTextManager.resource_name[GameDataManager.gameData.buluo_qiTa[i].tradeItem_id_1];
        detail_qiTaBuLuo_Label[6].text = "期望：" + GameTextManager.resource_name[GameDataManager.gameData.buluo_qiTa[i].tradeItem_id_2];
        // The rate is shown followed by a fixed suffix, so a rate of 3 reads as 3换1.
        detail_qiTaBuLuo_Label[7].text = "价格：" + GameDataManager.gameData.buluo_qiTa[i].tradeItem_rate + "换1";
        tradeId_1 = GameDataManager.gameData.buluo_qiTa[i].tradeItem_id_1;
        tradeId_2 = GameDataManager.gameData.buluo_qiTa[i].tradeItem_id_2;
        tradePrice = GameDataManager.gameData.buluo_qiTa[i].tradeItem_rate;
        mIndex = i;
    }
    void ClickBtn_Close()
    {
        this.gameObject.SetActive(false);
    }
    void ClickBtn_Attack()
    {
        panel_battle_prepare.SetActive(true);
        battlePreScript.SetBattleInfo(mIndex);
    }
    void ClickBtn_JieMeng()
    {
        // Alliance needs a relation of at least 80 and trade needs at least 30, so a tribe at 50
        // can trade but shows the cannot-ally panel.
        if (GameDataManager.gameData.buluo_qiTa[mIndex].guanXi >= 80)
        {
            panel_jieMeng.SetActive(true);
            jieMengScript.SetJieMengInfo(mIndex);
        }
        else
        {
            panel_cannotJieMeng.SetActive(true);
        }
    }
    void ClickBtn_Trade()
    {
        if (GameDataManager.gameData.buluo_qiTa[mIndex].guanXi >= 30)
        {
            panel_trade.SetActive(true);
            tradeScript.SetTradeInfo(tradeId_1, tradeId_2, tradePrice);
        }
        else
        {
            panel_cannotTrade.SetActive(true);
        }
    }
    void ClickBtn_JinGong()
    {
        // Tribute opens with no relation check and passes both trade item ids and the index.
        panel_jinGong.SetActive(true);
        jinGongScript.SetJinGongInfo(tradeId_1, tradeId_2, mIndex);
    }
}
