/*
 * Simulates a battle of up to ten rounds between the player's army and one opponent and shows the
 * round log in scrollViewInfoLabel. SetBattleInfo picks the opponent source by mode: mode 1 reads
 * another tribe's saved unit counts, while modes 2 and 3 use figures stored earlier by
 * SetBattleInfo_yiShou, which must run first. Player casualties, and in mode 1 enemy casualties,
 * are written straight into GameDataManager every round. The OK button destroys the panel's parent
 * and sends the totals to the result panel that matches the mode.
 */
using UnityEngine;

public class NextYear_Action_Battle_Panel : MonoBehaviour {
    UIButton btn_OK;
    static int me_index;
    static int enemy_index;

    public UILabel scrollViewInfoLabel;
    /// <summary>
    /// Current opponent strength: troop count, total attack and average defence (clamped to 0.1–9.5
    /// in mode 1). In modes 2 and 3 the troop count is the monster's life.
    /// </summary>
    static int enemy_bingshu;
    static float enemy_attack;
    static float enemy_deffence;

    static int me_bingshu;
    static float me_attack;
    static float me_deffence;

    /// <summary>
    /// Totals reported to the result panel: the killed totals add each round's losses, and the
    /// remaining totals hold the count after the latest round.
    /// </summary>
    static int enemy_bingshu_killedTotal;
    static int enemy_bingshu_shengYuTotal;
    static int me_bingshu_killedTotal;
    static int me_bingshu_shengYuTotal;
    /// <summary>
    /// 0 我方胜利
    /// 1 敌方胜利
    /// 2 双方战平
    /// </summary>
    static int battleResult;

    string mText;
    static GameObject mResultObj;

    public Waijiao_qiTaBuLuoDetail_attackResult_Panel mResultScript_qiTaBuLuo;

    public NextYear_Action_YiShouComingResult_Panel mResultScript_yiShou;

