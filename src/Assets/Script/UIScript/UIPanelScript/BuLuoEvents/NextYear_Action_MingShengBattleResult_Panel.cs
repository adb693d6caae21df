/*
 * Shows our side's outcome of a battle and closes the battle flow. SetBattleInfo must run before
 * any click, because it stores the result code, fills the labels, and writes the remaining
 * population into GameDataManager and the GamePlay_Panel label. Both click handlers branch on that
 * code: a defeat (1) opens the end panel with message variant 1. They then resume the month plan
 * and destroy the parent that holds this panel.
 */
using UnityEngine;

public class NextYear_Action_MingShengBattleResult_Panel : MonoBehaviour
{

    private UIButton btn_Close;
    private UIButton btn_OK;

    public UILabel label_buluo_name_2;
    public UILabel label_buluo_renKou_killed_2;
    public UILabel label_buluo_renKou_shengYu_2;

    public UILabel label_buluo_result;
    public UILabel label_buluo_result_info;
    public UILabel label_buluo_result_item;

    private int mIndex;
    /// <summary>
    /// Result code set by SetBattleInfo, with 0 for a win, 1 for a loss and 2 for a draw. Any other
    /// value leaves the result labels unchanged.
    /// </summary>
    private int mBattleResult;
    private string mYiShouName;
    private int mYiShouLevel;


    /// <summary>
    /// Assigned in ClickBtn_OK when the battle is lost.
    /// </summary>
    public  NextYear_Action_JuQingEnd_Panel endScript;

    void Start()
    {
        btn_Close = transform.Find("Close_Button").GetComponent<UIButton>();
        EventDelegate click_Close = new EventDelegate(this, "ClickBtn_Close");
        this.btn_Close.onClick.Add(click_Close);

        btn_OK = transform.Find("OK_Button").GetComponent<UIButton>();
        EventDelegate click_OK = new EventDelegate(this, "ClickBtn_OK");
        this.btn_OK.onClick.Add(click_OK);

    }

    public void SetBattleInfo(string yiShouName,int yiShouLevel, int me_renKou_killedTotal ,int me_renKou_shengYuTotal,int battleResult)
    {
        mYiShouName = yiShouName;
        mYiShouLevel = yiShouLevel;
        mBattleResult = battleResult;

        label_buluo_name_2.text = "我方:"; 
        label_buluo_renKou_killed_2.text = "损失人口: " + me_renKou_killedTotal.ToString();
        label_buluo_renKou_shengYu_2.text = "剩余人口: " + me_renKou_shengYuTotal.ToString();
        // The survivors replace the stored farmer total rather than being subtracted from it. For
        // example, 30 remaining sets the total to 30 whatever it was before.
        GameDataManager.SetNongMin_total(me_renKou_shengYuTotal);
        GameObject.Find("GamePlay_Panel").GetComponent<GamePlay_Panel>().label_buluo_nongMin.text = me_renKou_shengYuTotal.ToString();

        if (mBattleResult == 0)
        {
            label_buluo_result.text = "我方胜利!";
            label_buluo_result_info.text = "";
            label_buluo_result_item.text = "";
        }
        if (mBattleResult == 1)
        {
            label_buluo_result.text = "我方失败!";
            label_buluo_result_info.text = "";
            label_buluo_result_item.text = "";
        }
        if (mBattleResult == 2)
        {
            label_buluo_result.text = "双方战平!";
            label_buluo_result_info.text = "";
            label_buluo_result_item.text = "";
        }
    }

    void ClickBtn_Close()
    {
        if (mBattleResult == 1)
        {
            GameObject goEnd = GameObject.Find("BuLuoEvents").transform.Find("NextYear_Action_JuQingEnd_Panel").gameObject;
            goEnd.SetActive(true);
            goEnd.GetComponent<NextYear_Action_JuQingEnd_Panel>().SetInfo(1);
        }
        else
        {
            this.gameObject.SetActive(false);
            transform.parent.Find("NextYear_Action_MingShengBattle_Panel").gameObject.SetActive(true);
            transform.parent.gameObject.SetActive(false);
        }

        // Runs on both branches, so the month plan resumes even after a defeat.
        NextYear_ActionManager.GetInstance().MonthPlanContinue();


        // Unity defers Destroy to the end of the frame, so the calls above still act on live
        // objects.
        GameObject.Destroy(this.transform.parent.gameObject);

    }

    void ClickBtn_OK()
    {
        // On a win or draw this handler only resumes the plan and destroys the parent, without
        // reactivating the battle panel as ClickBtn_Close does.
        if (mBattleResult == 1)
        {
            GameObject goEnd = GameObject.Find("BuLuoEvents").transform.Find("NextYear_Action_JuQingEnd_Panel").gameObject;
            goEnd.SetActive(true);
            endScript = goEnd.GetComponent<NextYear_Action_JuQingEnd_Panel>();
            endScript.SetInfo(1);
        }

        NextYear_ActionManager.GetInstance().MonthPlanContinue();


        GameObject.Destroy(this.transform.parent.gameObject);

    }
}
