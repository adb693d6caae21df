/*
 * Keeps the game's save state in one shared static GameData object and mirrors each change into
 * per-key storage through GameAntiCheatManager. On the first run Start writes a default save with
 * CreateNewGameData, then LoadGameData rebuilds every field and list from those keys, runs one
 * daily production step and refreshes the UI. Lists are stored flat, as a count key plus indexed
 * keys such as name_0 and name_1, so the key strings written by the create, add and remove paths
 * must match the ones LoadGameData reads. The remaining static getters and setters change one
 * field and save it at once, and they derive combat stats, daily resource output, unit names and
 * random rival camps from the stored values and the GameTextManager tables.
 */
using System.Collections.Generic;
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine.UI;
using UnityEngine.Networking;
using System;

public class GameDataManager : MonoBehaviour
{
    //www 存储
    public static WWWGameData wwwGameData;

    //单机存储
    public static GameData gameData;

    //游戏物体
    public static GamePlay_Panel mainUI;
    [SerializeField]
    public GamePlay_Panel mMainUI;


    // Start is called before the first frame update
    void Start()
    {
        #region 关卡基础
        // Must run before LoadGameData, because LoadGameData and Update_everyDay both call
        // mainUI.UpdateUI.
        mainUI = mMainUI;
        #endregion 关卡基础

        // When the stored flag reads false, it is set to true first and the default save is
        // written, so later launches go straight to LoadGameData; either way the in-memory state
        // is then rebuilt from storage.
        if (!GetGameData<bool>("isFirstTime"))
        {
            SaveGameData(true, "isFirstTime");
            CreateNewGameData();
        }
        LoadGameData();
    }

    #region 游戏初始化
    //重开
    public static void ReStart()
    {
        // Starts an asynchronous load of the scene named "GameRestart" and does not wait for it to
        // finish.
        UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("GameRestart");
    }

