/*
 * Shows a strange beast's stats and lets the player skip the fight or attack. SetBattleInfo stores
 * the name, level, attack, defence and life, and shows defence as ten times its value in percent.
 * Skipping logs a news line, resumes the month plan and destroys the parent. Attacking compares
 * the beast's attack with our army's total attack. A much stronger beast opens a confirmation
 * panel; otherwise a battle prefab is spawned and handed the beast's stats.
 */
using UnityEngine;

public class NextYear_Action_YiShouComing_Panel : MonoBehaviour
{

    UIButton btn_BuLi;
    UIButton btn_ShaSi;
    /// <summary>
    /// btn_Close is never looked up or wired in Start.
    /// </summary>
    UIButton btn_Close;
    public UILabel yishou_name;
    public UILabel yishou_level;
    public UILabel yishou_attack;
    public UILabel yishou_deffence;
    public UILabel yishou_shengming;
    public GameObject prefab_battle;
    public GameObject attackResultObj;
    private string mName;
    private int mLevel;
    private int mAttack;
    private int mDeffennce;
    private int mShengming;

    // Use this for initialization
    void Start()
    {

        btn_BuLi = transform.Find("BuLi_Button").GetComponent<UIButton>();
        EventDelegate clickBtn_BuLi = new EventDelegate(this, "ClickBtn_BuLi");
        btn_BuLi.onClick.Add(clickBtn_BuLi);

        btn_ShaSi = transform.Find("ShaSi_Button").GetComponent<UIButton>();
        EventDelegate clickbtn_ShaSi = new EventDelegate(this, "ClickBtn_ShaSi");
        btn_ShaSi.onClick.Add(clickbtn_ShaSi);

    }

    /// <summary>
    /// 设置异兽信息
    /// </summary>
    public void SetBattleInfo(
        string name,
        int level,
        int attack,
        int deffence,
        int shengming
        )
    {
        mName = name;
        mLevel = level;
        mAttack = attack;
        mDeffennce = deffence;
        mShengming = shengming;

        yishou_name.text = name;
        // Levels 0 to 3 map to the four tier labels; any other level leaves the label text
        // unchanged.
        if (level == 0)
        {
            yishou_level.text = "初级";
        }
        else if (level == 1)
        {
            yishou_level.text = "中级";
        }
        else if (level == 2)
        {
            yishou_level.text = "高级";
        }
        else if (level == 3)
        {
            yishou_level.text = "稀有";
        }
        yishou_attack.text = attack.ToString();
        // For example, deffence 3 shows "30%".
        float deffVal = deffence * 10;
        yishou_deffence.text = deffVal.ToString() + "%";
        yishou_shengming.text = shengming.ToString();
    }

    /**
     * 关闭
     */
    void ClickBtn_BuLi()
    {
        transform.parent.gameObject.SetActive(false);
        Buluo_News_Label.AddText("我方放弃进攻 " + yishou_name.text);
        // The month plan resumes before the parent is destroyed; Destroy only takes effect at the
        // end of the frame.
        NextYear_ActionManager.GetInstance().MonthPlanContinue();
        GameObject.Destroy(transform.parent.gameObject);
    }

    void ClickBtn_ShaSi()
    {
        this.gameObject.SetActive(false);

        // The army index is the country's index plus 3, as the code passes it.
        int total_attack = (int)GameDataManager.GetArmy_attack_total(GameDataManager.GetGuoJiaIndex(GameDataManager.gameData.country_name) + 3);
        // A beast whose attack is more than twice ours, such as 250 against 100, goes to the
        // confirmation panel with the same five stats instead of starting a fight.
        if (mAttack > total_attack * 2f)
        {
            GameObject recheckObj = this.gameObject.transform.parent.Find("NextYear_Action_YiShouComingRecheck_Panel").gameObject;
            recheckObj.SetActive(true);
            recheckObj.GetComponent<NextYear_Action_YiShouComingRecheck_Panel>().SetBattleInfo(mName, mLevel, mAttack, mDeffennce, mShengming);
            this.gameObject.SetActive(false);
        }
        else
        {
            GameObject battleObj = UIRootManager.InstantiateUI(prefab_battle, transform.parent.gameObject, transform.localPosition);
            // The local position passed to InstantiateUI is overwritten here by a fixed (0, 200,
            // 0).
            battleObj.transform.localPosition = new Vector3(0, 200, 0);
            NextYear_Action_Battle_Panel battlePanel = battleObj.transform.Find("NextYear_Action_Battle_Panel").GetComponent<NextYear_Action_Battle_Panel>();
            battlePanel.SetBattleInfo_yiShou(mName, mLevel, mAttack, mDeffennce, mShengming);
            // attackResultObj is handed on to the battle panel together with the two numeric
            // arguments.
            battlePanel.SetBattleInfo(0, attackResultObj, 2);

            Buluo_News_Label.AddText("我方开始进攻：" + yishou_name.text);
        }
    }
}
