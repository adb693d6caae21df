/*
 * Builds the two scenes in code by registering a builder for each scene name with Engine.
 * BuildGamePlay first creates the manager objects, then three roots that start inactive. Prefabs
 * holds templates that scripts receive as fields, UI Root holds the panels, and BuLuoEvents holds
 * the event panels. Obj, Add and Button make named children, Labels makes arrays of same-named
 * labels, and Put swaps a script's own widget for one placed elsewhere. Every field is wired while
 * its root is still inactive; UI Root and BuLuoEvents are activated last, and Prefabs never is.
 */
using UnityEngine;

// Does the scene file's part: builds the GamePlay and GameRestart scenes out of the game's scripts,
// with the objects, fields and prefabs that the scripts' own Finds and fields name.
public static class Scene
{
    public static void Register()
    {
        Engine.RegisterScene("GamePlay", BuildGamePlay);
        // The restart scene is a single root object that carries only its controller.
        Engine.RegisterScene("GameRestart", () => new GameObject("GameRestartSceneController").AddComponent<GameRestartSceneController>());
    }

    /// <summary>
    /// A null parent makes the object a scene root. Passing active false makes activeInHierarchy
    /// false for this object and for everything created beneath it.
    /// </summary>
    static GameObject Obj(string name, Transform parent, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        go.SetActive(active);
        return go;
    }

    static T Add<T>(string name, Transform parent, bool active = true) where T : Component
    {
        return Obj(name, parent, active).AddComponent<T>();
    }

    /// <summary>
    /// With no target, the button's onClick list stays empty. With a target, a click calls the
    /// target's method named by the string, so renaming that method in the script means renaming it
    /// here too.
    /// </summary>
    static UIButton Button(string name, Transform parent, MonoBehaviour target = null, string method = null)
    {
        UIButton button = Add<UIButton>(name, parent);
        if (target != null) button.onClick.Add(new EventDelegate(target, method));
        return button;
    }

    // Points a widget field at a widget placed elsewhere, instead of the child made for the field.
    static void Put<T>(ref T field, T widget) where T : Component
    {
        // The field must already hold a widget, because its object is read before the swap.
        // DestroyImmediate removes the old object at once rather than at the end of a frame, so it
        // does not linger beside the new one.
        Object.DestroyImmediate(field.gameObject);
        field = widget;
    }

    static UILabel[] Labels(Component owner, string name, int count)
    {
        // All count labels share one name under owner, so Player addresses them by index. For
        // example, Labels(shiChang, "label_exchange", 4) shows as label_exchange[0] to
        // label_exchange[3], in array order, provided owner has no other child with that name.
        UILabel[] labels = new UILabel[count];
        for (int i = 0; i < count; i++) labels[i] = Add<UILabel>(name, owner.transform);
        return labels;
    }