    //新创建本地存储数据
    public static void CreateNewGameData()
    {
        //新时代 时代
        gameData.century = 0;
        // Each default is assigned to gameData and saved under the key that LoadGameData reads
        // back, so memory and storage agree before the first load.
        SaveGameData(gameData.century, "century");

        //新时代 年份数值
        gameData.year = 1;
        SaveGameData(gameData.year, "year");
        //新时代 月份数值
        gameData.month = 1;
        SaveGameData(gameData.month, "month");
        //新时代 天数数值
        gameData.day = 1;
        SaveGameData(gameData.day, "day");

        //buluo 国家名称
        gameData.country_name = "";
        SaveGameData(gameData.country_name, "country_name");



        //buluo 农民 总人口
        gameData.buluo_nongMin_total = 100;
        // The starting 100 farmers are shared out below by the 40/20/20/20 percentages of the work
        // split, which add up to 100.
        SaveGameData(gameData.buluo_nongMin_total, "buluo_nongMin_total");

        //buluo 农民 剩余人口
        gameData.buluo_nongMin_shengYu = 0;
        SaveGameData(gameData.buluo_nongMin_shengYu, "buluo_nongMin_shengYu");

        //buluo 房屋
        gameData.buluo_fangWu_total = 10;
        SaveGameData(gameData.buluo_fangWu_total, "buluo_fangWu_total");

        //buluo 食物
        gameData.buluo_shiWu_total = 0;
        SaveGameData(gameData.buluo_shiWu_total, "buluo_shiWu_total");

        //buluo 木材
        gameData.buluo_muCai_total = 0;
        SaveGameData(gameData.buluo_muCai_total, "buluo_muCai_total");

        //buluo 石料
        gameData.buluo_shiLiao_total = 0;
        SaveGameData(gameData.buluo_shiLiao_total, "buluo_shiLiao_total");

        //buluo 黄金
        gameData.buluo_huangJin_total = 0;
        SaveGameData(gameData.buluo_huangJin_total, "buluo_huangJin_total");

        //buluo 马匹
        gameData.buluo_maPi_total = 0;
        SaveGameData(gameData.buluo_maPi_total, "buluo_maPi_total");

        //buluo 步兵
        gameData.buluo_buBing_total = 100;
        // Infantry, archers and cavalry start at 100 and special troops at 0; CreateNewBuLuo below
        // scales rival armies from these values, so they must be set before it runs.
        SaveGameData(gameData.buluo_buBing_total, "buluo_buBing_total");

        //buluo 弓兵
        gameData.buluo_gongBing_total = 100;
        SaveGameData(gameData.buluo_gongBing_total, "buluo_gongBing_total");

        //buluo 骑兵
        gameData.buluo_qiBing_total = 100;
        SaveGameData(gameData.buluo_qiBing_total, "buluo_qiBing_total");

        //buluo 特殊兵
        gameData.buluo_teShuBing_total = 0;
        SaveGameData(gameData.buluo_teShuBing_total, "buluo_teShuBing_total");

        //建筑 气击
        gameData.buluo_qiJiBuilt = 0;
        SaveGameData(gameData.buluo_qiJiBuilt, "buluo_qiJiBuilt");

        //建筑 酒馆 可用
        gameData.buluo_jiuGuan_available = 0;
        SaveGameData(gameData.buluo_jiuGuan_available, "buluo_jiuGuan_available");

        //建筑 酒馆 刷新
        gameData.buluo_jiuGuan_refresh = 0;
        SaveGameData(gameData.buluo_jiuGuan_refresh, "buluo_jiuGuan_refresh");

        //建筑 酒馆 任务 index
        gameData.buluo_jiuGuan_renwu_index = 0;
        SaveGameData(gameData.buluo_jiuGuan_renwu_index, "buluo_jiuGuan_renwu_index");

        //建筑 酒馆 任务 Item_1 ID
        gameData.buluo_jiuGuan_renwu_resourceId_1 = 0;
        SaveGameData(gameData.buluo_jiuGuan_renwu_resourceId_1, "buluo_jiuGuan_renwu_resourceId_1");

        //建筑 酒馆 任务 Item_1 Num
        gameData.buluo_jiuGuan_renwu_resourceNum_1 = 0;
        SaveGameData(gameData.buluo_jiuGuan_renwu_resourceNum_1, "buluo_jiuGuan_renwu_resourceNum_1");

        //建筑 酒馆 任务 Item_2 ID
        gameData.buluo_jiuGuan_renwu_resourceId_2 = 0;
        SaveGameData(gameData.buluo_jiuGuan_renwu_resourceId_2, "buluo_jiuGuan_renwu_resourceId_2");

        //建筑 酒馆 任务 Item_2 Num
        gameData.buluo_jiuGuan_renwu_resourceNum_2 = 0;
        SaveGameData(gameData.buluo_jiuGuan_renwu_resourceNum_2, "buluo_jiuGuan_renwu_resourceNum_2");

        //分工
        gameData.buluo_fenGong = new List<FenGong>();
        // Only entries named 食物, 木材, 石料 and 黄金 are kept, so the split holds at most four entries,
        // ordered as they appear in GameTextManager.fenGong; GetResourceDailyNum later reads the
        // percentage by that same position index.
        for (int i = 0; i < GameTextManager.fenGong.Count; i++)
        {
            FenGong newFenGong=new FenGong();
            newFenGong.name = GameTextManager.fenGong[i].name;

            if (newFenGong.name == "食物")
            {
                newFenGong.people_current = 40;
                newFenGong.speed = 1.0f;
                gameData.buluo_fenGong.Add(newFenGong);
            }
            else if (newFenGong.name == "木材")
            {
                newFenGong.people_current = 20;
                newFenGong.speed = 1.0f;
                gameData.buluo_fenGong.Add(newFenGong);
            }
            else if (newFenGong.name == "石料")
            {
                newFenGong.people_current = 20;
                newFenGong.speed = 1.0f;
                gameData.buluo_fenGong.Add(newFenGong);
            }
            else if (newFenGong.name == "黄金")
            {
                newFenGong.people_current = 20;
                newFenGong.speed = 1.0f;
                gameData.buluo_fenGong.Add(newFenGong);
            }
        }

        //分工 量
        for (int i = 0; i < gameData.buluo_fenGong.Count; i++)
        {
            // Each entry is written as three indexed keys, and the count is written after the
            // loop; LoadGameData loops up to that count.
            SaveGameData(gameData.buluo_fenGong[i].name, "buluo_fenGong_name_" + i);
            SaveGameData(gameData.buluo_fenGong[i].people_current, "buluo_fenGong_people_current_" + i);
            SaveGameData(gameData.buluo_fenGong[i].speed, "buluo_fenGong_speed_" + i);
        }
        SaveGameData(gameData.buluo_fenGong.Count, "buluo_fenGong_count");

        //其他部落
        gameData.buluo_qiTa = new List<QiTaBuLuo>();
        // Four rival camps are generated. CreateNewBuLuo appends to the list allocated just above
        // and saves each one. country_name is still empty here, so GetGuoJiaIndex gives -1 and no
        // country is skipped.
        for (int i = 0; i < 4; i++)
        {
            CreateNewBuLuo();
        }

        //物品
        gameData.buluo_wuPin = new List<WuPin>();
        // The item list starts empty, so only a count of 0 is saved and LoadGameData's item loop
        // does not run.
        SaveGameData(gameData.buluo_wuPin.Count, "buluo_wuPin_count");


        //物品稀有度 数组
        gameData.buluo_wuPin_xiYou = new int[9];
        for (int i = 0; i < gameData.buluo_wuPin_xiYou.Length; i++)
        {
            gameData.buluo_wuPin_xiYou[i] = 0;
            SaveGameData(gameData.buluo_wuPin_xiYou[i], "buluo_wuPin_xiYou_" + i);
        }
        SaveGameData(gameData.buluo_wuPin_xiYou.Length, "buluo_wuPin_xiYou_count");


        //资源
        gameData.buluo_resource = new List<Resource>();
        for (int i = 0; i < GameTextManager.resource.Count; i++)
        {
            // The resource entries from GameTextManager.resource are added as they are; the name
            // and starting num of each are saved by position, and Update_everyDay later treats
            // positions 0 to 3 as the four produced resources.
            gameData.buluo_resource.Add(GameTextManager.resource[i]);

            SaveGameData(gameData.buluo_resource[i].name, "buluo_resource_name_" + i);
            SaveGameData(gameData.buluo_resource[i].num, "buluo_resource_num_" + i);
        }
        SaveGameData(gameData.buluo_resource.Count, "buluo_resource_count");

        //建筑
        gameData.buluo_jianZhu = new List<JianZhu>();
        for (int i = 0; i < GameTextManager.jianZhu.Count; i++)
        {
            gameData.buluo_jianZhu.Add(GameTextManager.jianZhu[i]);
            // Only the building names are saved; LoadGameData rebuilds each JianZhu with just its
            // name.
            SaveGameData(gameData.buluo_jianZhu[i].name, "buluo_jianZhu_name_" + i);
        }
        SaveGameData(gameData.buluo_jianZhu.Count, "buluo_jianZhu_count");

        //建筑 等级
        gameData.buluo_jianZhu_level = new int[12];
        for (int i = 0; i < GameTextManager.jianZhu.Count; i++)
        {
            gameData.buluo_jianZhu_level[i] = 0;
            SaveGameData(gameData.buluo_jianZhu_level[i], "buluo_jianZhu_level_" + i);
        }
        SaveGameData(gameData.buluo_jianZhu_level.Length, "buluo_jianZhu_level_count");

        //成就
        //攻占高级部落成就
        SaveGameData(0, "chengjiu_gaoJiFoundhNum");

        //技术发明成就
        SaveGameData(0, "chengjiu_jishuFinishNum");

        //击杀部落成就
        SaveGameData(0, "chengjiu_killBuLuoNum");

        //攻占新部落成就
        SaveGameData(0, "chengjiu_buluoFoundhNum");

        SaveGameData(0, "chengjiu_gaoJiFoundhNum");

        //影响 最高记录
        SaveGameData(0, "buluo_yingXiang_highest");
    }