    public NextYear_Action_MingShengBattleResult_Panel mResultScript_mingSheng;
    static int mMode;
    void Start() {
        btn_OK = transform.Find("OK_Button").GetComponent<UIButton>();
        // NGUI's EventDelegate binds by method name, so renaming ClickBtn_OK breaks the button.
        EventDelegate ed = new EventDelegate(this, "ClickBtn_OK");
        btn_OK.onClick.Add(ed);
    }
    void OnEnable() {
        scrollViewInfoLabel.text = "";
        // Needs a GameMusicManager object in the scene; ClickBtn_OK later stops the AudioSource on
        // that object.
        GameObject gameMusicObj = GameObject.Find("GameMusicManager");
        gameMusicObj.GetComponent<GameMusicManager>().PlayBattleMusic();
    }
    void OnDisable() {
        scrollViewInfoLabel.text = "";
    }
    static string yishou_name;
    static int yishou_level;
    static int yishou_attack;
    static int yishou_shengMing;
    static int yishou_deffence;
    /// <summary>
    /// 设置异兽出现部队信息
    /// </summary>
    /// <param name="name"></param>
    /// <param name="level"></param>
    /// <param name="attack"></param>
    /// <param name="deffence"></param>
    /// <param name="shengming"></param>
    public void SetBattleInfo_yiShou(string name,int level,int attack,int deffence,int shengming) {
        yishou_name = name;
        yishou_level = level;
        yishou_attack = attack;
        yishou_deffence = deffence;
        yishou_shengMing = shengming;
    }
    /// <summary>
    /// 显示战斗信息
    /// </summary>
    public void SetBattleInfo(int index, GameObject resultObj,int mode) {
        me_index = GameDataManager.GetGuoJiaIndex(GameDataManager.gameData.country_name);
        enemy_index = index;
        mResultObj = resultObj;
        mMode = mode;
        string enemy_name="";
        string enemy_bingyText="";
        if (mMode == 1) {
            mResultScript_qiTaBuLuo = resultObj.GetComponent<Waijiao_qiTaBuLuoDetail_attackResult_Panel>();
            UpdateEnemyInfo();
            enemy_name = "敌方";
            enemy_bingyText = "兵数";
        } else if(mMode == 2) {
            mResultScript_yiShou = resultObj.GetComponent<NextYear_Action_YiShouComingResult_Panel>();
            // Monster life serves as the enemy troop count, and only this local value is reduced,
            // so no saved enemy data changes in modes 2 and 3.
            enemy_bingshu = yishou_shengMing;
            enemy_attack = yishou_attack;
            enemy_deffence = yishou_deffence;
            enemy_name = yishou_name;
            enemy_bingyText = "士兵";
        } else if (mMode == 3) {
            mResultScript_mingSheng = resultObj.GetComponent<NextYear_Action_MingShengBattleResult_Panel>();
            enemy_bingshu = yishou_shengMing;
            enemy_attack = yishou_attack;
            enemy_deffence = yishou_deffence;
            enemy_name = yishou_name;
            enemy_bingyText = "士兵";
        }

        scrollViewInfoLabel.text = "";
        UpdateMeInfo();
        // Totals and result are reset because they are static and still hold the values of the
        // previous battle.
        enemy_bingshu_killedTotal = 0;
        enemy_bingshu_shengYuTotal = 0;
        me_bingshu_killedTotal = 0;
        me_bingshu_shengYuTotal = 0;
        battleResult = 0;
        int me_hurt = 0;
        int enemy_hurt = 0;
        string battleInfo = "";
        int battleTotalTurns = 10;
        for (int i = 0; i < battleTotalTurns; i++) {
            battleInfo += "战斗回合 " + (i + 1) + "\r\n";
            if (mMode == 1) {
                UpdateEnemyInfo();
            }

            // Damage is attack scaled by (1 − defence/10) and a 10%–20% roll. With enemy attack
            // 1000 and player defence 2, 1000 × 0.8 × 0.1..0.2 gives 80 to 160, truncated. Player
            // defence is clamped to 0.1–9.5, which keeps the factor between 0.05 and 0.99, and the
            // floor of 1 guarantees each strike does some damage.
            me_hurt = (int)(enemy_attack * (1-me_deffence/10)*Random.Range(0.1f,0.2f));
            if (me_hurt <= 0) {
                me_hurt = 1;
            }
            // Losses are written to the saved totals first; UpdateMeInfo then re-reads them, so
            // me_bingshu reflects this round.
            UpdateMeBeKilledInfo(me_hurt);
            UpdateMeInfo();

            // On defeat the killed total adds the full me_hurt, even if it exceeded the troops
            // left, and the result becomes 1.
            if (me_bingshu <= 0) {
                battleInfo += enemy_name + "发起攻击\r\n攻击力" + enemy_attack + "\r\n";
                battleInfo += "我方损失全部剩余士兵\r\n";
                me_bingshu = 0;
                battleInfo += "战斗结束：我方失败！";
                battleResult = 1;
                me_bingshu_killedTotal += me_hurt;
                me_bingshu_shengYuTotal = me_bingshu;
                break;
            } else {
                battleInfo += enemy_name + "发起攻击\r\n攻击力" + enemy_attack + "\r\n";
                battleInfo += "我方损失" + me_hurt + "士兵\r\n";
                battleInfo += "我方剩余" + me_bingshu + "士兵\r\n";
                me_bingshu_killedTotal += me_hurt;
                me_bingshu_shengYuTotal = me_bingshu;
            }

            UpdateMeInfo();

            // The same formula applies to the enemy: player attack 10000 against monster defence 3
            // gives 10000 × 0.7 × 0.1..0.2, so 700 to 1400.
            enemy_hurt = (int)(me_attack * (1-enemy_deffence/10) * Random.Range(0.1f, 0.2f));
            if (enemy_hurt <= 0) {
                enemy_hurt = 1;
            }
            // In mode 1 the hit is split across the tribe's saved unit counts and the counts are
            // re-read; modes 2 and 3 subtract from the local life value.
            if (mMode == 1) {
                UpdateEnemyBeKilledInfo(enemy_hurt);
                UpdateEnemyInfo();
            } else if (mMode == 2 || mMode == 3) {
                enemy_bingshu = enemy_bingshu - enemy_hurt;
            }
            if (enemy_bingshu <= 0) {
                battleInfo += "我方发起攻击\r\n攻击力" + me_attack + "\r\n";
                if (mMode == 1 || mMode == 3) {
                    battleInfo += enemy_name + "损失全部士兵!\r\n";
                }else if(mMode == 2) {
                    battleInfo += enemy_name + "损失全部士兵!\r\n";
                }
                enemy_bingshu = 0;
                battleInfo += "战斗结束：我方胜利！";
                battleResult = 0;
                enemy_bingshu_killedTotal += enemy_hurt;
                enemy_bingshu_shengYuTotal = enemy_bingshu;
                break;
            } else {
                battleInfo += "我方发起攻击\r\n攻击力" + me_attack + "\r\n";
                if (mMode == 1 || mMode == 3) {
                    battleInfo += enemy_name + "损失" + enemy_hurt + "士兵\r\n";
                    battleInfo += enemy_name + "剩余" + enemy_bingshu + enemy_bingyText + "!\r\n";
                } else if(mMode == 2) {
                    battleInfo += enemy_name + "损失" + enemy_hurt + "士兵\r\n";
                    battleInfo += enemy_name + "剩余" + enemy_bingshu + "士兵!\r\n";
                }
                enemy_bingshu_killedTotal += enemy_hurt;
                enemy_bingshu_shengYuTotal = enemy_bingshu;
                // Reached only when both sides still have troops after the tenth exchange.
                if (i == battleTotalTurns - 1) {
                    battleInfo += "战斗结束：双方战平！";
                    battleResult = 2;

                }
            }
            battleInfo += "\r\n";
        }

        mText = battleInfo;
        scrollViewInfoLabel.text = mText;
    }

