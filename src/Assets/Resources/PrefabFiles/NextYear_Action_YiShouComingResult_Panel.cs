/*
 * Shows the outcome of a fight against a strange beast and applies its effects. SetBattleInfo is
 * called with the beast's name and level, our casualties and survivors, and a result code. It
 * writes the survivors into the game data and the main play panel. On a win it picks a reward item
 * by the beast's level, adds it to the tribe and shows it. The Close and OK buttons then either
 * open the story-ending panel after a loss or resume the month plan, and in both cases they
 * destroy the parent object that holds this panel.
 */
using UnityEngine;

public class NextYear_Action_YiShouComingResult_Panel : MonoBehaviour
{

    UIButton btn_Close;
    UIButton btn_OK;
    public UILabel label_buluo_name_2;
    public UILabel label_buluo_renKou_killed_2;
    public UILabel label_buluo_renKou_shengYu_2;
    public UILabel label_buluo_result;
    public UILabel label_buluo_result_info;
    public UILabel label_buluo_result_item;
    /// <summary>
    /// mIndex is not read or written anywhere in this class.
    /// </summary>
    private int mIndex;
    /** 战斗结果 */
    private int mBattleResult;
    //怪兽等级
    private string mYiShouName;
    private int mYiShouLevel;
    /// <summary>
    /// Cached only when a loss is dismissed; it is looked up again on each such click.
    /// </summary>
    private NextYear_Action_JuQingEnd_Panel endScript;
    private GamePlay_Panel uiScript;

    // Use this for initialization
    void Start()
    {

        // NGUI's EventDelegate binds by method name, so renaming ClickBtn_Close or ClickBtn_OK
        // means updating these strings, or the click silently does nothing.
        btn_Close = transform.Find("Close_Button").GetComponent<UIButton>();
        EventDelegate clickBtn_Close = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(clickBtn_Close);

        btn_OK = transform.Find("OK_Button").GetComponent<UIButton>();
        EventDelegate clickBtn_OK = new EventDelegate(this, "ClickBtn_OK");
        btn_OK.onClick.Add(clickBtn_OK);

    }


    /// <summary>
    /// 设置战斗信息
    /// </summary>
    /// <param name="battleResult">
    /// 0：我方赢
    /// 1：对方赢
    /// 2：平
    /// </param>
    public void SetBattleInfo(
        string yiShouName,
        int yiShouLevel,
        int me_renKou_killedTotal,
        int me_renKou_shengYuTotal,
        int battleResult
    )
    {
        // The result code is stored so that the button handlers can later choose between the
        // ending path and the continue path.
        mYiShouName = yiShouName;
        mYiShouLevel = yiShouLevel;
        mBattleResult = battleResult;
        label_buluo_name_2.text = "我方:";
        label_buluo_renKou_killed_2.text = "损失人口: " + me_renKou_killedTotal.ToString();
        label_buluo_renKou_shengYu_2.text = "剩余人口: " + me_renKou_shengYuTotal.ToString();
        // Survivors overwrite the farmer total before the result branch, so casualties apply
        // whether we win, lose or draw.
        GameDataManager.SetNongMin_total(me_renKou_shengYuTotal);
        // GameObject.Find only sees active objects, so GamePlay_Panel must be active when this
        // runs.
        uiScript = GameObject.Find("GamePlay_Panel").GetComponent<GamePlay_Panel>();
        uiScript.label_buluo_nongMin.text = me_renKou_shengYuTotal.ToString();
        if (mBattleResult == 0)
        {
            label_buluo_result.text = "我方胜利!";
            label_buluo_result_info.text = "我方获得:";

            // dice works as a percentage chance. The integer Random.Range excludes its max, so n
            // runs from 1 to 99; with dice at 100 every win grants an item, while a dice of 30
            // would grant one for n from 1 to 30.
            int dice = 100;
            int n = Random.Range(1, 100);
            if (n <= dice)
            {
                string itemName = "";
                string itemLevel = "";
                // Levels 0 to 2 draw a random entry from that tier's list. The list must not be
                // empty, because Range(0, 0) returns 0 and indexing it would throw.
                if (mYiShouLevel == 0)
                {
                    //初级
                    int m = Random.Range(0, GameTextManager.wuPin_chuji.Count);
                    GameDataManager.AddBuLuoWuPin(GameTextManager.wuPin_chuji[m]);
                    itemName = GameTextManager.wuPin_chuji[m].name;
                    itemLevel = "初级";
                }
                else if (mYiShouLevel == 1)
                {
                    //中级
                    int m = Random.Range(0, GameTextManager.wuPin_zhongji.Count);
                    GameDataManager.AddBuLuoWuPin(GameTextManager.wuPin_zhongji[m]);
                    itemName = GameTextManager.wuPin_zhongji[m].name;
                    itemLevel = "中级";
                }
                else if (mYiShouLevel == 2)
                {
                    //高级
                    int m = Random.Range(0, GameTextManager.wuPin_gaoji.Count);
                    GameDataManager.AddBuLuoWuPin(GameTextManager.wuPin_gaoji[m]);
                    itemName = GameTextManager.wuPin_gaoji[m].name;
                    itemLevel = "高级";
                }
                else if (mYiShouLevel == 3)
                {
                    // Level 3 builds a fixed rare item per beast name. Each one uses the matching
                    // attribute name at index 0 to 3, with number 2 and level 3.
                    WuPin wp = new WuPin();
                    //稀有
                    if (mYiShouName == "青龙")
                    {
                        wp.name = "青龙鳞";
                        wp.shuXing = GameTextManager.wuPinShuXing_name[0];
                        wp.number = 2;
                        wp.level = 3;
                    }
                    else if (mYiShouName == "白虎")
                    {
                        wp.name = "白虎爪";
                        wp.shuXing = GameTextManager.wuPinShuXing_name[1];
                        wp.number = 2;
                        wp.level = 3;
                    }
                    else if (mYiShouName == "朱雀")
                    {
                        wp.name = "朱雀扇";
                        wp.shuXing = GameTextManager.wuPinShuXing_name[2];
                        wp.number = 2;
                        wp.level = 3;
                    }
                    else if (mYiShouName == "玄武")
                    {
                        wp.name = "玄武甲";
                        wp.shuXing = GameTextManager.wuPinShuXing_name[3];
                        wp.number = 2;
                        wp.level = 3;
                    }
                    GameDataManager.AddBuLuoWuPin(wp);
                    itemName = wp.name;
                    itemLevel = "稀有";

                    //攻占了生成该物品的彩蛋的灵兽城，可以开启该彩蛋，生成一个对应的建筑
                    for (int i = 0; i < GameTextManager.yiShou_name_xiYou.Count; i++)
                    {
                        // The flag index is the beast's position in yiShou_name_xiYou, and each
                        // flag is saved under its own key, such as buluo_wuPin_xiYou_2 for the
                        // third name.
                        if (GameTextManager.yiShou_name_xiYou[i] == mYiShouName)
                        {
                            GameDataManager.gameData.buluo_wuPin_xiYou[i] = 1;
                            GameDataManager.SaveGameData(GameDataManager.gameData.buluo_wuPin_xiYou[i], "buluo_wuPin_xiYou_" + i.ToString());
                        }
                    }
                }

                // For example, a level-1 win that draws an item named X shows "X (中级)".
                label_buluo_result_item.text = itemName + " (" + itemLevel + ")";
            }
            else
            {
                label_buluo_result_item.text = "";
            }


        }
        else if (mBattleResult == 1)
        {
            // A loss or a draw clears the reward labels. Any code other than 0 to 2 leaves all
            // three labels as they were.
            label_buluo_result.text = "我方失败!";
            label_buluo_result_info.text = "";
            label_buluo_result_item.text = "";
        }
        else if (mBattleResult == 2)
        {
            label_buluo_result.text = "双方战平!";
            label_buluo_result_info.text = "";
            label_buluo_result_item.text = "";
        }
    }