    static void BuildGamePlay()
    {
        new GameObject("GameTextManager").AddComponent<GameTextManager>();
        new GameObject("GameAntiCheatManager").AddComponent<GameAntiCheatManager>();
        GameObject musicObj = new GameObject("GameMusicManager");
        musicObj.AddComponent<AudioSource>();
        GameMusicManager music = musicObj.AddComponent<GameMusicManager>();
        // Nine clips, named music_0 to music_8; each carries only its name.
        music.audios = new AudioClip[9];
        for (int i = 0; i < music.audios.Length; i++) music.audios[i] = new AudioClip { name = "music_" + i };
        GameDataManager data = new GameObject("GameDataManager").AddComponent<GameDataManager>();

        // Everything under Prefabs stays inactive in the hierarchy. As a result, show never lists
        // these templates, and click, slide and toggle refuse them.
        Transform prefabs = Obj("Prefabs", null, false).transform;
        GameObject ui = Obj("UI Root", null, false);
        GameObject events = Obj("BuLuoEvents", null, false);
        ui.AddComponent<UIRootManager>();

        // menu, story and country choice
        Add<GameMenuManager>("GameMenu_Panel", ui.transform);
        Transform story = Obj("GameStartStory_Panel", ui.transform, false).transform;
        Add<GameStartStoryPanelManager>("Story_Label", story);
        // Name_Label is an inactive child of the inactive story panel, and the country choice
        // panel sits beneath it. That choice panel therefore stays hidden until both of its
        // ancestors are activated.
        Transform nameLabel = Add<GameStartNamePanelManager>("Name_Label", story, false).transform;
        GuoJia_choose_Panel choose = Add<GuoJia_choose_Panel>("GuoJia_choose_Panel", nameLabel);
        GuoJia_choose_element country = Add<GuoJia_choose_element>("GuoJia_choose_element", prefabs);
        // The country template keeps checkbox active and checkbox_check inactive.
        country.checkbox = Obj("checkbox", country.transform);
        country.checkbox_check = Obj("checkbox_check", country.transform, false);
        choose.scroll_prefab = country.gameObject;
        choose.scroll_prefab_parent = Obj("Elements", choose.transform);

        // the game panel and its buttons
        GamePlay_Panel play = Add<GamePlay_Panel>("GamePlay_Panel", ui.transform, false);
        data.mMainUI = play;
        Transform buttons = Obj("GameButtonPanel", play.transform).transform;
        // Each button is built without a target, so its onClick stays empty here, and it replaces
        // the widget GamePlay_Panel already held in that field. Its path becomes, for example, UI
        // Root/GamePlay_Panel/GameButtonPanel/NextYear_Button, which click reaches only once
        // GamePlay_Panel is active.
        Put(ref play.btn_Restart, Button("Restart_Button", buttons));
        Put(ref play.btn_NextYear, Button("NextYear_Button", buttons));
        Put(ref play.btn_FeGong, Button("FenGong_Button", buttons));
        Put(ref play.btn_WaiJiao, Button("WaiJiao_Button", buttons));
        Put(ref play.btn_JianZhu, Button("JianZhu_Button", buttons));
        Put(ref play.btn_WuPin, Button("WuPin_Button", buttons));
        Put(ref play.btn_JiuGuan, Button("JiuGuan_Button", buttons));
        Put(ref play.btn_ShiChang, Button("ShiChang_Button", buttons));
        Put(ref play.btn_ShiDai, Button("ShiDai_Button", buttons));
        Put(ref play.btn_Army, Button("Army_Button", buttons));
        Put(ref play.btn_SheZhi, Button("SheZhi_Button", buttons));
        Put(ref play.btn_TuiChu, Button("TuiChu_Button", buttons));

        play.ResourceInfo_Panel = Obj("ResourceInfo_Panel", play.transform);
        play.ArmyInfo_Panel = Obj("ArmyInfo_Panel", play.transform, false);
        // These labels already exist as fields of the panel; here they are only moved under the
        // two info panels. The army labels therefore stay hidden from show while ArmyInfo_Panel is
        // inactive.
        foreach (UILabel label in new[] { play.label_buluo_ShiWu, play.label_buluo_MuCai, play.label_buluo_ShiLiao, play.label_buluo_HuangJin, play.label_buluo_MaPi })
            label.transform.parent = play.ResourceInfo_Panel.transform;
        foreach (UILabel label in new[] { play.label_buluo_BuBingName, play.label_buluo_BuBing, play.label_buluo_GongBingName, play.label_buluo_GongBing,
                                          play.label_buluo_QiBingName, play.label_buluo_QiBing, play.label_buluo_TeShuBingName, play.label_buluo_TeShuBing })
            label.transform.parent = play.ArmyInfo_Panel.transform;
        // Unlike the buttons above, these two call the panel's own methods by name when clicked.
        // They are not stored in any field.
        Button("ResourceInfo_Button", play.transform, play, "ClickBtn_ResourceInfo");
        Button("ArmyInfo_Button", play.transform, play, "ClickBtn_ArmyInfo");
        // The label and its script share one object, so show prints this label's text under the
        // Buluo_News_Label path.
        GameObject news = Obj("Buluo_News_Label", play.transform);
        news.AddComponent<UILabel>();
        news.AddComponent<Buluo_News_Label>();

        // One battle template serves several panels: the MingSheng battle panel, both YiShouComing
        // panels and the attack preparation panel built in WaiJiaoPrefab.
        GameObject battle = Obj("NextYear_Action_Battle", prefabs);
        Add<NextYear_Action_Battle_Panel>("NextYear_Action_Battle_Panel", battle.transform);

        // The manager sits inactive under NextYear_Button and receives the event templates that
        // EventPrefabs builds.
        NextYear_ActionManager manager = Add<NextYear_ActionManager>("NextYear_ActionManager", play.btn_NextYear.transform, false);
        manager.buluoEvents_prefab = EventPrefabs(prefabs, battle);
        Add<NextYear_ZhanLueZhong>("NextYear_ZhanLueZhong", play.btn_NextYear.transform, false);

        // A single FenGong element template serves both FenGong info panels: the one under
        // FenGong_Button and the one in BuLuoEvents. The scroll bar the element already holds
        // calls OnSliderValueChanged by name whenever its value changes.
        FenGong_BuLuoElement fenGong = Add<FenGong_BuLuoElement>("FenGong_BuLuoElement", prefabs);
        fenGong.scrollBar.onChange.Add(new EventDelegate(fenGong, "OnSliderValueChanged"));
        FenGongPanel("FengGong_Info_Panel", play.btn_FeGong.transform, fenGong.gameObject);

        ShiChang_Info_Panel shiChang = Add<ShiChang_Info_Panel>("ShiChang_Info_Panel", prefabs);
        // Four exchange labels and five resource labels, which show as label_exchange[i] and
        // label_myResource[i].
        shiChang.label_exchange = Labels(shiChang, "label_exchange", 4);
        shiChang.label_myResource = Labels(shiChang, "label_myResource", 5);
        // The market template is not placed under the button panel; the button panel only holds a
        // reference to it in ShiChang_Info_Panel.
        Add<ShiChang_Btn_Panel>("ShiChang_Btn_Panel", play.btn_ShiChang.transform, false).ShiChang_Info_Panel = shiChang.gameObject;
        // This is the first of two settings panels; XiTong_Info_Panel gets the second, and both
        // drive the same music manager.
        SheZhiPanel(play.btn_SheZhi.transform, music);

        // These panels are templates under Prefabs, reached only through the game panel's fields.
        play.JianZhu_Info_Panel = JianZhuPrefab(prefabs);
        play.WaiJiao_Info_Panel = WaiJiaoPrefab(prefabs, battle);
        play.WuPin_Info_Panel = WuPinPrefab(prefabs);
        ShiDai_Info_Panel shiDai = Add<ShiDai_Info_Panel>("ShiDai_Info_Panel", prefabs);
        shiDai.resouce_need = Labels(shiDai, "resouce_need", 4);
        shiDai.resouce_have = Labels(shiDai, "resouce_have", 4);
        play.ShiDai_Info_Panel = shiDai.gameObject;
        Army_Info_Panel army = Add<Army_Info_Panel>("Army_Info_Panel", prefabs);
        army.info = Labels(army, "info", 10);
        play.Army_Info_Panel = army.gameObject;
        play.QiDao_Info_Panel = Add<QiDao_Info_Panel>("QiDao_Info_Panel", prefabs).gameObject;
        JiuGuan_Info_Panel jiuGuan = Add<JiuGuan_Info_Panel>("JiuGuan_Info_Panel", prefabs);
        jiuGuan.label_myResource = Labels(jiuGuan, "label_myResource", 5);
        play.JiuGuan_Info_Panel = jiuGuan.gameObject;
        play.restartPrefab = Add<RestartWarning>("RestartWarning", prefabs).gameObject;

        // panels that no code opens
        BuLuo_Info_Panel buluo = Add<BuLuo_Info_Panel>("BuLuo_Info_Panel", play.transform, false);
        // This shares the same WuPin template object the game panel holds, not a copy of it.
        buluo.WuPin_Info_Panel = play.WuPin_Info_Panel;
        buluo.RenWu_Info_Panel = Obj("RenWu_Info_Panel", prefabs);
        foreach (string part in new[] { "XiangQing", "JiShu", "YanJiu", "ZaiNan" })
            Obj(part + "_Info_Panel", Obj(part + "_Button", buluo.transform).transform, false);
        Resource_Info_Panel resource = Add<Resource_Info_Panel>("Resource_Info_Panel", Obj("Resource_Button", buluo.transform).transform, false);
        resource.scroll_prefab = Add<Resource_InfoElement>("Resource_InfoElement", prefabs).gameObject;
        resource.scroll_prefab_parent = Obj("Elements", resource.transform);
        XiTong_Info_Panel xiTong = Add<XiTong_Info_Panel>("XiTong_Info_Panel", play.transform, false);
        SheZhiPanel(Obj("SheZhi_Button", xiTong.transform).transform, music);
        Add<TuiChu_Info_Panel>("TuiChu_Info_Panel", play.transform, false);

        // where the month's events appear
        Add<NextYear_Action_JuQingEnd_Panel>("NextYear_Action_JuQingEnd_Panel", events.transform, false);
        Add<BuLuo_Warning>("BuLuo_Warning", events.transform, false);
        Transform fenGongEvent = Obj("NextYear_Action_FenGong", events.transform, false).transform;
        Add<NextYear_Action_FenGong_Panel>("NextYear_Action_FenGong_Panel", fenGongEvent);
        FenGongPanel("NextYear_Action_FengGong_Info_Panel", fenGongEvent, fenGong.gameObject);
        Transform juQing = Obj("NextYear_Action_JuQing", events.transform, false).transform;
        Add<NextYear_Action_JuQing_Panel>("NextYear_Action_JuQing_Panel", juQing);
        Add<NextYear_Action_JuQingResult_Panel>("NextYear_Action_JuQingResult_Panel", juQing, false);

        // Activating the two roots only now means every object left active beneath them becomes
        // active in the hierarchy at once, with its fields already wired.
        ui.SetActive(true);
        events.SetActive(true);
    }