    /// <summary>
    /// 更新打打方的信息
    /// </summary>
    void UpdateEnemyInfo() {
        int bu_bing_left = GameDataManager.GetGameData<int>("buluo_qiTa_buBing_" + enemy_index);
        int gong_bing_left = GameDataManager.GetGameData<int>("buluo_qiTa_gongBing_" + enemy_index);
        int qi_bing_left = GameDataManager.GetGameData<int>("buluo_qiTa_qiBing_" + enemy_index);
        // This key has no underscore before the index, and UpdateEnemyBeKilledInfo uses the same
        // spelling, so the two must change together.
        int teShu_bing_left = GameDataManager.GetGameData<int>("buluo_qiTa_teShuBing" + enemy_index);
        enemy_bingshu = bu_bing_left + gong_bing_left + qi_bing_left + teShu_bing_left;

        int countryIndex = GameDataManager.GetGuoJiaIndex(GameDataManager.gameData.buluo_qiTa[enemy_index].name.Replace("据点", ""));
        int attackResult_bu = bu_bing_left* GameTextManager.armyTotal[0].attack;
        int attackResult_gong = gong_bing_left * GameTextManager.armyTotal[1].attack;
        int attackResult_qi = qi_bing_left * GameTextManager.armyTotal[2].attack;
        int attackResult_teShu = teShu_bing_left* GameTextManager.armyTotal[countryIndex+3].attack;
        enemy_attack = attackResult_bu + attackResult_gong + attackResult_qi + attackResult_teShu;

        int deffenceResult_bu = bu_bing_left* GameTextManager.armyTotal[0].deffence;
        int deffenceResult_gong = gong_bing_left * GameTextManager.armyTotal[1].deffence;
        int deffenceResult_qi = qi_bing_left * GameTextManager.armyTotal[2].deffence;
        int deffenceResult_teShu = teShu_bing_left * GameTextManager.armyTotal[countryIndex+3].deffence;
        if ((bu_bing_left+gong_bing_left+qi_bing_left+teShu_bing_left)>0) {
            // Every operand is int, so the average truncates before it becomes a float: a defence
            // of 250 over 100 soldiers gives 2, not 2.5. With no soldiers the default of 0.1
            // avoids dividing by zero.
            enemy_deffence = (deffenceResult_bu + deffenceResult_gong + deffenceResult_qi + deffenceResult_teShu) / (bu_bing_left + gong_bing_left + qi_bing_left + teShu_bing_left);
        } else {
            enemy_deffence = 0.1f;
        }
        if (enemy_deffence >= 9.5f) {
            enemy_deffence = 9.5f;
        }
        if(enemy_deffence <= 0.1f) {
            enemy_deffence = 0.1f;
        }

    }
    /// <summary>
    /// 更新攻击方的信息
    /// </summary>
    void UpdateMeInfo() {
        me_bingshu = GameDataManager.GetAllBing_total();
        me_attack = GameDataManager.GetArmy_attack_total(me_index+3);
        if (GameDataManager.GetAllBing_total()>0) {
            me_deffence = GameDataManager.GetArmy_deffence_total(me_index + 3) / GameDataManager.GetAllBing_total();
        } else {
            me_deffence = 0.1f;
        }
        if (me_deffence >= 9.5f) {
            me_deffence = 9.5f;
        }
        if (me_deffence <= 0.1f) {
            me_deffence = 0.1f;
        }
    }
    /// <summary>
    /// 敌方被杀掉部队的更新
    /// </summary>
    /// <param name="killTotal"></param>
    void UpdateEnemyBeKilledInfo(int killTotal) {
        int[] bingshu_array = new int[4];
        bingshu_array[0] = GameDataManager.GetGameData<int>("buluo_qiTa_buBing_" + enemy_index);
        bingshu_array[1] = GameDataManager.GetGameData<int>("buluo_qiTa_gongBing_" + enemy_index);
        bingshu_array[2] = GameDataManager.GetGameData<int>("buluo_qiTa_qiBing_" + enemy_index);
        bingshu_array[3]= GameDataManager.GetGameData<int>("buluo_qiTa_teShuBing" + enemy_index);
        int bingCount = 0;
        for (int i = 0; i < bingshu_array.Length; i++) {
            if (bingshu_array[i] > 0) {
                bingCount++;
            }
        }
        int killed = 0;
        int rest = 0;
        if (bingCount > 0) {
            killed = killTotal / bingCount;
            rest = killTotal % bingCount;
        }
        for (int i = 0; i < bingshu_array.Length; i++) {
            if (bingshu_array[i] > 0) {
                // rest is compared before it is decremented, so exactly rest types get the extra
                // one.
                int share = rest-- > 0 ? killed + 1 : killed;
                if (i == 0) {
                    int result_bu = GameDataManager.GetGameData<int>("buluo_qiTa_buBing_" + enemy_index);
                    result_bu -= share;
                    if (result_bu <= 0) {
                        result_bu = 0;
                    }
                    GameDataManager.SaveGameData(result_bu, "buluo_qiTa_buBing_" + enemy_index);
                } else if (i == 1) {
                    int result_gong = GameDataManager.GetGameData<int>("buluo_qiTa_gongBing_" + enemy_index);
                    result_gong -= share;
                    if (result_gong <= 0) {
                        result_gong = 0;
                    }
                    GameDataManager.SaveGameData(result_gong, "buluo_qiTa_gongBing_" + enemy_index);
                } else if (i == 2) {
                    int result_qi = GameDataManager.GetGameData<int>("buluo_qiTa_qiBing_" + enemy_index);
                    result_qi -= share;
                    if (result_qi <= 0) {
                        result_qi = 0;
                    }
                    GameDataManager.SaveGameData(result_qi, "buluo_qiTa_qiBing_" + enemy_index);
                } else if (i == 3) {
                    int result_teShu = GameDataManager.GetGameData<int>("buluo_qiTa_teShuBing" + enemy_index);
                    result_teShu -= share;
                    if (result_teShu <= 0) {
                        result_teShu = 0;
                    }
                    GameDataManager.SaveGameData(result_teShu, "buluo_qiTa_teShuBing" + enemy_index);
                }
            }
        }
    }
    /// <summary>
    /// 我方被杀掉部队的更新
    /// </summary>
    /// <param name="killTotal"></param>
    void UpdateMeBeKilledInfo(int killTotal) {
        int[] bingshu_array = new int[4];
        bingshu_array[0] = GameDataManager.GetBuBing_total();
        bingshu_array[1] = GameDataManager.GetGongBing_total();
        bingshu_array[2] = GameDataManager.GetQiBing_total();
        bingshu_array[3] = GameDataManager.GetTeShuBing_total();
        int bingCount = 0;
        for (int i = 0; i < bingshu_array.Length; i++) {
            if (bingshu_array[i] > 0) {
                bingCount++;
            }
        }
        int killed = 0;
        int rest = 0;
        if (bingCount > 0) {
            killed = killTotal / bingCount;
            rest = killTotal % bingCount;
        }
        for (int i = 0; i < bingshu_array.Length; i++) {
            if (bingshu_array[i] > 0) {
                int share = rest-- > 0 ? killed + 1 : killed;
                if (i == 0) {
                    GameDataManager.SetBuBing_total(GameDataManager.GetBuBing_total() - share);
                } else if (i == 1) {
                    GameDataManager.SetGongBing_total(GameDataManager.GetGongBing_total() - share);
                } else if (i == 2) {
                    GameDataManager.SetQiBing_total(GameDataManager.GetQiBing_total() - share);
                } else if (i == 3) {
                    GameDataManager.SetTeShuBing_total(GameDataManager.GetTeShuBing_total() - share);
                }
            }
        }
    }