    /// <summary>
    /// 关闭按钮
    /// </summary>
    void ClickBtn_Close()
    {
        // transform.Find can reach the inactive ending panel under BuLuoEvents, but BuLuoEvents
        // itself must be active for GameObject.Find to locate it.
        if (mBattleResult == 1)
        {
            //加载剧情结束界面
            GameObject endObj = GameObject.Find("BuLuoEvents").transform.Find("NextYear_Action_JuQingEnd_Panel").gameObject;
            endScript = endObj.GetComponent<NextYear_Action_JuQingEnd_Panel>();
            // The panel is activated before SetInfo, so its Awake and OnEnable have already run
            // when SetInfo fills it.
            endScript.gameObject.SetActive(true);
            endScript.SetInfo(1);

            gameObject.SetActive(false);
            transform.parent.gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(false);
            // This handler differs from ClickBtn_OK only here: it re-activates the sibling beast
            // panel before hiding the parent.
            transform.parent.Find("NextYear_Action_YiShouComing_Panel").gameObject.SetActive(true);
            transform.parent.gameObject.SetActive(false);
            NextYear_ActionManager.GetInstance().MonthPlanContinue();
        }
        // Unity defers Destroy until the end of the frame, so the SetActive and MonthPlanContinue
        // calls above still act on live objects.
        GameObject.Destroy(transform.parent.gameObject);
    }


    /// <summary>
    /// 确定按钮
    /// </summary>
    void ClickBtn_OK()
    {
        // Both branches mirror ClickBtn_Close; the parent is destroyed whichever branch runs.
        if (mBattleResult == 1)
        {
            //加载剧情结束界面
            GameObject endObj = GameObject.Find("BuLuoEvents").transform.Find("NextYear_Action_JuQingEnd_Panel").gameObject;
            endObj.SetActive(true);
            endScript = endObj.GetComponent<NextYear_Action_JuQingEnd_Panel>();
            endScript.SetInfo(1);

            gameObject.SetActive(false);
            transform.parent.gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(false);
            transform.parent.gameObject.SetActive(false);
            NextYear_ActionManager.GetInstance().MonthPlanContinue();
        }
        GameObject.Destroy(transform.parent.gameObject);
    }
}