    //读取游戏存储信息
    public static void LoadGameData()
    {
        #region 关卡基础

        //年份
        gameData.century = GetGameData<int>("century");
        // Date and country name are read first; Update_everyDay, called at the end of this method,
        // relies on country_name to decide whether to produce anything.
        gameData.year = GetGameData<int>("year");
        gameData.month = GetGameData<int>("month");
        gameData.day = GetGameData<int>("day");
        gameData.country_name = GetGameData<string>("country_name");

        #endregion 关卡基础

        //农民
        gameData.buluo_nongMin_total = GetGameData<int>("buluo_nongMin_total");
        gameData.buluo_nongMin_shengYu = GetGameData<int>("buluo_nongMin_shengYu");
        //房屋
        gameData.buluo_fangWu_total = GetGameData<int>("buluo_fangWu_total");
        //资源
        gameData.buluo_shiWu_total = GetGameData<int>("buluo_shiWu_total");
        gameData.buluo_muCai_total = GetGameData<int>("buluo_muCai_total");
        gameData.buluo_shiLiao_total = GetGameData<int>("buluo_shiLiao_total");
        gameData.buluo_huangJin_total = GetGameData<int>("buluo_huangJin_total");
        gameData.buluo_maPi_total = GetGameData<int>("buluo_maPi_total");

        //军队
        gameData.buluo_buBing_total = GetGameData<int>("buluo_buBing_total");
        gameData.buluo_gongBing_total = GetGameData<int>("buluo_gongBing_total");
        gameData.buluo_qiBing_total = GetGameData<int>("buluo_qiBing_total");
        gameData.buluo_teShuBing_total = GetGameData<int>("buluo_teShuBing_total");

        //气击
        gameData.buluo_qiJiBuilt= GetGameData<int>("buluo_qiJiBuilt");

        //酒馆
        gameData.buluo_jiuGuan_available = GetGameData<int>("buluo_jiuGuan_available");
        gameData.buluo_jiuGuan_refresh = GetGameData<int>("buluo_jiuGuan_refresh");
        gameData.buluo_jiuGuan_renwu_index= GetGameData<int>("buluo_jiuGuan_renwu_index");
        gameData.buluo_jiuGuan_renwu_resourceId_1 = GetGameData<int>("buluo_jiuGuan_renwu_resourceId_1");
        gameData.buluo_jiuGuan_renwu_resourceNum_1 = GetGameData<int>("buluo_jiuGuan_renwu_resourceNum_1");
        gameData.buluo_jiuGuan_renwu_resourceId_2 = GetGameData<int>("buluo_jiuGuan_renwu_resourceId_2");
        gameData.buluo_jiuGuan_renwu_resourceNum_2 = GetGameData<int>("buluo_jiuGuan_renwu_resourceNum_2");

        //分工
        gameData.buluo_fenGong = new List<FenGong>();
        // The stored count is read again on every pass of the loop condition; each entry is
        // rebuilt from the same indexed keys CreateNewGameData wrote.
        for (int i = 0; i < GetGameData<int>("buluo_fenGong_count"); i++)
        {
            FenGong newFenGong = new FenGong();
            newFenGong.name = GetGameData<string>("buluo_fenGong_name_" + i);
            newFenGong.people_current = GetGameData<int>("buluo_fenGong_people_current_" + i);
            newFenGong.speed = GetGameData<float>("buluo_fenGong_speed_" + i);
            gameData.buluo_fenGong.Add(newFenGong);
        }

        //其他部落
        gameData.buluo_qiTa = new List<QiTaBuLuo>();
        // Rival camps are rebuilt field by field. The index field is not among the stored keys, so
        // it keeps its default after a load.
        for (int i = 0; i < GetGameData<int>("buluo_qiTa_count"); i++)
        {
            QiTaBuLuo newBuLuo = new QiTaBuLuo();
            newBuLuo.name = GetGameData<string>("buluo_qiTa_name_" + i);
            newBuLuo.level = GetGameData<int>("buluo_qiTa_level_" + i);
            newBuLuo.buBing = GetGameData<int>("buluo_qiTa_buBing_" + i);
            newBuLuo.gongBing = GetGameData<int>("buluo_qiTa_gongBing_" + i);
            newBuLuo.qiBing = GetGameData<int>("buluo_qiTa_qiBing_" + i);
            // This key has no underscore before the index, which matches the key CreateNewBuLuo
            // writes; changing one without the other would make the value read back as whatever
            // storage returns for an absent key.
            newBuLuo.teShuBing = GetGameData<int>("buluo_qiTa_teShuBing" + i);
            newBuLuo.guanXi = GetGameData<int>("buluo_qiTa_guanXi_" + i);
            newBuLuo.zhuangTai = GetGameData<int>("buluo_qiTa_zhuangTai_" + i);
            newBuLuo.tradeItem_id_1 = GetGameData<int>("buluo_qiTa_tradeItem_id_1_" + i);
            newBuLuo.tradeItem_id_2 = GetGameData<int>("buluo_qiTa_tradeItem_id_2_" + i);
            newBuLuo.tradeItem_rate = GetGameData<float>("buluo_qiTa_tradeItem_rate_" + i);
            gameData.buluo_qiTa.Add(newBuLuo);
        }

        //物品
        gameData.buluo_wuPin = new List<WuPin>();
        for (int i = 0; i < GetGameData<int>("buluo_wuPin_count"); i++)
        {
            WuPin newWuPin = new WuPin();
            newWuPin.name = GetGameData<string>("buluo_wuPin_name_" + i);
            newWuPin.shuXing = GetGameData<string>("buluo_wuPin_shuXing_" + i);
            newWuPin.number = GetGameData<float>("buluo_wuPin_number_" + i);
            newWuPin.level = GetGameData<int>("buluo_wuPin_level_" + i);
            gameData.buluo_wuPin.Add(newWuPin);

            // Re-sorting after each add keeps the list ordered by the weight of its category index
            // times 10 plus its number. For example, 木材 (index 1) with number 0.5 weighs 10.5, and
            // 食物 (index 0) with 0.8 weighs 0.8, so the food item comes first. This grouping only
            // holds while numbers stay below 10.
            if (gameData.buluo_wuPin.Count >= 2)
            {
                gameData.buluo_wuPin.Sort((p1, p2) => {
                    int p1_index = GetBuLuoWuPinIndex(p1.shuXing), p2_index = GetBuLuoWuPinIndex(p2.shuXing);
                    float p1_weight = p1_index * 10 + p1.number, p2_weight = p2_index * 10 + p2.number;
                    return p1_weight.CompareTo(p2_weight);
                });
            }
        }

        //物品稀有度 数组
        gameData.buluo_wuPin_xiYou = new int[9];
        // Always nine slots, matching the length CreateNewGameData writes.
        for (int i = 0; i < gameData.buluo_wuPin_xiYou.Length; i++)
        {
            gameData.buluo_wuPin_xiYou[i] = GetGameData<int>("buluo_wuPin_xiYou_" + i);
        }

        //资源
        gameData.buluo_resource = new List<Resource>();
        // Resources are rebuilt with only a name and num; any other Resource fields keep their
        // defaults.
        for (int i = 0; i < GetGameData<int>("buluo_resource_count"); i++)
        {
            Resource newResource = new Resource();
            newResource.name = GetGameData<string>("buluo_resource_name_" + i);
            newResource.num = GetGameData<int>("buluo_resource_num_" + i);
            gameData.buluo_resource.Add(newResource);
        }

        //建筑
        gameData.buluo_jianZhu = new List<JianZhu>();
        for (int i = 0; i < GetGameData<int>("buluo_jianZhu_count"); i++)
        {
            JianZhu newJianZhu = new JianZhu();
            newJianZhu.name = GetGameData<string>("buluo_jianZhu_name_" + i);
            gameData.buluo_jianZhu.Add(newJianZhu);
        }

        //建筑 等级
        gameData.buluo_jianZhu_level = new int[12];
        // Filled up to the stored count, which CreateNewGameData sets to 12, into a fresh 12-slot
        // array.
        for (int i = 0; i < GetGameData<int>("buluo_jianZhu_level_count"); i++)
        {
            gameData.buluo_jianZhu_level[i] = GetGameData<int>("buluo_jianZhu_level_" + i);
        }

        //设置
        gameData.setting_music = GetGameData<int>("setting_music");
        gameData.setting_soundEffect = GetGameData<int>("setting_soundEffect");
        // Requires a scene object named exactly "GameMusicManager" with a GameMusicManager
        // component; the music settings are loaded into gameData just before, so SetGameMusic can
        // see them.
        GameObject.Find("GameMusicManager").GetComponent<GameMusicManager>().SetGameMusic();

        //每日更新
        Update_everyDay();

        // The UI is refreshed again after the one already done inside Update_everyDay.
        mainUI.UpdateUI();
    }