    /// <summary>
    /// Both FenGong info panels come from here. The panel and its detail panel start inactive,
    /// while Elements starts active under the panel.
    /// </summary>
    static void FenGongPanel(string name, Transform parent, GameObject element)
    {
        FengGong_Info_Panel panel = Add<FengGong_Info_Panel>(name, parent, false);
        panel.scroll_prefab = element;
        panel.scroll_prefab_parent = Obj("Elements", panel.transform);
        Add<FenGong_Detail_Panel>("FenGong_Detail_Panel", panel.transform, false);
    }

    /// <summary>
    /// The toggles start active inside the inactive panel. When their value flips, they call the
    /// panel's OnToggle_Music and OnToggle_Sound by name.
    /// </summary>
    static void SheZhiPanel(Transform parent, GameMusicManager music)
    {
        SheZhi_Info_Panel panel = Add<SheZhi_Info_Panel>("SheZhi_Info_Panel", parent, false);
        panel.gameMusicManager = music;
        Add<UIToggle>("Music_Toggle", panel.transform).onChange.Add(new EventDelegate(panel, "OnToggle_Music"));
        Add<UIToggle>("Sound_Toggle", panel.transform).onChange.Add(new EventDelegate(panel, "OnToggle_Sound"));
    }

    // NextYear_ActionManager.buluoEvents_prefab: slots 3 to 8 (0 to 2 are never instantiated).
    static GameObject[] EventPrefabs(Transform prefabs, GameObject battle)
    {
        // Indexes 3 to 8 each hold one event root under Prefabs. Each root's first child is the
        // event's own panel, left active, and any follow-up panels are inactive siblings of it.
        GameObject[] slots = new GameObject[9];

        slots[3] = Obj("NextYear_Action_MingShengBattle", prefabs);
        NextYear_Action_MingShengBattle_Panel mingSheng = Add<NextYear_Action_MingShengBattle_Panel>("NextYear_Action_MingShengBattle_Panel", slots[3].transform);
        mingSheng.prefab_battle = battle;
        mingSheng.attackResultObj = Add<NextYear_Action_MingShengBattleResult_Panel>("NextYear_Action_MingShengBattleResult_Panel", slots[3].transform, false).gameObject;

        slots[4] = Obj("NextYear_Action_TanSuo", prefabs);
        Add<NextYear_Action_TanSuo_Panel>("NextYear_Action_TanSuo_Panel", slots[4].transform);

        slots[5] = Obj("NextYear_Action_WaiJiao", prefabs);
        Add<NextYear_Action_WaiJiao_Panel>("NextYear_Action_WaiJiao_Panel", slots[5].transform);
        Add<NextYear_Action_WaiJiaoResult_Panel>("NextYear_Action_WaiJiaoResult_Panel", slots[5].transform, false);

        slots[6] = Obj("NextYear_Action_YiShouComing", prefabs);
        NextYear_Action_YiShouComing_Panel coming = Add<NextYear_Action_YiShouComing_Panel>("NextYear_Action_YiShouComing_Panel", slots[6].transform);
        NextYear_Action_YiShouComingRecheck_Panel recheck = Add<NextYear_Action_YiShouComingRecheck_Panel>("NextYear_Action_YiShouComingRecheck_Panel", slots[6].transform, false);
        // These are chained assignments: the coming and recheck panels share one battle template
        // and one result object, the inactive YiShouComingResult panel placed beside them.
        coming.prefab_battle = recheck.prefab_battle = battle;
        coming.attackResultObj = recheck.attackResultObj = Add<NextYear_Action_YiShouComingResult_Panel>("NextYear_Action_YiShouComingResult_Panel", slots[6].transform, false).gameObject;
        Add<NextYear_Action_YiShouLeaving_Panel>("NextYear_Action_YiShouLeaving_Panel", slots[6].transform, false);

        slots[7] = Obj("NextYear_Action_ZongJie", prefabs);
        Add<NextYear_Action_ZongJie_Panel>("NextYear_Action_ZongJie_Panel", slots[7].transform);
        Add<NextYear_Action_ZongJieDetails_Panel>("NextYear_Action_ZongJieDetails_Panel", slots[7].transform, false);

        slots[8] = Obj("NextYear_Action_ShiJian", prefabs);
        Add<NextYear_Action_Shijian_Panel>("NextYear_Action_Shijian_Panel", slots[8].transform);
        return slots;
    }

