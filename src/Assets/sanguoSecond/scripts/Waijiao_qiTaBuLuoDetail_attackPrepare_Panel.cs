/*
 * Confirms an attack on the tribe at a given index. SetBattleInfo shows the tribe's troop counts
 * next to the player's totals, and the Yes button spawns the battle UI from a prefab and hands it
 * the index. The tribe side reads saved per-index keys and its level tier. The player side always
 * uses the lowest-tier prefixes with totals from GameDataManager. Close and No only hide the panel
 * and leave game data untouched.
 */
using UnityEngine;

public class Waijiao_qiTaBuLuoDetail_attackPrepare_Panel : MonoBehaviour
{
    UIButton btn_Close;
    UIButton btn_Yes;
    UIButton btn_No;

    public UILabel label_buluo_name_1;
    public UILabel label_buluo_bubing_1;
    public UILabel label_buluo_gongbing_1;
    public UILabel label_buluo_qibing_1;
    public UILabel label_buluo_teshubing_1;

    public UILabel label_buluo_name_2;
    public UILabel label_buluo_bubing_2;
    public UILabel label_buluo_gongbing_2;
    public UILabel label_buluo_qibing_2;
    public UILabel label_buluo_teshubing_2;

    public GameObject prefab_battle;

    /// <summary>
    /// Set by SetBattleInfo and read by ClickBtn_Yes, so SetBattleInfo must run before Yes is
    /// clicked.
    /// </summary>
    private int mIndex;

    public GameObject attackResultObj;

    // Use this for initialization
    void Start()
    {
        // Handlers are bound by method name through EventDelegate, so a renamed handler needs its
        // string changed here.
        btn_Close = transform.Find("Close_Button").GetComponent<UIButton>();
        EventDelegate onClick2 = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(onClick2);

        btn_Yes = transform.Find("Yes_Button").GetComponent<UIButton>();
        onClick2 = new EventDelegate(this, "ClickBtn_Yes");
        btn_Yes.onClick.Add(onClick2);

        btn_No = transform.Find("No_Button").GetComponent<UIButton>();
        onClick2 = new EventDelegate(this, "ClickBtn_No");
        btn_No.onClick.Add(onClick2);
    }
    public void SetBattleInfo(int index)
    {
        mIndex = index;
        int guoJiaIndex = GameDataManager.GetGuoJiaIndex(GameDataManager.gameData.buluo_qiTa[index].name.Replace("据点", ""));
        // Same lookup as the detail panel: the country index of the name without its suffix,
        // offset by three into armyTotal.
        string teShuBingNameStr = GameTextManager.armyTotal[guoJiaIndex + 3].name;


        // Levels 0, 1 and 2 pick a tier prefix; any other value keeps the level-0 prefix.
        int level = GameDataManager.GetGameData<int>("buluo_qiTa_level_" + mIndex);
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

        label_buluo_name_1.text = GameDataManager.gameData.buluo_qiTa[index].name + "军队:";
        label_buluo_bubing_1.text = "" + levelStr + "步兵: " + GameDataManager.GetGameData<int>("buluo_qiTa_buBing_" + index);
        label_buluo_gongbing_1.text = "" + levelStr + "弓兵: " + GameDataManager.GetGameData<int>("buluo_qiTa_gongBing_" + index);
        label_buluo_qibing_1.text = "" + levelStr + "骑兵: " + GameDataManager.GetGameData<int>("buluo_qiTa_qiBing_" + index);
        label_buluo_teshubing_1.text = teShuBingNameStr + ": " + GameDataManager.GetGameData<int>("buluo_qiTa_teShuBing" + index);

        label_buluo_name_2.text = "我方军队:";
        label_buluo_bubing_2.text = "初级步兵: " + GameDataManager.GetBuBing_total();
        label_buluo_gongbing_2.text = "初级弓兵: " + GameDataManager.GetGongBing_total();
        label_buluo_qibing_2.text = "初级骑兵: " + GameDataManager.GetQiBing_total();
        label_buluo_teshubing_2.text = GameDataManager.GetTeShuBingName() + ": " + GameDataManager.GetTeShuBing_total();
    }
    void ClickBtn_Close()
    {
        this.gameObject.SetActive(false);
    }
    void ClickBtn_Yes()
    {
        // The panel hides itself first. The battle object is created under this panel's parent at
        // this panel's local position, then moved to the fixed local position (381, 308, 0).
        this.gameObject.SetActive(false);
        GameObject battleObj = UIRootManager.InstantiateUI(prefab_battle, this.transform.parent.gameObject, this.transform.localPosition);
        battleObj.transform.localPosition = new Vector3(381f, 308f, 0f);
        // The child is found by exact name, so renaming it in the prefab breaks this call; it
        // receives the tribe index, attackResultObj and the constant 1.
        battleObj.transform.Find("NextYear_Action_Battle_Panel").GetComponent<NextYear_Action_Battle_Panel>().SetBattleInfo(mIndex, attackResultObj, 1);
    }
    void ClickBtn_No()
    {
        this.gameObject.SetActive(false);
    }
}