    //加载WWW存储信息
    public static void GetWWWGameData(JObject obj)
    {
        // Newtonsoft.Json maps the JSON properties onto a new WWWGameData object and replaces the
        // static reference.
        wwwGameData = obj.ToObject<WWWGameData>();
    }

        #endregion 游戏初始化

        #region 数据保存

    //读取存储信息
    public static T GetGameData<T>(string saveName)
    {
        // Dispatches on the requested type so each call goes to the matching typed
        // GameAntiCheatManager.GetGameData; only int, string, float and bool are routed.
        if (typeof(T) == typeof(int))
        {
            // The double cast through object converts the typed result back to T without a
            // conversion operator; it succeeds because T is known to be the same type in this
            // branch.
            return (T)(object)GameAntiCheatManager.GetGameData<int>(saveName);
        }
        else if (typeof(T) == typeof(string))
        {
            return (T)(object)GameAntiCheatManager.GetGameData<string>(saveName);
        }
        else if (typeof(T) == typeof(float))
        {
            return (T)(object)GameAntiCheatManager.GetGameData<float>(saveName);
        }else if(typeof(T) == typeof(bool))
        {
            return (T)(object)GameAntiCheatManager.GetGameData<bool>(saveName);
        }
        else
        {
            return (T)(object)"";
        }
    }

    //存储信息
    public static void SaveGameData(int data, string saveName)
    {
        // Each overload passes through to GameAntiCheatManager, so every write in this class goes
        // through that single store.
        GameAntiCheatManager.SaveGameData(data, saveName);
    }
    public static void SaveGameData(string data, string saveName)
    {
        GameAntiCheatManager.SaveGameData(data, saveName);
    }
    public static void SaveGameData(float data, string saveName)
    {
        GameAntiCheatManager.SaveGameData(data, saveName);
    }

    public static void SaveGameData(bool data, string saveName)
    {
        GameAntiCheatManager.SaveGameData(data, saveName);
    }

    #endregion 数据保存

    #region 关卡基础
    //获取 天数
    public static int GetDate()
    {
        // Converts the date into a zero-based day count using 360-day years and 30-day months. For
        // example, year 2, month 3, day 5 gives 1*360 + 2*30 + 4 = 424, and year 1, month 1, day 1
        // gives 0.
        return (GameDataManager.GetYear() - 1) * 360 + (GameDataManager.GetMonth() - 1) * 30 + (GameDataManager.GetDay() - 1);
    }

    //获取 时代
    public static int GetCentury()
    {
        return gameData.century;
    }
    public static void SetCentury(int num)
    {
        // Values above 2 are clamped to 2 before saving; values below 0 are not clamped.
        if (num > 2)
        {
            num = 2;
        }
        gameData.century = num;

        SaveGameData(gameData.century, "century");
    }
    public static string GetCenturyName()
    {
        string shiDaiString = "";
        // Maps centuries 0 to 3 to their names; any other value returns the empty string. Because
        // SetCentury caps at 2, the century 3 name can only appear if century is set another way.
        if (gameData.century == 0)
        {
            shiDaiString = "石器时代";
        }
        else if (gameData.century == 1)
        {
            shiDaiString = "青铜时代";
        }
        else if (gameData.century == 2)
        {
            shiDaiString = "铁器时代";
        }
        else if (gameData.century == 3)
        {
            shiDaiString = "帝国时代";
        }
        return shiDaiString;
    }

    //获取 年
    public static int GetYear()
    {
        return gameData.year;
    }
    public static void SetYear(int num)
    {
        // The date setters store the value as given and save it at once, with no range check.
        gameData.year = num;
        SaveGameData(gameData.year, "year");
    }

    //获取 月
    public static int GetMonth()
    {
        return gameData.month;
    }
    public static void SetMonth(int num)
    {
        gameData.month = num;
        SaveGameData(gameData.month, "month");
    }

    //获取 日
    public static int GetDay()
    {
        return gameData.day;
    }
    public static void SetDay(int num)
    {
        gameData.day = num;
        SaveGameData(gameData.day, "day");
    }
    #endregion 关卡基础

    #region 部落属性
    //获取 农民 总人口
    public static int GetNongMin_total()
    {
        return gameData.buluo_nongMin_total;
    }
    public static void SetNongMin_total(int num)
    {
        // Negative counts are raised to 0 before saving; the population, house, troop, building
        // and resource setters all follow this rule.
        if (num < 0)
        {
            num = 0;
        }
        gameData.buluo_nongMin_total = num;
        SaveGameData(gameData.buluo_nongMin_total, "buluo_nongMin_total");
    }

    //获取 农民 房屋数量
    public static int GetFangWu_total()
    {
        return gameData.buluo_fangWu_total;
    }
    public static void SetFangWu_total(int num)
    {
        if (num < 0)
        {
            num = 0;
        }
        gameData.buluo_fangWu_total = num;
        SaveGameData(gameData.buluo_fangWu_total, "buluo_fangWu_total");
    }

    //获取 步兵 数量
    public static int GetBuBing_total()
    {
        return gameData.buluo_buBing_total;
    }
    public static void SetBuBing_total(int num)
    {
        if (num < 0)
        {
            num = 0;
        }
        gameData.buluo_buBing_total = num;
        SaveGameData(gameData.buluo_buBing_total, "buluo_buBing_total");
    }

    //获取  弓兵 数量
    public static int GetGongBing_total()
    {
        return gameData.buluo_gongBing_total;
    }
    public static void SetGongBing_total(int num)
    {
        if (num < 0)
        {
            num = 0;
        }
        gameData.buluo_gongBing_total = num;
        SaveGameData(gameData.buluo_gongBing_total, "buluo_gongBing_total");
    }

    //获取  骑兵 数量
    public static int GetQiBing_total()
    {
        return gameData.buluo_qiBing_total;
    }
    public static void SetQiBing_total(int num)
    {
        if (num < 0)
        {
            num = 0;
        }
        gameData.buluo_qiBing_total = num;
        SaveGameData(gameData.buluo_qiBing_total, "buluo_qiBing_total");
    }

    //获取  特殊兵 数量
    public static int GetTeShuBing_total()
    {
        return gameData.buluo_teShuBing_total;
    }
    public static void SetTeShuBing_total(int num)
    {
        if (num < 0)
        {
            num = 0;
        }
        gameData.buluo_teShuBing_total = num;
        SaveGameData(gameData.buluo_teShuBing_total, "buluo_teShuBing_total");
    }

    //获取 总兵力数量
    public static int GetAllBing_total()
    {
        // Sum of the four troop counts held in memory.
        return GetBuBing_total() + GetGongBing_total() + GetQiBing_total() + GetTeShuBing_total();
    }

