/*
 * Holds the game's saved state and table rows as value types with public fields and no behaviour.
 * GameData gathers the calendar, the country name, the tribe's counters, lists and arrays of the
 * records defined below, and two settings stored as ints. The other structs are the rows those
 * lists and tables hold. Because they are structs, an element read from a List is a copy: changing
 * a field on it leaves the list unchanged until the element is written back.
 */
using System.Collections.Generic;

//单机存储 游戏数据
public struct GameData
{
    public int century;
    public int year;
    public int month;
    public int day;
    public string country_name;

    public int buluo_nongMin_total;
    public int buluo_nongMin_shengYu;
    public int buluo_fangWu_total;
    public int buluo_shiWu_total;
    public int buluo_muCai_total;
    public int buluo_shiLiao_total;
    public int buluo_huangJin_total;
    public int buluo_maPi_total;
    public int buluo_buBing_total;
    public int buluo_gongBing_total;
    public int buluo_qiBing_total;
    public int buluo_teShuBing_total;
    public int buluo_qiJiBuilt;

    public int buluo_jiuGuan_available;
    public int buluo_jiuGuan_refresh;
    public int buluo_jiuGuan_renwu_index;
    public int buluo_jiuGuan_renwu_resourceId_1;
    public int buluo_jiuGuan_renwu_resourceNum_1;
    public int buluo_jiuGuan_renwu_resourceId_2;
    public int buluo_jiuGuan_renwu_resourceNum_2;

    /// <summary>
    /// Lists and arrays are references, so copying a GameData struct shares them. A change through
    /// one copy's list shows in every copy that holds the same list.
    /// </summary>
    public List<FenGong> buluo_fenGong;
    public List<QiTaBuLuo> buluo_qiTa;
    public List<WuPin> buluo_wuPin;
    public int[] buluo_wuPin_xiYou;
    public List<Resource> buluo_resource;
    public List<JianZhu> buluo_jianZhu;
    public int[] buluo_jianZhu_level;

    public int setting_music;
    public int setting_soundEffect;
}

//www 存储
public class WWWGameData
{
}

//资源
public struct Resource
{
    public string name;
    public int num;
}

//分工
public struct FenGong
{
    public string name;
    public int people_current;
    public float speed;
}

//其他部落
public struct QiTaBuLuo
{
    public int index;
    public string name;
    public int level;
    public int buBing;
    public int gongBing;
    public int qiBing;
    public int teShuBing;
    public int renKou;
    public int guanXi;
    public int zhuangTai;
    public int tradeItem_id_1;
    public int tradeItem_id_2;
    public float tradeItem_rate;
}

//物品
public struct WuPin
{
    public string name;
    public string shuXing;
    public float number;
    public int level;
}

//建筑
public struct JianZhu
{
    public string name;
    public int advance_food;
    public int advance_wood;
    public int advance_stone;
    public int advance_gold;
    public int advance_effect;
    public int advance_limit;
}

//国家
public struct GuoJia
{
    public string name;
    public string resourceBuff_name;
    public float resourceBuff_num;
    public int teShuArmyIndex;
}

//兵种
public struct Army
{
    public string name;
    public string type;
    public int level;
    public int attack;
    public int deffence;
    public int price_food;
    public int price_wood;
    public int price_stone;
    public int price_gold;
    public int price_horse;
    public int country;
}

//时代
public struct ShiDai
{
    public string name;
    public float addAttack;
    public float addDeffence;
    public int price_food;
    public int price_wood;
    public int price_stone;
    public int price_gold;
}
