/*
 * Shows the result of a battle against another tribe and applies it to game data in SetBattleInfo.
 * Result 0 grants a resource and maybe an item, then removes the tribe and re-saves the list; 1 is
 * the defeat path; 2 resets the tribe's relation and state. For 0 and 2, part of the player's
 * losses is revived through the GetArmy_fuHuo multiplier and spread over the remaining troop
 * types, and losses that are not revived go to the FangWu total. The buttons hide this panel and
 * ancestor objects, opening the end panel after a defeat; the static WatchAds_FuHuo_Result revives
 * troops from the stored loss count.
 */
using UnityEngine;

public class Waijiao_qiTaBuLuoDetail_attackResult_Panel : MonoBehaviour
{
    UIButton btn_Close;
    UIButton btn_OK;
    public UIButton btn_WatchAds;

    public UILabel label_buluo_name_1;
    public UILabel label_buluo_renKou_killed_1;
    public UILabel label_buluo_renKou_shengYu_1;

    public UILabel label_buluo_name_2;
    public UILabel label_buluo_renKou_killed_2;
    public UILabel label_buluo_renKou_shengYu_2;

    public UILabel label_buluo_result;
    public UILabel label_buluo_result_info;
    public UILabel label_buluo_result_resource;
    public UILabel label_buluo_result_item;

    public UILabel label_buluo_result_renKouHuiFu;

    private int mIndex;
    /// <summary>
    /// Result code from SetBattleInfo: 0 takes the victory path, 1 the defeat path and 2 the draw
    /// path; the click handlers read it to decide whether to open the end panel.
    /// </summary>
    private int mBattleResult;

    public WaiJiao_Info_Panel waiJiaoScript;
    private NextYear_Action_JuQingEnd_Panel endScript;
    private GamePlay_Panel uiScript;

    private GameObject warningObj;

    /// <summary>
    /// Static so that WatchAds_FuHuo_Result, which has no instance, can use the player's losses
    /// from the most recent SetBattleInfo call.
    /// </summary>
    private static int meRenKouKilledTotal;