    //获取 气击 建造数量
    public static int GetQiJiBuilt()
    {
        return gameData.buluo_qiJiBuilt;
    }
    public static void SetQiJiBuilt(int num)
    {
        if (num < 0)
        {
            num = 0;
        }
        gameData.buluo_qiJiBuilt = num;
        SaveGameData(gameData.buluo_qiJiBuilt, "buluo_qiJiBuilt");
    }

    //获取 酒馆 可用
    public static int GetJiuGuanAvailable()
    {
        return gameData.buluo_jiuGuan_available;
    }
    public static void SetJiuGuanAvailable(int num)
    {
        // The tavern setters store and save the value as given, without the clamp to 0 used by the
        // other setters.
        gameData.buluo_jiuGuan_available = num;
        SaveGameData(gameData.buluo_jiuGuan_available, "buluo_jiuGuan_available");
    }

    //获取 酒馆 刷新
    public static int GetJiuGuanRefresh()
    {
        return gameData.buluo_jiuGuan_refresh;
    }
    public static void SetJiuGuanRefresh(int num)
    {
        gameData.buluo_jiuGuan_refresh = num;
        SaveGameData(gameData.buluo_jiuGuan_refresh , "buluo_jiuGuan_refresh");
    }

    //获取 酒馆 任务 index
    public static int GetJiuGuanRenWuIndex()
    {
        return gameData.buluo_jiuGuan_renwu_index;
    }
    public static void SetJiuGuanRenWuIndex(int num)
    {
        gameData.buluo_jiuGuan_renwu_index = num;
        SaveGameData(gameData.buluo_jiuGuan_renwu_index , "buluo_jiuGuan_renwu_index");
    }

    //获取 酒馆 任务 ResourceId_1
    public static int GetJiuGuanRenWuResourceId1()
    {
        return gameData.buluo_jiuGuan_renwu_resourceId_1;
    }
    public static void SetJiuGuanRenWuResourceId1(int num)
    {
        gameData.buluo_jiuGuan_renwu_resourceId_1 = num;
        SaveGameData(gameData.buluo_jiuGuan_renwu_resourceId_1 , "buluo_jiuGuan_renwu_resourceId_1");
    }

    //获取 酒馆 任务 ResourceNum_1
    public static int GetJiuGuanRenWuResourceNum1()
    {
        return gameData.buluo_jiuGuan_renwu_resourceNum_1;
    }
    public static void SetJiuGuanRenWuResourceNum1(int num)
    {
        gameData.buluo_jiuGuan_renwu_resourceNum_1 = num;
        SaveGameData(gameData.buluo_jiuGuan_renwu_resourceNum_1 , "buluo_jiuGuan_renwu_resourceNum_1");
    }

    //获取 酒馆 任务 ResourceId_2
    public static int GetJiuGuanRenWuResourceId2()
    {
        return gameData.buluo_jiuGuan_renwu_resourceId_2;
    }
    public static void SetJiuGuanRenWuResourceId2(int num)
    {
        gameData.buluo_jiuGuan_renwu_resourceId_2 = num;
        SaveGameData(gameData.buluo_jiuGuan_renwu_resourceId_2 , "buluo_jiuGuan_renwu_resourceId_2");
    }

    //获取 酒馆 任务 ResourceNum_2
    public static int GetJiuGuanRenWuResourceNum2()
    {
        return gameData.buluo_jiuGuan_renwu_resourceNum_2;
    }
    public static void SetJiuGuanRenWuResourceNum2(int num)
    {
        gameData.buluo_jiuGuan_renwu_resourceNum_2 = num;
        SaveGameData(gameData.buluo_jiuGuan_renwu_resourceNum_2 , "buluo_jiuGuan_renwu_resourceNum_2");
    }

    //获取物品中不同属性 加成数值
    public static float GetTotalIncrease_wuPin(int num)
    {
        // Sums the number of every owned item whose category equals the attribute name at position
        // num, for the four resource categories only. For example, with num pointing to 木材 and
        // items 木材 0.1, 木材 0.2 and 食物 0.3, the result is 0.3. Categories such as 步兵 always add 0.
        float returnFloat = 0.0f;
        for (int i = 0; i < gameData.buluo_wuPin.Count; i++)
        {
            if (gameData.buluo_wuPin[i].shuXing == "食物" && GameTextManager.wuPinShuXing_name[num] == "食物")
            {
                returnFloat = returnFloat + gameData.buluo_wuPin[i].number;
            }
            else if (gameData.buluo_wuPin[i].shuXing == "木材" && GameTextManager.wuPinShuXing_name[num] == "木材")
            {
                returnFloat = returnFloat + gameData.buluo_wuPin[i].number;
            }
            else if (gameData.buluo_wuPin[i].shuXing == "石料" && GameTextManager.wuPinShuXing_name[num] == "石料")
            {
                returnFloat = returnFloat + gameData.buluo_wuPin[i].number;
            }
            else if (gameData.buluo_wuPin[i].shuXing == "黄金" && GameTextManager.wuPinShuXing_name[num] == "黄金")
            {
                returnFloat = returnFloat + gameData.buluo_wuPin[i].number;
            }
        }
        return returnFloat;
    }

    //获取 部落资源
    public static int GetBuluo_resourceNum(int index)
    {
        // Returns 0 only when the list has never been created; an index outside the list still
        // throws from List's indexer.
        if (gameData.buluo_resource != null)
        {
            return gameData.buluo_resource[index].num;
        }
        return 0;
    }
    public static void SetBuluo_resourceNum(int index, int num)
    {
        if (num < 0)
        {
            num = 0;
        }
        // The entry is replaced by a new Resource that copies only the name, and only the num is
        // saved under the indexed key.
        Resource newResource = new Resource();
        newResource.name = gameData.buluo_resource[index].name;
        newResource.num = num;
        gameData.buluo_resource[index] = newResource;
        SaveGameData(gameData.buluo_resource[index].num, "buluo_resource_num_" + index);
    }

    //获取 部落建筑 等级
    public static int GetBuluo_jianZhu_level(int index)
    {
        // Index must be within the 12-slot level array.
        return gameData.buluo_jianZhu_level[index];
    }
    public static void SetBuluo_jianZhu_level(int index, int num)
    {
        if (num < 0)
        {
            num = 0;
        }
        gameData.buluo_jianZhu_level[index] = num;
        SaveGameData(gameData.buluo_jianZhu_level[index], "buluo_jianZhu_level_" + index);
    }

