/*
 * Announces an attacking creature and offers two answers. SetBattleInfo caches the creature's
 * stats and shows them. ShaSi hides this panel, spawns the battle prefab under the same parent and
 * hands it those cached stats together with attackResultObj. WatchAds asks GameAdsManager for an
 * ad, and the result method destroys this panel's clone by name and restarts the month plan.
 */
using UnityEngine;

public class NextYear_Action_MingShengBattle_Panel : MonoBehaviour
{

    private UIButton btn_ShaSi, btn_Close;
    public UILabel yishou_name, yishou_level, yishou_zhanLi, yishou_shengMing, yishou_tiZhi;


    public GameObject prefab_battle;
    public GameObject attackResultObj;

    private string mName;
    private int mLevel;
    private int mZhanLi;
    private int mShengMing;
    private int mTiZhi;

    private UIButton btn_WatchAds;

    void Start()
    {
        btn_ShaSi = transform.Find("ShaSi_Button").GetComponent<UIButton>();
        EventDelegate click_ShaSi = new EventDelegate(this, "ClickBtn_ShaSi");
        this.btn_ShaSi.onClick.Add(click_ShaSi);
        btn_WatchAds = transform.Find("WatchAds_Button").GetComponent<UIButton>();
        EventDelegate click_WatchAds = new EventDelegate(this, "ClickBtn_WatchAds");
        btn_WatchAds.onClick.Add(click_WatchAds);

    }

    public void SetBattleInfo(string name, int level, int zhanLi, int shengMing, int tiZhi)
    {
        mName = name;
        mLevel = level;
        mZhanLi = zhanLi;
        mShengMing = shengMing;
        mTiZhi = tiZhi;

        yishou_name.text = name;
        yishou_level.text = level.ToString();
        yishou_zhanLi.text = zhanLi.ToString();
        yishou_shengMing.text = shengMing.ToString();
        yishou_tiZhi.text = tiZhi.ToString();
    }

    void ClickBtn_ShaSi()
    {
        this.gameObject.SetActive(false);
        // The returned object is the prefab root, and the battle script lives on its child named
        // NextYear_Action_Battle_Panel, which is looked up below.
        GameObject battleObj = UIRootManager.InstantiateUI(prefab_battle, transform.parent.gameObject, this.transform.localPosition);
        battleObj.transform.localPosition = new Vector3(0, 170, 0);
        NextYear_Action_Battle_Panel battlePanel = battleObj.transform.Find("NextYear_Action_Battle_Panel").GetComponent<NextYear_Action_Battle_Panel>();
        battlePanel.SetBattleInfo_yiShou(mName, mLevel, mZhanLi, mShengMing, mTiZhi);
        battlePanel.SetBattleInfo(0, attackResultObj, 3);
        Buluo_News_Label.AddText("被迫和来犯的：" + yishou_name.text + "交战");

    }

    void ClickBtn_WatchAds()
    {
        GameAdsManager.WatchAds_TuiBing();

        Buluo_News_Label.AddText("选择观看广告退兵");
    }

    /// <summary>
    /// Static so that the ad callback can call it without holding a panel instance.
    /// </summary>
    public static void WatchAds_TuiBing_Result()
    {
        // The lookup relies on Unity's "(Clone)" suffix for instantiated objects, so it only
        // matches if the prefab keeps this name and its clone is active.
        GameObject.Destroy (GameObject.Find("NextYear_Action_MingShengBattle(Clone)"));
        NextYear_ActionManager.GetInstance().StartMonthPlan();
    }
}