    static GameObject JianZhuPrefab(Transform prefabs)
    {
        JianZhu_Info_Panel panel = Add<JianZhu_Info_Panel>("JianZhu_Info_Panel", prefabs);
        panel.scroll_prefab = Add<JianZhu_InfoElement>("JianZhu_InfoElement", prefabs).gameObject;
        panel.scroll_prefab_parent = Obj("Elements", panel.transform);
        Transform t = panel.transform;

        // The detail and button panels are all inactive siblings under the building panel, not
        // under the detail panel. The detail panel reaches four of them through its btn Script
        // fields.
        JianZhu_Detail_Panel detail = Add<JianZhu_Detail_Panel>("JianZhu_Detail_Panel", t, false);
        JianZhu_Btn_Advance_Panel advance = detail.btnAdvanceScript = Add<JianZhu_Btn_Advance_Panel>("JianZhu_Btn_Advance_Panel", t, false);
        // Label counts differ by panel. The advance panel has 4 need and 4 have labels, buying has
        // 6 and 6, building has 4 and 4, BuildZhuWu has 1 need and 5 have, and QiYiBuy has 6 and
        // 6.
        advance.resouce_need = Labels(advance, "resouce_need", 4);
        advance.resouce_have = Labels(advance, "resouce_have", 4);
        JianZhu_Btn_Buy_Panel buy = detail.btnBuyScript = Add<JianZhu_Btn_Buy_Panel>("JianZhu_Btn_Buy_Panel", t, false);
        buy.resouce_need = Labels(buy, "resouce_need", 6);
        buy.resouce_have = Labels(buy, "resouce_have", 6);
        JianZhu_Btn_Build_Panel build = detail.btnBuildScript = Add<JianZhu_Btn_Build_Panel>("JianZhu_Btn_Build_Panel", t, false);
        build.resouce_need = Labels(build, "resouce_need", 4);
        build.resouce_have = Labels(build, "resouce_have", 4);
        JianZhu_Btn_BuildZhuWu_Panel houses = detail.btnBuildZhuWuScript = Add<JianZhu_Btn_BuildZhuWu_Panel>("JianZhu_Btn_BuildZhuWu_Panel", t, false);
        houses.resouce_need = Labels(houses, "resouce_need", 1);
        houses.resouce_have = Labels(houses, "resouce_have", 5);
        JianZhu_Btn_QiYiBuy_Panel wonder = Add<JianZhu_Btn_QiYiBuy_Panel>("JianZhu_Btn_QiYiBuy_Panel", t, false);
        wonder.resouce_need = Labels(wonder, "resouce_need", 6);
        wonder.resouce_have = Labels(wonder, "resouce_have", 6);
        return panel.gameObject;
    }