    //部落的物品 添加
    public static void AddBuLuoWuPin(WuPin newWuPin)
    {
        // After the add and re-sort the entries can shift, so every slot is rewritten from 0 up to
        // the count rather than saving only the new item.
        gameData.buluo_wuPin.Add(newWuPin);

        if (gameData.buluo_wuPin.Count >= 2)
        {
            gameData.buluo_wuPin.Sort((p1, p2) => {
                int p1_index = GetBuLuoWuPinIndex(p1.shuXing), p2_index = GetBuLuoWuPinIndex(p2.shuXing);
                float p1_weight = p1_index * 10 + p1.number, p2_weight = p2_index * 10 + p2.number;
                return p1_weight.CompareTo(p2_weight);
            });
        }

        for (int i = 0; i < gameData.buluo_wuPin.Count; i++)
        {
            SaveGameData(gameData.buluo_wuPin[i].name, "buluo_wuPin_name_" + i);
            SaveGameData(gameData.buluo_wuPin[i].shuXing, "buluo_wuPin_shuXing_" + i);
            SaveGameData(gameData.buluo_wuPin[i].number, "buluo_wuPin_number_" + i);
            SaveGameData(gameData.buluo_wuPin[i].level, "buluo_wuPin_level_" + i);
            // The count is written inside the loop, on every pass.
            SaveGameData(gameData.buluo_wuPin.Count, "buluo_wuPin_count");
        }
    }
    //部落的物品 去除
    public static void RemoveBuLuoWuPin(int index)
    {
        // An index at or past the end is ignored; a negative index reaches RemoveAt, which throws
        // for it.
        if (index < gameData.buluo_wuPin.Count)
        {
            gameData.buluo_wuPin.RemoveAt(index);
            if (gameData.buluo_wuPin.Count >= 2)
            {
                gameData.buluo_wuPin.Sort((p1, p2) => {
                    int p1_index = GetBuLuoWuPinIndex(p1.shuXing), p2_index = GetBuLuoWuPinIndex(p2.shuXing);
                    float p1_weight = p1_index * 10 + p1.number, p2_weight = p2_index * 10 + p2.number;
                    return p1_weight.CompareTo(p2_weight);
                });
            }
            // The remaining items are resaved from slot 0 because the removal shifts later entries
            // down.
            for (int i = 0; i < gameData.buluo_wuPin.Count; i++)
            {
                SaveGameData(gameData.buluo_wuPin[i].name, "buluo_wuPin_name_" + i);
                SaveGameData(gameData.buluo_wuPin[i].shuXing, "buluo_wuPin_shuXing_" + i);
                SaveGameData(gameData.buluo_wuPin[i].number, "buluo_wuPin_number_" + i);
                SaveGameData(gameData.buluo_wuPin[i].level, "buluo_wuPin_level_" + i);
                SaveGameData(gameData.buluo_wuPin.Count, "buluo_wuPin_count");
            }
            // Saving the count after the loop also covers the case where the list becomes empty
            // and the loop does not run.
            SaveGameData(gameData.buluo_wuPin.Count, "buluo_wuPin_count");
        }
    }

    //部落的物品 对应建筑
    public static int GetBuLuoWuPinIndex(string wuPinJiShu)
    {
        // Gives the category's position, used as the sort key in the item ordering and matching
        // the resource order 食物, 木材, 石料, 黄金. Any unlisted category returns 0, so it sorts with
        // food.
        if (wuPinJiShu == "食物") { return 0; }
        else if (wuPinJiShu == "木材" ) { return 1; }
        else if (wuPinJiShu == "石料"  ) { return 2; }
        else if (wuPinJiShu == "黄金"  ) { return 3; }
        else if (wuPinJiShu == "步兵") { return 4; }
        else if (wuPinJiShu == "弓兵") { return 5; }
        else if (wuPinJiShu == "骑兵") { return 6; }
        else
        {
            return 0;
        }
    }

    //获取兵种名称
    public static string GetBuBingName()
    {
        // Century 0, 1 and 2 give the basic, middle and high rank name; any other century falls
        // back to the basic name. The archer and cavalry getters follow the same pattern.
        if (GameDataManager.GetCentury() == 0)
        {
            return "初级步兵";
        }
        else if (GameDataManager.GetCentury() == 1)
        {
            return "中级步兵";
        }
        else if (GameDataManager.GetCentury() == 2)
        {
            return "高级步兵";
        }
        else
        {
            return "初级步兵";
        }
    }
    public static string GetGongBingName()
    {
        if (GameDataManager.GetCentury() == 0)
        {
            return "初级弓兵";
        }
        else if (GameDataManager.GetCentury() == 1)
        {
            return "中级弓兵";
        }
        else if (GameDataManager.GetCentury() == 2)
        {
            return "高级弓兵";
        }
        else
        {
            return "初级弓兵";
        }
    }
    public static string GetQiBingName()
    {
        if (GameDataManager.GetCentury() == 0)
        {
            return "初级骑兵";
        }
        else if (GameDataManager.GetCentury() == 1)
        {
            return "中级骑兵";
        }
        else if (GameDataManager.GetCentury() == 2)
        {
            return "高级骑兵";
        }
        else
        {
            return "初级骑兵";
        }
    }
    public static string GetTeShuBingName()
    {
        // The special unit's row in armyTotal is the country index plus 3. For example, 华夏 (index
        // 3) reads armyTotal[6]. An unknown name gives -1 and reads armyTotal[2].
        int index = GameDataManager.GetGuoJiaIndex(GameDataManager.gameData.country_name);
        return GameTextManager.armyTotal[index + 3].name;
    }

    //获取国家Index
    public static int GetGuoJiaIndex(string guoJiaName)
    {
        // Eleven country names map to 0 through 10; any other name, including the empty string,
        // returns -1.
        if (guoJiaName == "古希腊") { return 0; }
        else if (guoJiaName == "巴比伦") { return 1; }
        else if (guoJiaName == "苏美") { return 2; }
        else if (guoJiaName == "华夏") { return 3; }
        else if (guoJiaName == "扶桑") { return 4; }
        else if (guoJiaName == "波斯") { return 5; }
        else if (guoJiaName == "玛雅") { return 6; }
        else if (guoJiaName == "高丽") { return 7; }
        else if (guoJiaName == "匈奴") { return 8; }
        else if (guoJiaName == "古埃及") { return 9; }
        else if (guoJiaName == "古印度") { return 10; }
        else { return -1; }
    }

    #endregion 部落属性