    void ShowText() {
        scrollViewInfoLabel.text = mText;
    }
    /// <summary>
    /// Closes the battle by destroying its parent object. Unity defers Destroy to the end of the
    /// frame, so the calls below still run with these fields intact. Modes 2 and 3 report only the
    /// monster name and level plus player-side totals.
    /// </summary>
    void ClickBtn_OK() {
        scrollViewInfoLabel.text = "";
        transform.parent.gameObject.SetActive(false);
        Destroy(transform.parent.gameObject);

        if (mMode == 1) {
            mResultScript_qiTaBuLuo.SetBattleInfo(enemy_index, enemy_bingshu_killedTotal, enemy_bingshu_shengYuTotal, me_bingshu_killedTotal, me_bingshu_shengYuTotal, battleResult);
        } else if (mMode == 2) {
            mResultScript_yiShou.SetBattleInfo(yishou_name, yishou_level, me_bingshu_killedTotal, me_bingshu_shengYuTotal, battleResult);
        } else if (mMode == 3) {
            mResultScript_mingSheng.SetBattleInfo(yishou_name, yishou_level, me_bingshu_killedTotal, me_bingshu_shengYuTotal, battleResult);
        }
        // The result panel passed to SetBattleInfo is shown after its script has been filled.
        mResultObj.transform.gameObject.SetActive(true);
        GameObject gameMusicObj = GameObject.Find("GameMusicManager");
        // Battle music stops; a defeat (result 1) starts the game-over track, and a win or draw
        // starts the regular one.
        gameMusicObj.GetComponent<AudioSource>().Stop();
        if (battleResult == 1) {
            gameMusicObj.GetComponent<GameMusicManager>().PlayGameOverInSeconds();
        } else {
            gameMusicObj.GetComponent<GameMusicManager>().PlayOneMusicInSeconds();
        }
    }
}
