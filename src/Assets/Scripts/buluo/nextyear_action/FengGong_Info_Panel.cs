using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class FengGong_Info_Panel : MonoBehaviour
{
    public UILabel label_chengNian;
    public UILabel label_fenPei;

    UIButton btn_Question;
    UIButton btn_Close;
    UIButton btn_OK;
    UIButton btn_Reset;

    FenGong_BuLuoElement[] elementScripts;
    int totalElmentAmount;

    public GameObject scroll_prefab;
    public GameObject scroll_prefab_parent;

    void Start()
    {
        SetScrollViewElements();

        btn_Question = transform.Find("Question_Button").GetComponent<UIButton>();
        EventDelegate eventDelegate_question = new EventDelegate(this, "ClickBtn_Question");
        btn_Question.onClick.Add(eventDelegate_question);

        btn_Close = transform.Find("Close_Button").GetComponent<UIButton>();
        EventDelegate eventDelegate_close = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(eventDelegate_close);

        btn_OK = transform.Find("OK_Button").GetComponent<UIButton>();
        EventDelegate eventDelegate_OK = new EventDelegate(this, "ClickBtn_OK");
        btn_OK.onClick.Add(eventDelegate_OK);

        btn_Reset = transform.Find("Reset_Button").GetComponent<UIButton>();
        EventDelegate eventDelegate_reset = new EventDelegate(this, "ClickBtn_Reset");
        btn_Reset.onClick.Add(eventDelegate_reset);

        label_chengNian.text = GameDataManager.gameData.buluo_nongMin_total.ToString();
        label_fenPei.text = GameDataManager.gameData.buluo_nongMin_shengYu.ToString() + "%";
    }

    void OnEnable()
    {
        // On first activation OnEnable runs before Start, so elementScripts is still null and the
        // loop is skipped; later re-enables refresh every row.
        if (elementScripts != null)
        {
            for (int i = 0; i < elementScripts.Length; i++)
            {
                elementScripts[i].SetInfo(i);
            }
        }
    }

    void SetScrollViewElements()
    {
        totalElmentAmount = GameDataManager.gameData.buluo_fenGong.Count;
        int elementOffset = 100;

        // One row is created per buluo_fenGong entry, and row i is bound to entry i; ClickBtn_OK
        // relies on that index order when writing back.
        GameObject[] uis = UIRootManager.GetInstance().SetScrollViewElements(scroll_prefab, scroll_prefab_parent, gameObject, totalElmentAmount, elementOffset);

        elementScripts = new FenGong_BuLuoElement[totalElmentAmount];
        for (int i = 0; i < totalElmentAmount; i++)
        {
            elementScripts[i] = uis[i].GetComponent<FenGong_BuLuoElement>();
            elementScripts[i].SetInfo(i);
        }
    }

    void ClickBtn_Question()
    {
        transform.Find("FenGong_Detail_Panel").gameObject.SetActive(true);
    }

    void ClickBtn_Close()
    {
        gameObject.SetActive(false);

        if (gameObject.name == "NextYear_Action_FengGong_Info_Panel")
        {
            transform.parent.Find("NextYear_Action_FenGong_Panel").gameObject.SetActive(true);
            gameObject.SetActive(false);
            transform.parent.gameObject.SetActive(false);

            NextYear_ActionManager.GetInstance().MonthPlanContinue();

            if (transform.parent.parent.gameObject.name == "BuLuoEvents")
            {
                Destroy(transform.parent.gameObject);
            }
        }
    }

    void ClickBtn_OK()
    {
        for (int i = 0; i < totalElmentAmount; i++)
        {
            int sliderValue = elementScripts[i].GetSliderValue();

            // The list entry is replaced by a new FenGong; only people_current takes the slider
            // value, while name and speed are copied unchanged.
            FenGong temp = new FenGong();
            temp.name = GameDataManager.gameData.buluo_fenGong[i].name;
            temp.people_current = sliderValue;
            temp.speed = GameDataManager.gameData.buluo_fenGong[i].speed;

            GameDataManager.gameData.buluo_fenGong[i] = temp;


            // Keys carry the row index, e.g. row 2's count is saved as
            // buluo_fenGong_people_current_2.
            GameDataManager.SaveGameData(GameDataManager.gameData.buluo_fenGong[i].name, "buluo_fenGong_name_" + i);
            GameDataManager.SaveGameData(GameDataManager.gameData.buluo_fenGong[i].people_current, "buluo_fenGong_people_current_" + i);
            GameDataManager.SaveGameData(GameDataManager.gameData.buluo_fenGong[i].speed, "buluo_fenGong_speed_" + i);

            Debug.Log("AAA i is " + i + " and name is " + GameDataManager.gameData.buluo_fenGong[i].name + " and people_current is " + GameDataManager.gameData.buluo_fenGong[i].people_current + " and speed is " + GameDataManager.gameData.buluo_fenGong[i].speed);
        }

        gameObject.SetActive(false);

        if (gameObject.name == "NextYear_Action_FengGong_Info_Panel")
        {
            transform.parent.Find("NextYear_Action_FenGong_Panel").gameObject.SetActive(true);
            gameObject.SetActive(false);
            transform.parent.gameObject.SetActive(false);

            NextYear_ActionManager.GetInstance().MonthPlanContinue();
        }

        // This saves the remainder last computed by SetBuMinShengYuNum; it is not recalculated
        // here.
        GameDataManager.SaveGameData(GameDataManager.gameData.buluo_nongMin_shengYu, "buluo_nongMin_shengYu");

        Buluo_News_Label.AddText("重新分配完毕");

        // A panel spawned under BuLuoEvents has its parent destroyed after the month plan resumes,
        // instead of being kept for reuse.
        if(transform.parent.parent.gameObject.name == "BuLuoEvents")
        {
            Destroy(transform.parent.gameObject);
        }
    }

    void SetValueInGameStart()
    {
        for (int i = 0; i < totalElmentAmount; i++)
        {
            if (i == 0)
            {
                elementScripts[i].SetSliderValue(20);
            }
            else
            {
                elementScripts[i].SetSliderValue(10);
            }
        }
    }

    void ClickBtn_Reset()
    {
        for (int i = 0; i < totalElmentAmount; i++)
        {
            elementScripts[i].SetSliderValue(0);
        }
    }

    public void SetBuMinShengYuNum()
    {
        int occupyNum = 0;
        for (int i = 0; i < elementScripts.Length; i++)
        {
            // Each number label must end in one extra character, which is removed before parsing,
            // e.g. "30%" gives 30.
            occupyNum = occupyNum + int.Parse(elementScripts[i].number.text.Remove(elementScripts[i].number.text.Length - 1, 1));
        }

        // This is what remains of 100 percent, e.g. rows at 40 and 35 leave 25; over-allocation is
        // clamped to 0 rather than shown as negative.
        GameDataManager.gameData.buluo_nongMin_shengYu = 100 - occupyNum;
        if (GameDataManager.gameData.buluo_nongMin_shengYu <= 0)
        {
            GameDataManager.gameData.buluo_nongMin_shengYu = 0;
        }
        label_fenPei.text = GameDataManager.gameData.buluo_nongMin_shengYu.ToString() + "%";
    }
}