    #region 关卡游戏
    //创建 野墩
    public static void CreateNewBuLuo()
    {
        QiTaBuLuo newBuLuo = new QiTaBuLuo();
        // Unity's integer Random.Range excludes its upper bound, so index falls within the country
        // list. If it hits the player's own country it moves up by one, wrapping to 0 past the end
        // of the list.
        int index = UnityEngine.Random.Range(0, GameTextManager.country_name.Count);
        //随机部落，规避自己的部落
        if (index == GetGuoJiaIndex(gameData.country_name))
        {
            index = index + 1;
            if (index == GameTextManager.country_name.Count)
            {
                index = 0;
            }
        }
        newBuLuo.index = index;
        newBuLuo.name = GameTextManager.country_name[index] + "据点";

        //等级
        int shiDai = GetCentury();
        // Gives 1 to 99. Values 1 to 29 (29 of 99) take the first branch. In century 0 that branch
        // gives level 1 and the rest give level 0; century 1 gives 2 or 1; century 2 gives 1 with
        // the 29 chance and 2 otherwise. Any other century leaves level at its default.
        int RandomInt = UnityEngine.Random.Range(1, 100);
        if (shiDai == 0)
        {
            if (RandomInt >= 1 && RandomInt < 30)
            {
                newBuLuo.level = 1;
            }
            else if (RandomInt >= 30 && RandomInt < 100)
            {
                newBuLuo.level = 0;
            }
        }
        else if (shiDai == 1)
        {
            if (RandomInt >= 1 && RandomInt < 30)
            {
                newBuLuo.level = 2;
            }
            else if (RandomInt >= 30 && RandomInt < 100)
            {
                newBuLuo.level = 1;
            }
        }
        else if (shiDai == 2)
        {
            if (RandomInt >= 1 && RandomInt < 30)
            {
                newBuLuo.level = 1;
            }
            else if (RandomInt >= 30 && RandomInt < 100)
            {
                newBuLuo.level = 2;
            }
        }

        //兵数
        if (gameData.buluo_buBing_total < 100)
        {
            newBuLuo.buBing = UnityEngine.Random.Range(50, 150);
        }
        else if (gameData.buluo_buBing_total >= 100)
        {
            newBuLuo.buBing = (int)(gameData.buluo_buBing_total * UnityEngine.Random.Range(1.0f, 2.0f));
        }

        if (gameData.buluo_gongBing_total < 100)
        {
            newBuLuo.gongBing = UnityEngine.Random.Range(50, 150);
        }
        else if (gameData.buluo_gongBing_total >= 100)
        {
            newBuLuo.gongBing = (int)(gameData.buluo_gongBing_total * UnityEngine.Random.Range(1.0f, 2.0f));
        }

        if (gameData.buluo_qiBing_total < 100)
        {
            newBuLuo.qiBing = UnityEngine.Random.Range(50, 150);
        }
        else if (gameData.buluo_qiBing_total >= 100)
        {
            newBuLuo.qiBing = (int)(gameData.buluo_qiBing_total * UnityEngine.Random.Range(1.0f, 2.0f));
        }

        if (gameData.buluo_teShuBing_total < 100)
        {
            newBuLuo.teShuBing = UnityEngine.Random.Range(50, 150);
        }
        else if (gameData.buluo_teShuBing_total >= 100)
        {
            newBuLuo.teShuBing = (int)(gameData.buluo_teShuBing_total * UnityEngine.Random.Range(1.0f, 2.0f));
        }

        //关系
        newBuLuo.guanXi = UnityEngine.Random.Range(1, 50);

        //存活状态
        newBuLuo.zhuangTai = 1;

        //贸易物品
        newBuLuo.tradeItem_id_1 = UnityEngine.Random.Range(0, 3);
        // Each trade id is 0 to 2. When the two ids match, the second moves up by one modulo 3, so
        // ids 2 and 2 become 2 and 0, and the two are always different.
        newBuLuo.tradeItem_id_2 = UnityEngine.Random.Range(0, 3);
        if (newBuLuo.tradeItem_id_2 == newBuLuo.tradeItem_id_1)
        {
            newBuLuo.tradeItem_id_2 = (newBuLuo.tradeItem_id_2 + 1) % 3;
        }
        // The float range here includes both ends, and the rate is rounded to two decimals, so it
        // falls between 1.00 and 3.00.
        newBuLuo.tradeItem_rate = (float)System.Math.Round(UnityEngine.Random.Range(1.0f, 3.0f), 2);

        gameData.buluo_qiTa.Add(newBuLuo);
        // The new camp is always the last entry, so its keys use Count - 1, and the count is saved
        // last so LoadGameData reads the new entry back.
        int index_newBuLuo = gameData.buluo_qiTa.Count - 1;
        //存储
        SaveGameData(gameData.buluo_qiTa[index_newBuLuo].name, "buluo_qiTa_name_" + index_newBuLuo);
        SaveGameData(gameData.buluo_qiTa[index_newBuLuo].level, "buluo_qiTa_level_" + index_newBuLuo);
        SaveGameData(gameData.buluo_qiTa[index_newBuLuo].buBing, "buluo_qiTa_buBing_" + index_newBuLuo);
        SaveGameData(gameData.buluo_qiTa[index_newBuLuo].gongBing, "buluo_qiTa_gongBing_" + index_newBuLuo);
        SaveGameData(gameData.buluo_qiTa[index_newBuLuo].qiBing, "buluo_qiTa_qiBing_" + index_newBuLuo);
        SaveGameData(gameData.buluo_qiTa[index_newBuLuo].teShuBing, "buluo_qiTa_teShuBing" + index_newBuLuo);
        SaveGameData(gameData.buluo_qiTa[index_newBuLuo].guanXi, "buluo_qiTa_guanXi_" + index_newBuLuo);
        SaveGameData(gameData.buluo_qiTa[index_newBuLuo].zhuangTai, "buluo_qiTa_zhuangTai_" + index_newBuLuo);
        SaveGameData(gameData.buluo_qiTa[index_newBuLuo].tradeItem_id_1, "buluo_qiTa_tradeItem_id_1_" + index_newBuLuo);
        SaveGameData(gameData.buluo_qiTa[index_newBuLuo].tradeItem_id_2, "buluo_qiTa_tradeItem_id_2_" + index_newBuLuo);
        SaveGameData(gameData.buluo_qiTa[index_newBuLuo].tradeItem_rate, "buluo_qiTa_tradeItem_rate_" + index_newBuLuo);

        SaveGameData(gameData.buluo_qiTa.Count, "buluo_qiTa_count");
    }

