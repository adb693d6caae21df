/*
 * Drives the in-game calendar and its daily tribe events. While the static eventContinued flag is
 * set, Update advances the date one day roughly every second: it calls
 * GameDataManager.Update_everyDay, then UpdateUI, which rolls the date over and calls CheckEvent.
 * CheckEvent may instantiate one event panel under the BuLuoEvents transform through
 * SetActionPanelActive and clear eventContinued. That freezes the clock until MonthPlanContinue or
 * StartMonthPlan sets the flag again. The battle and monster events fill their panels with
 * randomly generated figures before showing them.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using UnityEngine;

public class NextYear_ActionManager : MonoBehaviour {
    static NextYear_ActionManager Instance;
    /// <summary>
    /// Awake stores the scene component in Instance, so GetInstance normally returns that one.
    /// </summary>
    public static NextYear_ActionManager GetInstance() {
        if (Instance == null) {
            Instance = new NextYear_ActionManager();
            return Instance;
        } else {
            return Instance;
        }
    }
    private static int currentAction_id;
    /// <summary>
    /// Parent for every instantiated event panel and the place where BuLuo_Warning is looked up.
    /// Start finds it by name, so the scene must contain a BuLuoEvents object.
    /// </summary>
    private static Transform buLuoEvents;       //每天降临的部落事件

    static UILabel label_date;
    static string[] buluoEvents_name;        //降临事件名字
    /// <summary>
    /// Event prefabs assigned in the Inspector. Start copies them into the static array, and
    /// CheckEvent passes indices 3 to 8 of it to SetActionPanelActive.
    /// </summary>
    public GameObject[] buluoEvents_prefab;  //降临事件
    static GameObject[] buluoEvents_prefabs;
    /// <summary>
    /// These two fields hold Time.time samples; Update fires a day tick when they differ by more
    /// than one second.
    /// </summary>
    static float time_current;
    static float time_previous;

    /// <summary>
    /// Clock gate: true lets Update advance days. Each event branch in CheckEvent sets it false,
    /// and MonthPlanContinue sets it true again.
    /// </summary>
    static bool eventContinued;

    NextYear_Action_YiShouComing_Panel yiShouComingScript;
    NextYear_Action_MingShengBattle_Panel mingShengBattleScript;
    NextYear_Action_TanSuo_Panel tanSuoPanelScript;
    BuLuo_Warning warningScript;
    GameObject warningObj;
    GameObject nextYearObj;

    void Awake() {
        Instance = this;
    }
    void Start() {
        nextYearObj = GameObject.Find("NextYear_Button");
        buluoEvents_name = new string[6] {  "NextYear_Action_ZongJie","NextYear_Action_YiShouComing","NextYear_Action_TanSuo",
                                            "NextYear_Action_WaiJiao","NextYear_Action_ShiJian","NextYear_Action_MingShengBattle" };

        // Both samples start at the current time. Neither sample moves while the clock is paused,
        // so after a pause longer than a second the next tick fires on the first frame after
        // resuming.
        time_current = Time.time;
        time_previous = time_current;
        buluoEvents_prefabs = new GameObject[buluoEvents_prefab.Length];
        for (int i = 0; i < buluoEvents_prefab.Length; i++) {
            buluoEvents_prefabs[i] = buluoEvents_prefab[i];
        }
        buLuoEvents = GameObject.Find("BuLuoEvents").transform;

    }

    /// <summary>
    /// Starts the clock through MonthPlanContinue and shows the NextYear_ZhanLueZhong child of
    /// NextYear_Button; CheckEvent hides that child again on day 30.
    /// </summary>
    public void StartMonthPlan() {
        GetInstance().MonthPlanContinue();
        if (nextYearObj == null) {
            nextYearObj = GameObject.Find("NextYear_Button");
        }
        nextYearObj.transform.Find("NextYear_ZhanLueZhong").gameObject.SetActive(true);
    }
    /// <summary>
    /// 设置部落的行为UI
    /// </summary>
    /// <param name="index"></param>
    public GameObject SetActionPanelActive(int index) {
        // Instantiates the prefab at index under BuLuoEvents. It then sets the scale to 1.3 and
        // the local position to (355, -128, 0), so the position passed to InstantiateUI does not
        // last.
        GameObject obj = UIRootManager.InstantiateUI(buluoEvents_prefabs[index],buLuoEvents.gameObject, buLuoEvents.transform.localPosition);
        obj.SetActive(true);
        obj.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
        obj.transform.localPosition = new Vector3(355f, -128f, 0f);
        // Only the index 8 prefab gets extra setup: SetUI is called on the
        // NextYear_Action_Shijian_Panel component of its child of that name.
        if (index == 8 && obj != null) {
            obj.transform.Find("NextYear_Action_Shijian_Panel").GetComponent<NextYear_Action_Shijian_Panel>().SetUI();
        }
        return obj;
    }
    /// <summary>
    /// Resumes the daily clock. Like StartMonthPlan and CheckEvent, it finds NextYear_Button again
    /// if the cached reference is missing.
    /// </summary>
    public void MonthPlanContinue() {
        eventContinued = true;
        if (nextYearObj == null) {
            nextYearObj = GameObject.Find("NextYear_Button");
        }
        nextYearObj.transform.Find("NextYear_ZhanLueZhong").gameObject.SetActive(true);
    }
    /// <summary>
    /// Runs once per day tick with the new day of the month (1 to 30). It rolls a fresh chance for
    /// every eligible day but reads only the entry for day, so at most one panel opens per call.
    /// Days 1 and 13 have no roll and never trigger an event.
    /// </summary>
    private void CheckEvent(int day) {
        if (nextYearObj == null) {
            nextYearObj = GameObject.Find("NextYear_Button");
        }
        // Indexed directly by day of the month, so a size of 31 covers days 1 to 30.
        bool[] hasEvent = new bool[31];
        for (int i = 0; i < hasEvent.Length; i++) {
            hasEvent[i] = false;
        }
        #region 获取概率
        // Building buff 10 raises the two weighted chances: with a buff of 0.1 the threshold is 30
        // + 10 = 40.
        float baiZhan_probability = 30f + GameDataManager.GetBuildingBuff(10) * 100;
        float yiShow_probability = 30f + GameDataManager.GetBuildingBuff(10) * 100;
        float mingShengBattle_probability = 30f;
        float zongJie_probability = 100f;
        float normal_probability = 20f;
        #endregion

        #region 随机事件
        // Random.Range with int arguments returns 1 to 99. A threshold of 20 passes for rolls 1 to
        // 19, a chance of 19 in 99; a threshold of 100 or more always passes.
        if (Random.Range(1, 100) < normal_probability) {
            hasEvent[2] = true;
        }
        if (Random.Range(1, 100) < normal_probability) {
            hasEvent[3] = true;
        }
        if (Random.Range(1, 100) < normal_probability) {
            hasEvent[4] = true;
        }
        if (Random.Range(1, 100) < normal_probability) {
            hasEvent[5] = true;
        }
        if (Random.Range(1, 100) < normal_probability) {
            hasEvent[6] = true;
        }
        if (Random.Range(1, 100) < baiZhan_probability) {
            hasEvent[7] = true;
        }
        if (Random.Range(1, 100) < normal_probability) {
            hasEvent[8] = true;
        }
        if (Random.Range(1, 100) < normal_probability) {
            hasEvent[9] = true;
        }
        if (Random.Range(1, 100) < normal_probability) {
            hasEvent[10] = true;
        }
        if (Random.Range(1, 100) < normal_probability) {
            hasEvent[11] = true;
        }
        if (Random.Range(1, 100) < mingShengBattle_probability) {
            hasEvent[12] = true;
        }
        if (Random.Range(1, 100) < normal_probability) {
            hasEvent[14] = true;
        }
        if (Random.Range(1, 100) < normal_probability) {
            hasEvent[15] = true;
        }
        if (Random.Range(1, 100) < normal_probability) {
            hasEvent[16] = true;
        }
        if (Random.Range(1, 100) < yiShow_probability) {
            hasEvent[17] = true;
        }
        if (Random.Range(1, 100) < normal_probability) {
            hasEvent[18] = true;
        }
        if (Random.Range(1, 100) < normal_probability) {
            hasEvent[19] = true;
        }
        if (Random.Range(1, 100) < normal_probability) {
            hasEvent[20] = true;
        }
        // zongJie_probability is 100, which is above every possible roll, so day 21 always has an
        // event.
        if (Random.Range(1, 100) < zongJie_probability) {
            hasEvent[21] = true;
        }
        if (Random.Range(1, 100) < normal_probability) {
            hasEvent[22] = true;
        }
        if (Random.Range(1, 100) < normal_probability) {
            hasEvent[23] = true;
        }
        if (Random.Range(1, 100) < mingShengBattle_probability) {
            hasEvent[24] = true;
        }
        if (Random.Range(1, 100) < normal_probability) {
            hasEvent[25] = true;
        }
        if (Random.Range(1, 100) < normal_probability) {
            hasEvent[26] = true;
        }
        if (Random.Range(1, 100) < baiZhan_probability) {
            hasEvent[27] = true;
        }
        if (Random.Range(1, 100) < normal_probability) {
            hasEvent[28] = true;
        }
        if (Random.Range(1, 100) < normal_probability) {
            hasEvent[29] = true;
        }
        // Day 30 is forced, so every month ends with the index 7 panel.
        hasEvent[30] = true;
        #endregion

        // Each matching branch opens a panel and clears eventContinued, pausing the clock until
        // MonthPlanContinue runs. The index 8 panel covers most days.
        if (day == 2 && hasEvent[2]) {
            SetActionPanelActive(8);
            eventContinued = false;
        } else if (day == 3 && hasEvent[3]) {
            SetActionPanelActive(8);
            eventContinued = false;
        } else if (day == 4 && hasEvent[4]) {
            SetActionPanelActive(8);
            eventContinued = false;
        } else if (day == 5 && hasEvent[5]) {
            SetActionPanelActive(8);
            eventContinued = false;
        } else if (day == 6 && hasEvent[6]) {
            SetActionPanelActive(8);
            eventContinued = false;
        } else if (day == 7 && hasEvent[7]) {
            // Days 7 and 27 open the index 4 panel and then find NextYear_Action_TanSuo_Panel by
            // name. GameObject.Find sees only active objects, so the panel must be active at this
            // point for SetInfo to be reached.
            eventContinued = false;
            GameObject tanSuoObj = SetActionPanelActive(4);
            tanSuoObj.SetActive(true);
            tanSuoPanelScript = GameObject.Find("NextYear_Action_TanSuo_Panel").GetComponent<NextYear_Action_TanSuo_Panel>();
            tanSuoPanelScript.SetInfo();
        } else if (day == 8 && hasEvent[8]) {
            SetActionPanelActive(8);
            eventContinued = false;
        } else if (day == 9 && hasEvent[9]) {
            SetActionPanelActive(8);
            eventContinued = false;
        } else if (day == 10 && hasEvent[10]) {
            SetActionPanelActive(8);
            eventContinued = false;
        } else if (day == 11 && hasEvent[11]) {
            SetActionPanelActive(8);
            eventContinued = false;
        } else if (day == 12 && hasEvent[12]) {
            SetActionPanelActive(5);
            eventContinued = false;
        } else if (day == 14 && hasEvent[14]) {
            SetActionPanelActive(8);
            eventContinued = false;
        } else if (day == 15 && hasEvent[15]) {
            SetActionPanelActive(8);
            eventContinued = false;
        } else if (day == 16 && hasEvent[16]) {
            SetActionPanelActive(8);
            eventContinued = false;
        } else if (day == 17 && hasEvent[17]) {
            // Day 17 opens the index 6 panel; YiShouEvent then either fills it or replaces it with
            // the warning.
            GameObject yiShouObj = SetActionPanelActive(6);
            YiShouEvent(yiShouObj);
            eventContinued = false;
        } else if (day == 18 && hasEvent[18]) {
            SetActionPanelActive(8);
            eventContinued = false;
        } else if (day == 19 && hasEvent[19]) {
            SetActionPanelActive(8);
            eventContinued = false;
        } else if (day == 20 && hasEvent[20]) {
            SetActionPanelActive(8);
            eventContinued = false;
        } else if (day == 21 && hasEvent[21]) {
            // Day 21 always fires and opens the index 3 panel, which MingShengBattleEvent fills.
            GameObject mingShengObj = SetActionPanelActive(3);
            MingShengBattleEvent(mingShengObj);
            eventContinued = false;
        } else if (day == 22 && hasEvent[22]) {
            SetActionPanelActive(8);
            eventContinued = false;
        } else if (day == 23 && hasEvent[23]) {
            SetActionPanelActive(8);
            eventContinued = false;
        } else if (day == 24 && hasEvent[24]) {
            SetActionPanelActive(5);
            eventContinued = false;
        } else if (day == 25 && hasEvent[25]) {
            SetActionPanelActive(8);
            eventContinued = false;
        } else if (day == 26 && hasEvent[26]) {
            SetActionPanelActive(8);
            eventContinued = false;
        } else if (day == 27 && hasEvent[27]) {
            eventContinued = false;
            GameObject tanSuoObj = SetActionPanelActive(4);
            tanSuoObj.SetActive(true);
            tanSuoPanelScript = GameObject.Find("NextYear_Action_TanSuo_Panel").GetComponent<NextYear_Action_TanSuo_Panel>();
            tanSuoPanelScript.SetInfo();
        } else if (day == 28 && hasEvent[28]) {
            SetActionPanelActive(8);
            eventContinued = false;
        } else if (day == 29 && hasEvent[29]) {
            SetActionPanelActive(8);
            eventContinued = false;
        } else if (day == 30 && hasEvent[30]) {
            SetActionPanelActive(7);
            eventContinued = false;
            // Hiding the indicator on day 30 undoes the SetActive(true) in StartMonthPlan and
            // MonthPlanContinue.
            nextYearObj.transform.Find("NextYear_ZhanLueZhong").gameObject.SetActive(false);
        }
        GameDataManager.SetDay(day);

        GameDataManager.mainUI.UpdateUI();
    }
    /// <summary>
    /// Activates the battle panel, picks an opposing country other than the player's, and passes
    /// randomly scaled figures to NextYear_Action_MingShengBattle_Panel.SetBattleInfo.
    /// </summary>
    public void MingShengBattleEvent(GameObject mingShengBattle) {
        mingShengBattle.SetActive(true);
        // If the roll lands on the player's own country, it moves to the next index and wraps to
        // 0. With 5 countries and the player at index 4, a roll of 4 becomes 0.
        int mingShengIndex = Random.Range(0, GameTextManager.country_name.Count);
        if (mingShengIndex == GameDataManager.GetGuoJiaIndex(GameDataManager.gameData.country_name)) {
            mingShengIndex++;
            if (mingShengIndex == GameTextManager.country_name.Count) {
                mingShengIndex = 0;
            }
        }
        // The name gets the 据点 suffix, the same suffix NextYear_Action_Battle_Panel strips from
        // tribe names before looking up a country.
        string mingSheng_name = GameTextManager.country_name[mingShengIndex] + "据点";
        int index = GameDataManager.GetGuoJiaIndex(GameDataManager.gameData.country_name);
        int death_number = 0;
        int me_allBing_kill_total = 0;
        int me_allBing_beKill_total = 0;
        int me_allBing_left = 0;
        int mingSheng_bing_left = 0;
        death_number = 0;
        // The army index is the country index + 3, the same offset NextYear_Action_Battle_Panel
        // uses for the player. Float Random.Range includes both ends, so the kill figure is 20% to
        // 50% of the attack total: a total of 10000 yields 2000 to 5000.
        me_allBing_kill_total = (int)(GameDataManager.GetArmy_attack_total(index + 3) * Random.Range(0.2f, 0.5f));
        // Losses are the defence total divided by the troop total, scaled by 0.2 to 0.5 and
        // truncated by the int cast.
        me_allBing_beKill_total = (int)((GameDataManager.GetArmy_deffence_total(index + 3) / GameDataManager.GetAllBing_total()) * Random.Range(0.2f, 0.5f));        
        mingSheng_bing_left = (int)(GameDataManager.GetAllBing_total() * Random.Range(0.3f, 0.6f));
        mingShengBattleScript = GameObject.Find("NextYear_Action_MingShengBattle_Panel").GetComponent<NextYear_Action_MingShengBattle_Panel>();
        mingShengBattleScript.SetBattleInfo(mingSheng_name, death_number, me_allBing_kill_total, me_allBing_beKill_total, mingSheng_bing_left);
    }

    public void YiShouEvent(GameObject yiShouComing) {
        // When buluo_wuPin holds 999999 or more entries, the monster panel is destroyed and the
        // BuLuo_Warning child is shown with SetInfo(0) instead.
        if (GameDataManager.gameData.buluo_wuPin.Count >= 999999) {
            Destroy(yiShouComing);
            warningObj = buLuoEvents.Find("BuLuo_Warning").gameObject;
            warningObj.SetActive(true);
            warningScript = warningObj.GetComponent<BuLuo_Warning>();
            warningScript.SetInfo(0);
        } else {
            yiShouComing.SetActive(true);
            // The name joins one random piece from each of two lists; the rare tier below may
            // replace it.
            string yishou_name = GameTextManager.yiShou_name_1[Random.Range(0, GameTextManager.yiShou_name_1.Count)] +
                GameTextManager.yiShou_name_2[Random.Range(0, GameTextManager.yiShou_name_2.Count)];
            int level = 0;
            int attack = 0;
            int deffence = 0;
            int shengMing = 0;
            // A roll from 1 to 99 picks the tier: 1–34 gives level 0, 35–69 level 1, 70–94 level
            // 2, and 95–99 the rare tier. Int ranges exclude the maximum, so level 0 attack is 100
            // to 499.
            int random = Random.Range(1, 100);
            if (random < 35) {
                level = 0;
                attack = Random.Range(100, 500);
                deffence = 1;
                shengMing = Random.Range(1000, 5000);
            } else if (random >= 35 && random < 70) {
                level = 1;
                attack = Random.Range(1000, 5000);
                deffence = 2;
                shengMing = Random.Range(5000, 20000);
            } else if (random >= 70 && random < 95) {
                level = 2;
                attack = Random.Range(5000, 10000);
                deffence = 3;
                shengMing = Random.Range(50000, 100000);
            } else if (random >= 95) {
                // Collects the indices of rare monsters whose buluo_wuPin_xiYou entry is still 0.
                // The loop runs over the rare-name list, so buluo_wuPin_xiYou needs at least that
                // many entries.
                List<int> temp_list = new List<int>();
                for (int i = 0; i < GameTextManager.yiShou_name_xiYou.Count; i++) {
                    if (GameDataManager.gameData.buluo_wuPin_xiYou[i] == 0) {
                        temp_list.Add(i);
                    }
                }
                //当全部稀有宝物全部搜索到时
                if (temp_list.Count == 0) {
                    // When no rare entry is still 0, the rare tier falls back to level 2 stats and
                    // keeps the generated name.
                    level = 2;
                    attack = Random.Range(5000, 10000);
                    deffence = 3;
                    shengMing = Random.Range(50000, 100000);
                } else {
                    // Picks one remaining rare monster uniformly; level 3 stats are fixed, not
                    // rolled.
                    int xiYouIndex = Random.Range(0, temp_list.Count);
                    yishou_name = GameTextManager.yiShou_name_xiYou[temp_list[xiYouIndex]];
                    level = 3;
                    attack = 1000000;
                    deffence = 5;
                    shengMing = 10000000;
                }
            }

            // GameObject.Find sees only active objects, so this lookup relies on the panel being
            // active after the SetActive(true) above.
            yiShouComingScript = GameObject.Find("NextYear_Action_YiShouComing_Panel").GetComponent<NextYear_Action_YiShouComing_Panel>();
            yiShouComingScript.SetBattleInfo(yishou_name, level, attack, deffence, shengMing);
        }
    }
    /// <summary>
    /// 游戏每日的更新
    /// </summary>
    void UpdateUI() {
        int Year = GameDataManager.gameData.year;
        int Month = GameDataManager.gameData.month;
        int Day = GameDataManager.gameData.day;
        Day++;
        // Rollover example: year 3, month 12, day 30 becomes day 31, so the day resets to 1, the
        // month goes to 13 and then 1, and the year becomes 4.
        if (Day > 30) {
            Day = 1;
            Month++;
            if (Month > 12) {
                Month = 1;
                Year++;
            }
        }
        GameDataManager.SetYear(Year);
        GameDataManager.SetMonth(Month);
        GameDataManager.SetDay(Day);

        #region 触发事件
        CheckEvent(Day);
        #endregion

        GameDataManager.mainUI.UpdateUI();
    }
    /// <summary>
    /// Each tick runs GameDataManager.Update_everyDay before UpdateUI, so the daily update applies
    /// before the new day's event is rolled.
    /// </summary>
    void Update() {
        if (eventContinued) {
            time_current = Time.time;
            if (Mathf.Abs(time_current - time_previous) > 1f) {
                time_previous = time_current;
                GameDataManager.Update_everyDay();
                UpdateUI();
            }
        }
    }
}