    static GameObject WaiJiaoPrefab(Transform prefabs, GameObject battle)
    {
        WaiJiao_Info_Panel panel = Add<WaiJiao_Info_Panel>("WaiJiao_Info_Panel", prefabs);
        panel.scroll_prefab = Add<WaiJiao_BuLuoElement>("WaiJiao_BuLuoElement", prefabs).gameObject;
        panel.scroll_prefab_parent = Obj("Elements", panel.transform);
        Add<WaiJiao_Detail_Panel>("WaiJiao_Detail_Panel", panel.transform, false);

        Waijiao_qiTaBuLuoDetail_Panel detail = Add<Waijiao_qiTaBuLuoDetail_Panel>("Waijiao_qiTaBuLuoDetail_Panel", panel.transform, false);
        // Nine labels, which show as detail_qiTaBuLuo_Label[0] to detail_qiTaBuLuo_Label[8].
        detail.detail_qiTaBuLuo_Label = Labels(detail, "detail_qiTaBuLuo_Label", 9);

        // each sub-panel under its button: the attack result's parent.parent is the detail panel
        Transform trade = Obj("Trade_Button", detail.transform).transform;
        // Each action script and its result panel are inactive siblings under the action's plain
        // _Button object. The panel_ fields point at the same objects as the corresponding script
        // fields.
        detail.tradeScript = Add<Waijiao_qiTaBuLuoDetail_trade_Panel>("Waijiao_qiTaBuLuoDetail_trade_Panel", trade, false);
        detail.panel_trade = detail.tradeScript.gameObject;
        detail.tradeScript.resultScript = Add<Waijiao_qiTaBuLuoDetail_trade_result_Panel>("Waijiao_qiTaBuLuoDetail_trade_result_Panel", trade, false);
        detail.tradeScript.panel_result = detail.tradeScript.resultScript.gameObject;
        // The cannot-trade panel is a third sibling under Trade_Button, reached from the detail
        // panel rather than from the trade script.
        detail.panel_cannotTrade = Add<Waijiao_qiTaBuLuoDetail_cannotTrade_Panel>("Waijiao_qiTaBuLuoDetail_cannotTrade_Panel", trade, false).gameObject;

        Transform jinGong = Obj("JinGong_Button", detail.transform).transform;
        detail.jinGongScript = Add<Waijiao_qiTaBuLuoDetail_jinGong_Panel>("Waijiao_qiTaBuLuoDetail_jinGong_Panel", jinGong, false);
        detail.panel_jinGong = detail.jinGongScript.gameObject;
        detail.jinGongScript.resultScript = Add<Waijiao_qiTaBuLuoDetail_jinGong_result_Panel>("Waijiao_qiTaBuLuoDetail_jinGong_result_Panel", jinGong, false);
        detail.jinGongScript.panel_result = detail.jinGongScript.resultScript.gameObject;

        Transform jieMeng = Obj("JieMeng_Button", detail.transform).transform;
        detail.jieMengScript = Add<Waijiao_qiTaBuLuoDetail_jieMeng_Panel>("Waijiao_qiTaBuLuoDetail_jieMeng_Panel", jieMeng, false);
        detail.panel_jieMeng = detail.jieMengScript.gameObject;
        detail.jieMengScript.resultScript = Add<Waijiao_qiTaBuLuoDetail_jieMeng_result_Panel>("Waijiao_qiTaBuLuoDetail_jieMeng_result_Panel", jieMeng, false);
        detail.jieMengScript.panel_result = detail.jieMengScript.resultScript.gameObject;
        detail.panel_cannotJieMeng = Add<Waijiao_qiTaBuLuoDetail_cannotJieMeng_Panel>("Waijiao_qiTaBuLuoDetail_cannotJieMeng_Panel", jieMeng, false).gameObject;

        Transform attack = Obj("Attack_Button", detail.transform).transform;
        detail.battlePreScript = Add<Waijiao_qiTaBuLuoDetail_attackPrepare_Panel>("Waijiao_qiTaBuLuoDetail_attackPrepare_Panel", attack, false);
        detail.panel_battle_prepare = detail.battlePreScript.gameObject;
        detail.battlePreScript.prefab_battle = battle;
        // The attack result receives the WaiJiao panel itself, while the preparation panel reaches
        // the result through attackResultObj.
        Waijiao_qiTaBuLuoDetail_attackResult_Panel result = Add<Waijiao_qiTaBuLuoDetail_attackResult_Panel>("Waijiao_qiTaBuLuoDetail_attackResult_Panel", attack, false);
        result.waiJiaoScript = panel;
        detail.battlePreScript.attackResultObj = result.gameObject;
        return panel.gameObject;
    }

    static GameObject WuPinPrefab(Transform prefabs)
    {
        WuPin_Info_Panel panel = Add<WuPin_Info_Panel>("WuPin_Info_Panel", prefabs);
        panel.scroll_prefab = Add<WuPin_InfoElement>("WuPin_InfoElement", prefabs).gameObject;
        panel.scroll_prefab_parent = Obj("Elements", panel.transform);
        Add<WuPin_Remove_Panel>("WuPin_Remove_Panel", panel.transform, false);
        return panel.gameObject;
    }
}