    //我方 部队数据
    public static float GetArmy_attack(int index)
    {
        //基础 攻击力数值
        float attack_value = GameTextManager.armyTotal[index].attack;

        //建筑等级加成 攻击力增加
        float attack_buff_value = 1.0f;
        // Each unit index group gets +1% per level from building 1, 2 or 3. For example, level 20
        // gives 1.2. Indexes outside all three groups keep 1.0.
        if (index == 0 || index == 5 || index == 7 || index == 10 || index == 13)
        {
            attack_buff_value = attack_buff_value + GetBuluo_jianZhu_level(1) * 0.01f;
        }
        else if (index == 1 || index == 3 || index == 6 || index == 12)
        {
            attack_buff_value = attack_buff_value + GetBuluo_jianZhu_level(2) * 0.01f;
        }
        else if (index == 2 || index == 4 || index == 8 || index == 9 || index == 11)
        {
            attack_buff_value = attack_buff_value + GetBuluo_jianZhu_level(3) * 0.01f;
        }

        //国家Buff 攻击力增加
        float gobal_attack_buff_value = 1.0f;
        //科技研究 攻击力增加
        float science_attack_buff_value = 1.0f;

        //时代 攻击力增加
        float shiDai_attack_buff_value = GameTextManager.shiDaiTotal[GameDataManager.gameData.century].addAttack;

        // Product of base, building, country, research and era factors. For example, base 10,
        // building factor 1.2 and era factor 1.1 give 13.2.
        return attack_value * attack_buff_value * gobal_attack_buff_value * science_attack_buff_value * shiDai_attack_buff_value;
    }
    public static float GetArmy_deffence(int index)
    {
        //基础 防御力数值
        float deffence_value = GameTextManager.armyTotal[index].deffence;

        //建筑等级加成 防御力增加
        float deffence_buff_value = 1.0f;
        // Same unit grouping and per-level +1% as the attack path, read from the same buildings.
        if (index == 0 || index == 5 || index == 7 || index == 10 || index == 13)
        {
            deffence_buff_value = deffence_buff_value + GameDataManager.GetBuluo_jianZhu_level(1) * 0.01f;
        }
        else if (index == 1 || index == 3 || index == 6 || index == 12)
        {
            deffence_buff_value = deffence_buff_value + GameDataManager.GetBuluo_jianZhu_level(2) * 0.01f;
        }
        else if (index == 2 || index == 4 || index == 8 || index == 9 || index == 11)
        {
            deffence_buff_value = deffence_buff_value + GameDataManager.GetBuluo_jianZhu_level(3) * 0.01f;
        }

        //国家Buff 防御力增加
        float gobal_deffence_buff_value = 1.0f;
        //科技研究 防御力增加
        float science_deffence_buff_value = 1.0f;

        //时代 防御力增加
        float shiDai_deffence_buff_value = GameTextManager.shiDaiTotal[GameDataManager.gameData.century].addDeffence;

        return deffence_value * deffence_buff_value * gobal_deffence_buff_value * science_deffence_buff_value * shiDai_deffence_buff_value;
    }

    //我方 部队总数据
    public static float GetArmy_attack_total(int index)
    {
        // Rows 0, 1 and 2 are used for infantry, archers and cavalry, and the index argument picks
        // the row used for the special troops, such as the armyTotal[country index + 3] row that
        // GetTeShuBingName reads.
        return GameDataManager.GetBuBing_total() * GameDataManager.GetArmy_attack(0) + GameDataManager.GetGongBing_total() * GameDataManager.GetArmy_attack(1) + GameDataManager.GetQiBing_total() * GameDataManager.GetArmy_attack(2) + GameDataManager.GetTeShuBing_total() * GameDataManager.GetArmy_attack(index);
    }
    public static float GetArmy_deffence_total(int index)
    {
        return GameDataManager.GetBuBing_total() * GameDataManager.GetArmy_deffence(0) + GameDataManager.GetGongBing_total() * GameDataManager.GetArmy_deffence(1) + GameDataManager.GetQiBing_total() * GameDataManager.GetArmy_deffence(2) + GameDataManager.GetTeShuBing_total() * GameDataManager.GetArmy_deffence(index);
    }
    public static float GetArmy_fuHuo()
    {
        // One percent per level of building 9. For example, level 15 gives 0.15.
        return GameDataManager.GetBuluo_jianZhu_level(9) * 0.01f;
    }

    //我方 每天资源 生成
    public static float GetResourceDailyNum(int index)
    {
        //  每个分工下的人口数和基础生产速度
        float people_current = GameDataManager.GetNongMin_total() * GameDataManager.GetGameData<int>("buluo_fenGong_people_current_" + index) / 100.0f;

        float buMenBuff_value = 1.0f;
        // Resource 0 uses building 7, resource 1 building 4, resource 2 building 5 and resource 3
        // building 6, each adding 1% per level.
        if (index == 0)
        {
            buMenBuff_value = buMenBuff_value + GetBuluo_jianZhu_level(7) * 0.01f;
        }
        else if (index == 1)
        {
            buMenBuff_value = buMenBuff_value + GetBuluo_jianZhu_level(4) * 0.01f;
        }
        else if (index == 2)
        {
            buMenBuff_value = buMenBuff_value + GetBuluo_jianZhu_level(5) * 0.01f;
        }
        else if (index == 3)
        {
            buMenBuff_value = buMenBuff_value + GetBuluo_jianZhu_level(6) * 0.01f;
        }

        // Item bonuses add to 1.0. For example, item numbers summing to 0.2 give 1.2.
        float wuPinInmpact_value = 1.0f + GameDataManager.GetTotalIncrease_wuPin(index);

        float guojiaBufff_value = 1.0f;
        int guojiaIndex = GameDataManager.GetGuoJiaIndex(GameDataManager.gameData.country_name);
        // country_name must map to a valid entry, because an index of -1 cannot be used here;
        // Update_everyDay only calls this when the name is non-empty.
        GuoJia guoJia = GameTextManager.guoJiaTotal[guojiaIndex];
        if (index == 0 && guoJia.resourceBuff_name == "食物")
        {
            guojiaBufff_value = guojiaBufff_value + guoJia.resourceBuff_num;
        }
        else if (index == 1 && guoJia.resourceBuff_name == "木材")
        {
            guojiaBufff_value = guojiaBufff_value + guoJia.resourceBuff_num;
        }
        else if (index == 2 && guoJia.resourceBuff_name == "石料")
        {
            guojiaBufff_value = guojiaBufff_value + guoJia.resourceBuff_num;
        }
        else if (index == 3 && guoJia.resourceBuff_name == "黄金")
        {
            guojiaBufff_value = guojiaBufff_value + guoJia.resourceBuff_num;
        }
        float speed_value = GameTextManager.resource_speed[index];
        // Example: 40 workers, building factor 1.1, item factor 1.2, country factor 1.1 and speed
        // 1.0 give 58.08, which Update_everyDay truncates to 58.
        return people_current * buMenBuff_value * wuPinInmpact_value * guojiaBufff_value * speed_value;
    }

    public static float GetBuildingBuff(int index)
    {
        // advance_effect is a percentage applied per level. For example, 5 at level 4 gives 0.05 *
        // 4 = 0.2.
        return GameTextManager.jianZhu[index].advance_effect / 100.0f * GameDataManager.gameData.buluo_jianZhu_level[index];
    }

    //每日更新
    public static void Update_everyDay()
    {
        //产量 生成
        if (GameDataManager.gameData.country_name != null && GameDataManager.gameData.country_name != "")
        {
            // Runs only once a country has been chosen. For each of the first four resources, the
            // daily output is truncated to an int, added to the stock and saved, with negatives
            // clamped to 0 by the setter.
            for (int i = 0; i < 4; i++)
            {
                int resourceNum = GameDataManager.GetBuluo_resourceNum(i);
                resourceNum = resourceNum + (int)GameDataManager.GetResourceDailyNum(i);
                GameDataManager.SetBuluo_resourceNum(i, resourceNum);
            }
        }

        // Refreshes the UI after production, whether or not anything was produced.
        mainUI.UpdateUI();
    }
    #endregion 关卡游戏
}