    // Use this for initialization
    void Start()
    {
        btn_Close = transform.Find("Close_Button").GetComponent<UIButton>();
        EventDelegate onClick2 = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(onClick2);

        btn_OK = transform.Find("OK_Button").GetComponent<UIButton>();
        onClick2 = new EventDelegate(this, "ClickBtn_OK");
        btn_OK.onClick.Add(onClick2);

        // btn_WatchAds is an inspector reference rather than found by name, so it must be assigned
        // before Start runs.
        onClick2 = new EventDelegate(this, "ClickBtn_Watch");
        btn_WatchAds.onClick.Add(onClick2);
    }
    public void SetBattleInfo(int index,int enemy_renKou_killedTotal,int enemy_renKou_shengYuTotal,int me_renKou_killedTotal,int me_renKou_shengYuTotal,int battleResult)
    {
        mIndex = index;
        mBattleResult = battleResult;
        meRenKouKilledTotal = me_renKou_killedTotal;

        label_buluo_name_1.text = GameDataManager.gameData.buluo_qiTa[index].name + "军队:";
        label_buluo_renKou_killed_1.text = "已损失士兵: " + enemy_renKou_killedTotal;
        label_buluo_renKou_shengYu_1.text = "剩余总士兵: " + enemy_renKou_shengYuTotal;
        label_buluo_name_2.text = "我方:";
        label_buluo_renKou_killed_2.text = "已损失士兵: " + me_renKou_killedTotal;
        // The player's remaining total is read here, before the revived soldiers are added below,
        // so it does not include them.
        label_buluo_renKou_shengYu_2.text = "剩余总士兵: " + GameDataManager.GetAllBing_total();

        label_buluo_result_renKouHuiFu.text = "";
        int renKouHuiFuTotal = 0;
        if (mBattleResult == 0 || mBattleResult == 2)
        {
            // The revived count is the multiplier times the losses, truncated; for example, a
            // multiplier of 0.3 with 50 losses gives 15.
            renKouHuiFuTotal = (int)(GameDataManager.GetArmy_fuHuo() * me_renKou_killedTotal);
            label_buluo_result_renKouHuiFu.text = "根据我方医疗所的等级,一共复活了" + renKouHuiFuTotal + "已阵亡的士兵。";

            int[] renKouZhanBingNum_array = new int[4];//步兵弓兵骑兵特殊兵人口数组
            renKouZhanBingNum_array[0] = GameDataManager.GetBuBing_total();
            renKouZhanBingNum_array[1] = GameDataManager.GetGongBing_total();
            renKouZhanBingNum_array[2] = GameDataManager.GetQiBing_total();
            renKouZhanBingNum_array[3] = GameDataManager.GetTeShuBing_total();
            // bingCount is the number of troop types the player still has; only those types
            // receive revived soldiers.
            int bingCount = 0;
            for (int i = 0; i < renKouZhanBingNum_array.Length; i++)
            {
                if (renKouZhanBingNum_array[i] > 0)
                {
                    bingCount += 1;
                }
            }
            if (bingCount > 0)
            {
                // Integer division drops the remainder: 15 revived over 2 types gives 7 each, so
                // 14 are added, yet 15 is still reported and subtracted below.
                int bingNumFin = renKouHuiFuTotal / bingCount;
                for (int i = 0; i < renKouZhanBingNum_array.Length; i++)
                {
                    if (renKouZhanBingNum_array[i] > 0)
                    {
                        if (i == 0)
                        {
                            GameDataManager.SetBuBing_total(GameDataManager.GetBuBing_total() + bingNumFin);
                        }
                        else if (i == 1)
                        {
                            GameDataManager.SetGongBing_total(GameDataManager.GetGongBing_total() + bingNumFin);
                        }
                        else if (i == 2)
                        {
                            GameDataManager.SetQiBing_total(GameDataManager.GetQiBing_total() + bingNumFin);
                        }
                        else if (i == 3)
                        {
                            GameDataManager.SetTeShuBing_total(GameDataManager.GetTeShuBing_total() + bingNumFin);
                        }
                    }
                }
            }
            else
            {
                // With no troop types left nothing is revived, so the count returns to 0 and the
                // label is cleared.
                label_buluo_result_renKouHuiFu.text = "";
                renKouHuiFuTotal = 0;
            }
        }

        // Losses that are not revived go to the FangWu total; for example, 50 losses with 15
        // revived adds 35. On defeat the revived count stays 0, so all losses are added.
        GameDataManager.SetFangWu_total(GameDataManager.GetFangWu_total() + (me_renKou_killedTotal - renKouHuiFuTotal));

        if (mBattleResult == 0)
        {
            btn_WatchAds.gameObject.SetActive(true);

            label_buluo_result.text = "我方胜利!";
            label_buluo_result_info.text = "我方获得:";

            int tradeType_1 = GameDataManager.gameData.buluo_qiTa[mIndex].tradeItem_id_1;
            // Unity's integer Random.Range excludes the maximum, so the gain is 100 to 199, added
            // to the stored amount of the tribe's first trade item type.
            int resourceNum = Random.Range(100, 200);
            label_buluo_result_resource.text = GameTextManager.resource_name[tradeType_1] + " " + resourceNum;

            int buluoResourceTotalNum = GameDataManager.GetBuluo_resourceNum(tradeType_1);
            buluoResourceTotalNum += resourceNum;

            GameDataManager.SetBuluo_resourceNum(tradeType_1, buluoResourceTotalNum);

            //部落仓库装不下东西的时候，随机也不给物品。
            int wuPinChance = 30;
            // At 999999 stored items the item chance drops to 0; otherwise Random.Range(1, 100)
            // yields 1 to 99, so rolls up to 30 give 30 chances in 99.
            if (GameDataManager.gameData.buluo_wuPin.Count >= 999999)
            {
                wuPinChance = 0;
            }

            if (Random.Range(1, 100) <= wuPinChance)
            {
                string wuPinNameStr = "";
                string wuPinLevel = "";
                // The item tier follows the level field of the tribe entry; for a level outside 0
                // to 2, no item is added and the label shows only an empty name and brackets.
                if (GameDataManager.gameData.buluo_qiTa[mIndex].level == 0)
                {
                    // The index stays below the list's count because the maximum is excluded.
                    int randomIndex = Random.Range(0, GameTextManager.wuPin_chuji.Count);
                    if(randomIndex <= 0)
                    {
                        randomIndex = 0;
                    }
                    WuPin wuPin = GameTextManager.wuPin_chuji[randomIndex];
                    GameDataManager.AddBuLuoWuPin(wuPin);
                    wuPinNameStr = wuPin.name;
                    wuPinLevel = "初级";
                }
                else if (GameDataManager.gameData.buluo_qiTa[mIndex].level == 1)
                {
                    int randomIndex = Random.Range(0, GameTextManager.wuPin_zhongji.Count);
                    if (randomIndex <= 0)
                    {
                        randomIndex = 0;
                    }
                    WuPin wuPin = GameTextManager.wuPin_zhongji[randomIndex];
                    GameDataManager.AddBuLuoWuPin(wuPin);
                    wuPinNameStr = wuPin.name;
                    wuPinLevel = "中级";
                }
                else if (GameDataManager.gameData.buluo_qiTa[mIndex].level == 2)
                {
                    int randomIndex = Random.Range(0, GameTextManager.wuPin_gaoji.Count);
                    if (randomIndex <= 0)
                    {
                        randomIndex = 0;
                    }
                    WuPin wuPin = GameTextManager.wuPin_gaoji[randomIndex];
                    GameDataManager.AddBuLuoWuPin(wuPin);
                    wuPinNameStr = wuPin.name;
                    wuPinLevel = "高级";
                }

                label_buluo_result_item.text = wuPinNameStr + " (" + wuPinLevel + ")";
            }
            else
            {
                label_buluo_result_item.text = "";
            }

            //胜利之后清除据点
            waiJiaoScript.RemoveScrollViewElements(GameDataManager.gameData.buluo_qiTa.Count);
            GameDataManager.gameData.buluo_qiTa.RemoveAt(index);
            for (int i = 0; i < GameDataManager.gameData.buluo_qiTa.Count; i++)
            {
                GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa[i].name, "buluo_qiTa_name_" + i);
                GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa[i].level, "buluo_qiTa_level_" + i);
                GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa[i].buBing, "buluo_qiTa_buBing_" + i);
                GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa[i].gongBing, "buluo_qiTa_gongBing_" + i);
                GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa[i].qiBing, "buluo_qiTa_qiBing_" + i);
                GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa[i].teShuBing, "buluo_qiTa_teShuBing" + i);
                GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa[i].guanXi, "buluo_qiTa_guanXi_" + i);
                GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa[i].zhuangTai, "buluo_qiTa_zhuangTai_" + i);
                GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa[i].tradeItem_id_1, "buluo_qiTa_tradeItem_id_1_" + i);
                GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa[i].tradeItem_id_2, "buluo_qiTa_tradeItem_id_2_" + i);
                GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa[i].tradeItem_rate, "buluo_qiTa_tradeItem_rate_" + i);
            }
            GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa.Count, "buluo_qiTa_count");
            waiJiaoScript.SetScrollViewElements();
        }
        else if(mBattleResult == 1)
        {
            btn_WatchAds.gameObject.SetActive(false);

            label_buluo_result.text = "我方失败!";
            label_buluo_result_info.text = "";
            label_buluo_result_resource.text = "";
            label_buluo_result_item.text = "";
        }
        else if(mBattleResult == 2)
        {
            btn_WatchAds.gameObject.SetActive(true);

            label_buluo_result.text = "双方战平!";
            label_buluo_result_info.text = "";
            label_buluo_result_resource.text = "";
            label_buluo_result_item.text = "";

            // The entry at mIndex keeps its name and trade fields, takes the enemy's remaining
            // troops as renKou, and has relation and state reset to 1, which puts it below the
            // trade threshold of 30 in the detail panel.
            QiTaBuLuo qiTaBuLuo = GameDataManager.gameData.buluo_qiTa[mIndex];
            qiTaBuLuo.name = GameDataManager.gameData.buluo_qiTa[mIndex].name;
            qiTaBuLuo.renKou = enemy_renKou_shengYuTotal;
            qiTaBuLuo.guanXi = 1;
            qiTaBuLuo.zhuangTai = 1;
            qiTaBuLuo.tradeItem_id_1 = GameDataManager.gameData.buluo_qiTa[mIndex].tradeItem_id_1;
            qiTaBuLuo.tradeItem_id_2 = GameDataManager.gameData.buluo_qiTa[mIndex].tradeItem_id_2;
            qiTaBuLuo.tradeItem_rate = GameDataManager.gameData.buluo_qiTa[mIndex].tradeItem_rate;
            GameDataManager.gameData.buluo_qiTa[mIndex] = qiTaBuLuo;

            // Only these fields are saved for a draw; the troop-type keys for this index keep
            // their earlier values.
            GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa[mIndex].name, "buluo_qiTa_name_" + mIndex);
            GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa[mIndex].renKou, "buluo_qiTa_renKou_" + mIndex);
            GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa[mIndex].guanXi, "buluo_qiTa_guanXi_" + mIndex);
            GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa[mIndex].zhuangTai, "buluo_qiTa_zhuangTai_" + mIndex);
            GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa[mIndex].tradeItem_id_1, "buluo_qiTa_tradeItem_id_1_" + mIndex);
            GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa[mIndex].tradeItem_id_2, "buluo_qiTa_tradeItem_id_2_" + mIndex);
            GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa[mIndex].tradeItem_rate, "buluo_qiTa_tradeItem_rate_" + mIndex);

        }
        // Runs for every result so the main UI shows the changed troop and resource totals.
        GameDataManager.mainUI.UpdateUI();

    }
    void ClickBtn_Close()
    {
        // After a defeat, the end panel under the BuLuoEvents object is opened with SetInfo(0)
        // before this panel and its grandparent are hidden.
        if(mBattleResult == 1)//我方战败
        {
            GameObject panelObj = GameObject.Find("BuLuoEvents").transform.Find("NextYear_Action_JuQingEnd_Panel").gameObject;
            panelObj.SetActive(true);
            NextYear_Action_JuQingEnd_Panel endScript = panelObj.GetComponent<NextYear_Action_JuQingEnd_Panel>();
            endScript.SetInfo(0);

            this.gameObject.SetActive(false);
            this.transform.parent.parent.gameObject.SetActive(false);
        }
        else
        {
            // Close hides this panel and its grandparent, while OK and the ad button also hide the
            // great-grandparent.
            this.gameObject.SetActive(false);
            this.transform.parent.parent.gameObject.SetActive(false);

            //检查部落仓库是否装满了
            if (GameDataManager.gameData.buluo_wuPin.Count >= 999999)
            {
                warningObj = GameObject.Find("BuLuoEvents").transform.Find("BuLuo_Warning").gameObject;
                warningObj.SetActive(true);
                warningObj.GetComponent<BuLuo_Warning>().SetInfo(0);
            }
        }
    }
    void ClickBtn_OK()
    {
        if(mBattleResult == 1)//我方战败
        {
            GameObject panelObj = GameObject.Find("BuLuoEvents").transform.Find("NextYear_Action_JuQingEnd_Panel").gameObject;
            panelObj.SetActive(true);
            NextYear_Action_JuQingEnd_Panel endScript = panelObj.GetComponent<NextYear_Action_JuQingEnd_Panel>();
            endScript.SetInfo(0);



            this.gameObject.SetActive(false);
            this.transform.parent.parent.gameObject.SetActive(false);
            this.transform.parent.parent.parent.gameObject.SetActive(false);
        }
        else
        {
            this.gameObject.SetActive(false);
            this.transform.parent.parent.gameObject.SetActive(false);
            this.transform.parent.parent.parent.gameObject.SetActive(false);

            //检查部落仓库是否装满了
            if (GameDataManager.gameData.buluo_wuPin.Count >= 999999)
            {
                warningObj = GameObject.Find("BuLuoEvents").transform.Find("BuLuo_Warning").gameObject;
                warningObj.SetActive(true);
                warningObj.GetComponent<BuLuo_Warning>().SetInfo(0);
            }
        }
    }
    void ClickBtn_Watch()
    {
        // The news line and ad request come first, then this panel and two of its ancestors are
        // hidden.
        Buluo_News_Label.AddText("选择观看广告来恢复部分阵亡的士兵");
        GameAdsManager.WatchAds_FuHuo();
        this.gameObject.SetActive(false);
        this.transform.parent.parent.gameObject.SetActive(false);
        this.transform.parent.parent.parent.gameObject.SetActive(false);
    }

    public static void WatchAds_FuHuo_Result()
    {
        // A quarter of the last battle's losses, truncated and at least 1; for example, 10 losses
        // revive 2 and 3 losses revive 1.
        int bingNum = (int)(meRenKouKilledTotal * 0.25f);
        if(bingNum <= 0)
        {
            bingNum = 1;
        }

        // Random.Range(0, 3) gives 0, 1 or 2, so the revived soldiers go to one of the three basic
        // types and never to special troops.
        int bingSelect = Random.Range(0, 3);
        if(bingSelect == 0)
        {
            GameDataManager.SetBuBing_total(GameDataManager.GetBuBing_total() + bingNum);
            Buluo_News_Label.AddText("通过观看广告，成功复活了" + bingNum + "个步兵");
        }
        else if(bingSelect == 1)
        {
            GameDataManager.SetGongBing_total(GameDataManager.GetGongBing_total() + bingNum);
            Buluo_News_Label.AddText("通过观看广告，成功复活了" + bingNum + "个弓兵");
        }
        else if (bingSelect == 2)
        {
            GameDataManager.SetQiBing_total(GameDataManager.GetQiBing_total() + bingNum);
            Buluo_News_Label.AddText("通过观看广告，成功复活了" + bingNum + "个骑兵");
        }

        GameDataManager.mainUI.UpdateUI();
    }
}
