/*
 * Builds the game's fixed lookup tables at startup and publishes them through public static
 * fields, so other code can read them without holding a reference to an instance. Awake runs a
 * series of Set_ methods. Each one allocates a new list or dictionary, fills it from literals and
 * stores it in a static field. Some tables are derived from others: the four WuPin lists index
 * wuPinShuXing_name, and the Resource, JianZhu and FenGong lists loop over resource_name or
 * jianZhu_name. Those name tables therefore have to be filled first. None of the static fields has
 * an initializer, so each one stays null until its Set_ method has run.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// All fields are static, so the tables are shared by all instances and outlive the instance that
/// built them. If a second instance wakes, its Awake rebuilds every table and replaces these
/// references. Code that kept a reference to an old list or dictionary still sees the old contents.
/// </summary>
public class GameTextManager : MonoBehaviour
{
     /// <summary>
     /// Its positions line up with country_name: entry i carries the same name string as
     /// country_name[i], for i from 0 to 10.
     /// </summary>
     public static List<GuoJia> guoJiaTotal;
     /// <summary>
     /// Holds 14 units. Positions 0 to 2 are generic units with level 1 and country -1. Positions 3
     /// to 13 hold one level-4 unit per country, whose country field runs from 0 to 10 in list
     /// order.
     /// </summary>
     public static List<Army> armyTotal;
     /// <summary>
     /// Uses the same Army type as armyTotal but is a separate list, built with a single entry.
     /// </summary>
     public static List<Army> nongMinTotal;
     /// <summary>
     /// Three tiers, built in order of rising price.
     /// </summary>
     public static List<ShiDai> shiDaiTotal;

     /// <summary>
     /// Keys 0 to 3. Each value equals the resource_speed value under the same key times 10,000;
     /// for example, key 0 gives 0.2 × 10,000 = 2000.
     /// </summary>
     public static Dictionary<int, int> exchangeTotal_buy;
     /// <summary>
     /// Same four keys as exchangeTotal_buy, with each value exactly twice the buy value under that
     /// key; for example, key 3 gives 500 × 2 = 1000.
     /// </summary>
     public static Dictionary<int, int> exchangeTotal_sell;

     /// <summary>
     /// Keys 0 to 10, in the same order as guoJiaTotal and as the country values of the per-country
     /// units in armyTotal.
     /// </summary>
     public static Dictionary<int, string> country_name;
     /// <summary>
     /// Five keys, 0 to 4. Set_resource makes one Resource per key, and Set_fenGong makes one
     /// FenGong per key except the last.
     /// </summary>
     public static Dictionary<int, string> resource_name;
     /// <summary>
     /// Keys 0 to 10. Set_jianZhu uses each key both as its loop index and to choose that
     /// building's cost branch.
     /// </summary>
     public static Dictionary<int, string> jianZhu_name;
     /// <summary>
     /// Keys 0 to 11 without gaps, so any index from 0 to Count - 1 is a valid key.
     /// </summary>
     public static Dictionary<int, string> yiShou_name_1;
     /// <summary>
     /// Keys 0 to 14 without gaps.
     /// </summary>
     public static Dictionary<int, string> yiShou_name_2;
     /// <summary>
     /// Keys 0 to 3.
     /// </summary>
     public static Dictionary<int, string> yiShou_name_xiYou;
     /// <summary>
     /// Keys 0 to 6. The WuPin builders read only keys 0 to 3.
     /// </summary>
     public static Dictionary<int,string> wuPinShuXing_name;
     /// <summary>
     /// Keys 0 to 3 with values 0.2, 0.1, 0.1 and 0.05. Key 4 of resource_name has no entry here.
     /// </summary>
     public static Dictionary<int, float> resource_speed;

     /// <summary>
     /// Keys 0, 1 and 2.
     /// </summary>
     public static Dictionary<int, int> armyLevelTime;

     /// <summary>
     /// Four tiers with level 0, 1, 2 and 3 and 33, 32, 24 and 4 entries. Their number ranges do
     /// not overlap: 0.1 to 0.3, 0.4 to 0.6, 0.7 to 1.0, and 2.
     /// </summary>
     public static List<WuPin> wuPin_chuji;
     public static List<WuPin> wuPin_zhongji;
     public static List<WuPin> wuPin_gaoji;
     public static List<WuPin> wuPin_xiyou;

     /// <summary>
     /// Filled by looping over resource_name, so it holds one entry per name key, in key order.
     /// </summary>
     public static List<Resource> resource;
     /// <summary>
     /// One entry per jianZhu_name key; list position equals the key.
     /// </summary>
     public static List<JianZhu> jianZhu;
     /// <summary>
     /// Four entries for resource_name keys 0 to 3.
     /// </summary>
     public static List<FenGong> fenGong;

    /// <summary>
    /// Unity calls Awake when the instance wakes, so the tables exist only after this point. The
    /// order of the calls is the constraint to keep. The first seven calls read no other table. The
    /// name tables must come before Set_wuPin, Set_fenGong, Set_resource and Set_jianZhu, which
    /// index them. On the first Awake, reversing that order throws a NullReferenceException.
    /// </summary>
    void Awake()
    {
         // None of these seven builders reads another static table, so they can be reordered among
         // themselves.
         Set_guoJiaTotal();
         Set_armyTotal();
         Set_nongMinTotal();
         Set_shiDaiTotal();
         Set_armyLevelTime();
         // Must run before Set_wuPin, whose builders index this dictionary for every entry.
         Set_wuPinShuXing_name();
         Set_exchangeTotal();

         // The name dictionaries that the derived lists below loop over or index.
         Set_country_name();
         Set_resource_name();
         Set_jianZhu_name();
         Set_yiShou_name();

         // Reads wuPinShuXing_name, which was filled earlier in this method.
         Set_wuPin();

         // Set_fenGong and Set_resource loop over resource_name, and Set_jianZhu loops over
         // jianZhu_name. All of these were filled above, so these three calls can go in any order
         // relative to each other.
         Set_fenGong();
         Set_resource();
         Set_jianZhu();

         // Reads no other table, so its place at the end is free.
         Set_resourceSpeed();
    }
     /// <summary>
     /// Starts from a new list, so a repeat call discards the earlier entries instead of appending
     /// to them. Each teShuArmyIndex equals the country field of the armyTotal unit whose name
     /// begins with this entry's name. That unit sits at armyTotal position teShuArmyIndex + 3,
     /// because three generic units come first. For example, teShuArmyIndex 3 matches the unit at
     /// position 6, whose country is 3.
     /// </summary>
     public static void Set_guoJiaTotal()
     {
          guoJiaTotal = new List<GuoJia>();
          GuoJia guoJiaSingle;

          // Each entry starts from new GuoJia(), so no field value carries over from the previous
          // entry into this one.
          guoJiaSingle = new GuoJia();
          guoJiaSingle.name = "古希腊";
          // The buff resource is stored as text rather than as a key. The string is one of the
          // resource_name values, here the one under key 2.
          guoJiaSingle.resourceBuff_name = "石料";
          // resourceBuff_num takes one of three values across the list: 0.05, 0.1 or 0.2.
          guoJiaSingle.resourceBuff_num = 0.1f;
          guoJiaSingle.teShuArmyIndex = 0;
          guoJiaTotal.Add(guoJiaSingle);

          guoJiaSingle = new GuoJia();
          guoJiaSingle.name = "巴比伦";
          guoJiaSingle.resourceBuff_name = "木材";
          guoJiaSingle.resourceBuff_num = 0.1f;
          guoJiaSingle.teShuArmyIndex = 1;
          guoJiaTotal.Add(guoJiaSingle);

          guoJiaSingle = new GuoJia();
          guoJiaSingle.name = "苏美";
          guoJiaSingle.resourceBuff_name = "石料";
          guoJiaSingle.resourceBuff_num = 0.1f;
          guoJiaSingle.teShuArmyIndex = 2;
          guoJiaTotal.Add(guoJiaSingle);

          guoJiaSingle = new GuoJia();
          guoJiaSingle.name = "华夏";
          // This is the only entry whose buff names the key-3 resource, and it uses 0.05, half the
          // 0.1 that most key-1 and key-2 entries use.
          guoJiaSingle.resourceBuff_name = "黄金";
          guoJiaSingle.resourceBuff_num = 0.05f;
          guoJiaSingle.teShuArmyIndex = 3;
          guoJiaTotal.Add(guoJiaSingle);

          guoJiaSingle = new GuoJia();
          guoJiaSingle.name = "扶桑";
          guoJiaSingle.resourceBuff_name = "木材";
          guoJiaSingle.resourceBuff_num = 0.1f;
          guoJiaSingle.teShuArmyIndex = 4;
          guoJiaTotal.Add(guoJiaSingle);

          guoJiaSingle = new GuoJia();
          guoJiaSingle.name = "波斯";
          // Entries whose buff names the key-0 resource use 0.2, twice the common 0.1.
          guoJiaSingle.resourceBuff_name = "食物";
          guoJiaSingle.resourceBuff_num = 0.2f;
          guoJiaSingle.teShuArmyIndex = 5;
          guoJiaTotal.Add(guoJiaSingle);

          guoJiaSingle = new GuoJia();
          guoJiaSingle.name = "玛雅";
          guoJiaSingle.resourceBuff_name = "食物";
          guoJiaSingle.resourceBuff_num = 0.2f;
          guoJiaSingle.teShuArmyIndex = 6;
          guoJiaTotal.Add(guoJiaSingle);

          guoJiaSingle = new GuoJia();
          guoJiaSingle.name = "高丽";
          guoJiaSingle.resourceBuff_name = "石料";
          guoJiaSingle.resourceBuff_num = 0.1f;
          guoJiaSingle.teShuArmyIndex = 7;
          guoJiaTotal.Add(guoJiaSingle);

          guoJiaSingle = new GuoJia();
          guoJiaSingle.name = "匈奴";
          guoJiaSingle.resourceBuff_name = "石料";
          guoJiaSingle.resourceBuff_num = 0.1f;
          guoJiaSingle.teShuArmyIndex = 8;
          guoJiaTotal.Add(guoJiaSingle);

          guoJiaSingle = new GuoJia();
          guoJiaSingle.name = "古埃及";
          guoJiaSingle.resourceBuff_name = "食物";
          guoJiaSingle.resourceBuff_num = 0.2f;
          guoJiaSingle.teShuArmyIndex = 9;
          guoJiaTotal.Add(guoJiaSingle);

          guoJiaSingle = new GuoJia();
          guoJiaSingle.name = "古印度";
          guoJiaSingle.resourceBuff_name = "木材";
          // This entry names the key-1 resource but uses 0.2, where the other key-1 entries use
          // 0.1.
          guoJiaSingle.resourceBuff_num = 0.2f;
          guoJiaSingle.teShuArmyIndex = 10;
          guoJiaTotal.Add(guoJiaSingle);
     }
     /// <summary>
     /// Builds three tiers and replaces any previous list. The four price fields are equal within
     /// each tier and grow from 0 to 1,000,000 and then tenfold to 10,000,000. addAttack goes 1, 5,
     /// 10, while addDeffence stays close to 1: 1, 1.1, 1.2.
     /// </summary>
     public static void Set_shiDaiTotal()
     {
          shiDaiTotal = new List<ShiDai>();
          ShiDai shiDai;

          // The first tier costs 0 in every price field.
          shiDai = new ShiDai();
          shiDai.name = "石器时代";
          shiDai.addAttack = 1;
          shiDai.addDeffence = 1;
          shiDai.price_food = 0;
          shiDai.price_wood = 0;
          shiDai.price_stone = 0;
          shiDai.price_gold = 0;
          shiDaiTotal.Add(shiDai);

          shiDai = new ShiDai();
          shiDai.name = "铜器时代";
          // Attack multiplies by five from the first tier, while defence gains only a tenth.
          shiDai.addAttack = 5;
          shiDai.addDeffence = 1.1f;
          shiDai.price_food = 1000000;
          shiDai.price_wood = 1000000;
          shiDai.price_stone = 1000000;
          shiDai.price_gold = 1000000;
          shiDaiTotal.Add(shiDai);

          shiDai = new ShiDai();
          // Each price field is ten times the previous tier's, for example 1,000,000 × 10 =
          // 10,000,000.
          shiDai.name = "铁器时代";
          shiDai.addAttack = 10;
          shiDai.addDeffence = 1.2f;
          shiDai.price_food = 10000000;
          shiDai.price_wood = 10000000;
          shiDai.price_stone = 10000000;
          shiDai.price_gold = 10000000;
          shiDaiTotal.Add(shiDai);
     }
     /// <summary>
     /// Builds a one-entry list. The entry costs 2 in price_food and 0 in every other price field.
     /// It has level 1 and country -1, like the generic units in armyTotal.
     /// </summary>
     public static void Set_nongMinTotal()
     {
          nongMinTotal = new List<Army>();
          Army nongMinSingle;

          nongMinSingle = new Army();
          nongMinSingle.name = "农民";
          nongMinSingle.type = "农民";
          nongMinSingle.level = 1;
          nongMinSingle.attack = 1;
          nongMinSingle.deffence = 1;
          nongMinSingle.price_food = 2;
          nongMinSingle.price_wood = 0;
          nongMinSingle.price_stone = 0;
          nongMinSingle.price_gold = 0;
          nongMinSingle.price_horse = 0;
          nongMinSingle.country = -1;
          nongMinTotal.Add(nongMinSingle);
     }
     /// <summary>
     /// Keys 0, 1 and 2 map to 1, 5 and 10. The dictionary is filled as a local and assigned at the
     /// end, so the static field switches from the old table to a complete new one in a single
     /// assignment.
     /// </summary>
     public static void Set_armyLevelTime()
     {
          Dictionary<int, int> armyLevelTime_single = new Dictionary<int, int>();

          // Dictionary.Add throws ArgumentException on a repeated key, so any edited key list must
          // stay unique.
          armyLevelTime_single.Add(0, 1);
          armyLevelTime_single.Add(1, 5);
          armyLevelTime_single.Add(2, 10);

          armyLevelTime = armyLevelTime_single;
     }
     /// <summary>
     /// Builds 14 units in a fixed order. Every entry whose type matches the position-2 unit's type
     /// has price_horse 1, and all other entries have 0.
     /// </summary>
     public static void Set_armyTotal()
     {
          armyTotal = new List<Army>();
          Army armySingle;

          // Each generic unit's name equals its type. All three cost 4 food and 0 gold. Wood and
          // stone differ by unit: 6 and 4 here, 4 and 6 for the next, 4 and 4 for the third.
          armySingle = new Army();
          armySingle.name = "步兵";
          armySingle.type = "步兵";
          armySingle.level = 1;
          // Attack plus deffence is 4 for the first two generic units (1 + 3 and 3 + 1) and 5 for
          // the third (3 + 2).
          armySingle.attack = 1;
          armySingle.deffence = 3;
          armySingle.price_food = 4;
          armySingle.price_wood = 6;
          armySingle.price_stone = 4;
          armySingle.price_gold = 0;
          armySingle.price_horse = 0;
          armySingle.country = -1;
          armyTotal.Add(armySingle);

          armySingle = new Army();
          armySingle.name = "弓兵";
          armySingle.type = "弓兵";
          armySingle.level = 1;
          armySingle.attack = 3;
          armySingle.deffence = 1;
          armySingle.price_food = 4;
          armySingle.price_wood = 4;
          armySingle.price_stone = 6;
          armySingle.price_gold = 0;
          armySingle.price_horse = 0;
          armySingle.country = -1;
          armyTotal.Add(armySingle);

          armySingle = new Army();
          armySingle.name = "骑兵";
          armySingle.type = "骑兵";
          armySingle.level = 1;
          armySingle.attack = 3;
          armySingle.deffence = 2;
          armySingle.price_food = 4;
          armySingle.price_wood = 4;
          armySingle.price_stone = 4;
          armySingle.price_gold = 0;
          armySingle.price_horse = 1;
          armySingle.country = -1;
          armyTotal.Add(armySingle);

          // From here on, each unit has level 4, price 8 in food, wood and stone, and price_gold
          // 1. Its country is one higher than the previous unit's, running from 0 to 10.
          armySingle = new Army();
          armySingle.name = "古希腊弓兵";
          // type repeats one of the three generic type strings, while name is unique to this unit.
          armySingle.type = "弓兵";
          armySingle.level = 4;
          // For each of the eleven country units, attack plus deffence is 7, split differently: 5
          // + 2 here, 1 + 6 for the country-2 unit, 4 + 3 for the country-7 unit.
          armySingle.attack = 5;
          armySingle.deffence = 2;
          armySingle.price_food = 8;
          armySingle.price_wood = 8;
          armySingle.price_stone = 8;
          armySingle.price_gold = 1;
          armySingle.price_horse = 0;
          armySingle.country = 0;
          armyTotal.Add(armySingle);

          armySingle = new Army();
          armySingle.name = "巴比伦骑士";
          armySingle.type = "骑兵";
          armySingle.level = 4;
          armySingle.attack = 2;
          armySingle.deffence = 5;
          armySingle.price_food = 8;
          armySingle.price_wood = 8;
          armySingle.price_stone = 8;
          armySingle.price_gold = 1;
          // A unit whose type matches the position-2 generic type also costs 1 in price_horse,
          // like the generic unit of that type.
          armySingle.price_horse = 1;
          armySingle.country = 1;
          armyTotal.Add(armySingle);

          armySingle = new Army();
          armySingle.name = "苏美武士";
          armySingle.type = "步兵";
          armySingle.level = 4;
          armySingle.attack = 1;
          armySingle.deffence = 6;
          armySingle.price_food = 8;
          armySingle.price_wood = 8;
          armySingle.price_stone = 8;
          armySingle.price_gold = 1;
          armySingle.price_horse = 0;
          armySingle.country = 2;
          armyTotal.Add(armySingle);

          armySingle = new Army();
          armySingle.name = "华夏强弓兵";
          armySingle.type = "弓兵";
          armySingle.level = 4;
          armySingle.attack = 6;
          armySingle.deffence = 1;
          armySingle.price_food = 8;
          armySingle.price_wood = 8;
          armySingle.price_stone = 8;
          armySingle.price_gold = 1;
          armySingle.price_horse = 0;
          armySingle.country = 3;
          armyTotal.Add(armySingle);

          armySingle = new Army();
          armySingle.name = "扶桑武士";
          armySingle.type = "步兵";
          armySingle.level = 4;
          armySingle.attack = 6;
          armySingle.deffence = 1;
          armySingle.price_food = 8;
          armySingle.price_wood = 8;
          armySingle.price_stone = 8;
          armySingle.price_gold = 1;
          armySingle.price_horse = 0;
          armySingle.country = 4;
          armyTotal.Add(armySingle);

          armySingle = new Army();
          armySingle.name = "波斯战象";
          armySingle.type = "骑兵";
          armySingle.level = 4;
          armySingle.attack = 1;
          armySingle.deffence = 6;
          armySingle.price_food = 8;
          armySingle.price_wood = 8;
          armySingle.price_stone = 8;
          armySingle.price_gold = 1;
          armySingle.price_horse = 1;
          armySingle.country = 5;
          armyTotal.Add(armySingle);

          armySingle = new Army();
          armySingle.name = "玛雅骑兵";
          armySingle.type = "骑兵";
          armySingle.level = 4;
          armySingle.attack = 6;
          armySingle.deffence = 1;
          armySingle.price_food = 8;
          armySingle.price_wood = 8;
          armySingle.price_stone = 8;
          armySingle.price_gold = 1;
          armySingle.price_horse = 1;
          armySingle.country = 6;
          armyTotal.Add(armySingle);

          armySingle = new Army();
          armySingle.name = "高丽枪兵";
          armySingle.type = "步兵";
          armySingle.level = 4;
          armySingle.attack = 4;
          armySingle.deffence = 3;
          armySingle.price_food = 8;
          armySingle.price_wood = 8;
          armySingle.price_stone = 8;
          armySingle.price_gold = 1;
          armySingle.price_horse = 0;
          armySingle.country = 7;
          armyTotal.Add(armySingle);

          armySingle = new Army();
          armySingle.name = "匈奴骑兵";
          armySingle.type = "骑兵";
          armySingle.level = 4;
          armySingle.attack = 4;
          armySingle.deffence = 3;
          armySingle.price_food = 8;
          armySingle.price_wood = 8;
          armySingle.price_stone = 8;
          armySingle.price_gold = 1;
          armySingle.price_horse = 1;
          armySingle.country = 8;
          armyTotal.Add(armySingle);

          armySingle = new Army();
          armySingle.name = "古埃及弓兵";
          armySingle.type = "弓兵";
          armySingle.level = 4;
          armySingle.attack = 3;
          armySingle.deffence = 4;
          armySingle.price_food = 8;
          armySingle.price_wood = 8;
          armySingle.price_stone = 8;
          armySingle.price_gold = 1;
          armySingle.price_horse = 0;
          armySingle.country = 9;
          armyTotal.Add(armySingle);

          armySingle = new Army();
          armySingle.name = "古印度步兵";
          armySingle.type = "步兵";
          armySingle.level = 4;
          armySingle.attack = 2;
          armySingle.deffence = 5;
          armySingle.price_food = 8;
          armySingle.price_wood = 8;
          armySingle.price_stone = 8;
          armySingle.price_gold = 1;
          armySingle.price_horse = 0;
          armySingle.country = 10;
          armyTotal.Add(armySingle);
     }

     /// <summary>
     /// Builds keys 0 to 6. Keys 0 to 3 repeat the resource_name strings under keys 0 to 3. Keys 4
     /// to 6 repeat the type strings of armyTotal positions 0 to 2, in the same order.
     /// </summary>
     public static void Set_wuPinShuXing_name()
     {
          // The local shares the static field's name, so inside this method the bare name refers
          // to the local.
          Dictionary<int, string> wuPinShuXing_name = new Dictionary<int, string>();
          wuPinShuXing_name.Add(0, "食物");
          wuPinShuXing_name.Add(1, "木材");
          wuPinShuXing_name.Add(2, "石料");
          wuPinShuXing_name.Add(3, "黄金");
          wuPinShuXing_name.Add(4, "步兵");
          wuPinShuXing_name.Add(5, "弓兵");
          wuPinShuXing_name.Add(6, "骑兵");

          // The class-name prefix is what writes the static field. Without it, the line would
          // assign the local to itself and leave the field null, and the WuPin builders would then
          // fail on their first lookup.
          GameTextManager.wuPinShuXing_name = wuPinShuXing_name;
     }

     /// <summary>
     /// Both tables use keys 0 to 3. Their locals shadow the static fields, so each assignment
     /// needs the class-name prefix to take effect.
     /// </summary>
     public static void Set_exchangeTotal()
     {
          Dictionary<int, int> exchangeTotal_buy = new Dictionary<int, int>();
          // 2000 : 1000 : 1000 : 500 is the same ratio as resource_speed's 0.2 : 0.1 : 0.1 : 0.05.
          exchangeTotal_buy.Add(0, 2000);
          exchangeTotal_buy.Add(1, 1000);
          exchangeTotal_buy.Add(2, 1000);
          exchangeTotal_buy.Add(3, 500);

          GameTextManager.exchangeTotal_buy = exchangeTotal_buy;


          // Each sell value doubles the buy value under the same key; for example, key 1 gives
          // 1000 × 2 = 2000.
          Dictionary<int, int> exchangeTotal_sell = new Dictionary<int, int>();
          exchangeTotal_sell.Add(0, 4000);
          exchangeTotal_sell.Add(1, 2000);
          exchangeTotal_sell.Add(2, 2000);
          exchangeTotal_sell.Add(3, 1000);

          GameTextManager.exchangeTotal_sell = exchangeTotal_sell;
     }

     /// <summary>
     /// Keys 0 to 10, with the same strings in the same order as the names given in
     /// Set_guoJiaTotal. Each key also equals the country field of the armyTotal unit whose name
     /// begins with that string.
     /// </summary>
     public static void Set_country_name()
     {
          Dictionary<int, string> country_name = new Dictionary<int, string>();
          country_name.Add(0, "古希腊");
          country_name.Add(1, "巴比伦");
          country_name.Add(2, "苏美");
          country_name.Add(3, "华夏");
          country_name.Add(4, "扶桑");
          country_name.Add(5, "波斯");
          country_name.Add(6, "玛雅");
          country_name.Add(7, "高丽");
          country_name.Add(8, "匈奴");
          country_name.Add(9, "古埃及");
          country_name.Add(10,"古印度");

          GameTextManager.country_name = country_name;
     }
     /// <summary>
     /// Five keys. Key 4 has no counterpart in resource_speed, exchangeTotal_buy or
     /// exchangeTotal_sell, which stop at key 3, and it is the key Set_fenGong leaves out.
     /// </summary>
     public static void Set_resource_name()
     {
          Dictionary<int, string> resource_name = new Dictionary<int, string>();
          resource_name.Add(0, "食物");
          resource_name.Add(1, "木材");
          resource_name.Add(2, "石料");
          resource_name.Add(3, "黄金");
          // Adding a key here adds one Resource and one FenGong, because both loops follow Count.
          // The new key must be Count, so the keys stay gap-free.
          resource_name.Add(4, "马匹");

          GameTextManager.resource_name = resource_name;
     }

     /// <summary>
     /// Keys 0 to 3 with values 0.2, 0.1, 0.1 and 0.05. Each value times 10,000 equals
     /// exchangeTotal_buy under the same key.
     /// </summary>
     public static void Set_resourceSpeed()
     {
          Dictionary<int, float> resource_speed = new Dictionary<int, float>();
          resource_speed.Add(0, 0.2f);
          resource_speed.Add(1, 0.1f);
          resource_speed.Add(2, 0.1f);
          resource_speed.Add(3, 0.05f);

          GameTextManager.resource_speed = resource_speed;
     }

     /// <summary>
     /// Key order fixes which costs each name receives. Set_jianZhu picks the advance_* values by
     /// loop index, and that index equals these keys. Reordering or inserting a name here moves the
     /// costs onto a different name.
     /// </summary>
     public static void Set_jianZhu_name()
     {
          Dictionary<int, string> jianZhu_name = new Dictionary<int, string>();
          jianZhu_name.Add(0, "住屋");
          jianZhu_name.Add(1, "步兵训练营");
          jianZhu_name.Add(2, "弓兵训练营");
          jianZhu_name.Add(3, "骑兵训练营");
          jianZhu_name.Add(4, "木材场");
          jianZhu_name.Add(5, "石料场");
          jianZhu_name.Add(6, "金矿场");
          jianZhu_name.Add(7, "田地");
          jianZhu_name.Add(8, "世界奇观");
          jianZhu_name.Add(9, "医疗所");
          jianZhu_name.Add(10, "哨塔");

          GameTextManager.jianZhu_name = jianZhu_name;
     }

     /// <summary>
     /// Fills three separate dictionaries. Each is built as a local and then assigned with the
     /// class-name prefix, because each local shadows the static field of the same name.
     /// </summary>
     public static void Set_yiShou_name()
     {
          // Twelve keys, 0 to 11.
          Dictionary<int, string> yiShou_name_1 = new Dictionary<int, string>();
          yiShou_name_1.Add(0, "黄");
          yiShou_name_1.Add(1, "巨");
          yiShou_name_1.Add(2, "大");
          yiShou_name_1.Add(3, "毒");
          yiShou_name_1.Add(4, "紫");
          yiShou_name_1.Add(5, "赤");
          yiShou_name_1.Add(6, "蓝");
          yiShou_name_1.Add(7, "猛");
          yiShou_name_1.Add(8, "凶");
          yiShou_name_1.Add(9, "恶");
          yiShou_name_1.Add(10, "棕");
          yiShou_name_1.Add(11, "黑");

          GameTextManager.yiShou_name_1 = yiShou_name_1;

          // Fifteen keys, 0 to 14. Most values are one character, but the entries under keys 5 and
          // 6 have two.
          Dictionary<int, string> yiShou_name_2 = new Dictionary<int, string>();
          yiShou_name_2.Add(0, "龟");
          yiShou_name_2.Add(1, "蜂");
          yiShou_name_2.Add(2, "牛");
          yiShou_name_2.Add(3, "狼");
          yiShou_name_2.Add(4, "鹰");
          yiShou_name_2.Add(5, "蜘蛛");
          yiShou_name_2.Add(6, "蝙蝠");
          yiShou_name_2.Add(7, "熊");
          yiShou_name_2.Add(8, "狮");
          yiShou_name_2.Add(9, "豹");
          yiShou_name_2.Add(10, "猿");
          yiShou_name_2.Add(11, "鹿");
          yiShou_name_2.Add(12, "鳄");
          yiShou_name_2.Add(13, "雕");
          yiShou_name_2.Add(14, "鼠");

          GameTextManager.yiShou_name_2 = yiShou_name_2;

          
          // Four keys, 0 to 3.
          Dictionary<int, string> yiShou_name_xiYou = new Dictionary<int, string>();
          yiShou_name_xiYou.Add(0, "青龙");
          yiShou_name_xiYou.Add(1, "白虎");
          yiShou_name_xiYou.Add(2, "朱雀");
          yiShou_name_xiYou.Add(3, "玄武");

          GameTextManager.yiShou_name_xiYou = yiShou_name_xiYou;
     }


     /// <summary>
     /// Builds the four tiers. Each builder reads wuPinShuXing_name and replaces only its own list,
     /// so the four calls do not depend on each other. Together they depend only on
     /// wuPinShuXing_name being set first.
     /// </summary>
     public static void Set_wuPin()
     {

          Set_wuPin_chuji();
          Set_wuPin_zhongji();
          Set_wuPin_gaoji();
          Set_wuPin_xiyou();

     }

     /// <summary>
     /// Builds 33 level-0 entries in four runs grouped by shuXing key 0, 1, 2 and 3, with 9, 8, 8
     /// and 8 entries. number is 0.1, 0.2 or 0.3.
     /// </summary>
     public static void Set_wuPin_chuji()
     {
          wuPin_chuji = new List<WuPin>();
          WuPin wuPinSingle;

          wuPinSingle = new WuPin();
          wuPinSingle.name = "松木";
          // shuXing receives the dictionary's string value, not the key 0, so each entry stores
          // the text itself. A key missing from the dictionary would throw KeyNotFoundException
          // here.
          wuPinSingle.shuXing = wuPinShuXing_name[0];
          wuPinSingle.number = 0.1f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "枯树枝";
          wuPinSingle.shuXing = wuPinShuXing_name[0];
          wuPinSingle.number = 0.1f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "木刀";
          wuPinSingle.shuXing = wuPinShuXing_name[0];
          wuPinSingle.number = 0.1f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "草绳";
          wuPinSingle.shuXing = wuPinShuXing_name[0];
          wuPinSingle.number = 0.2f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "草鞋";
          wuPinSingle.shuXing = wuPinShuXing_name[0];
          wuPinSingle.number = 0.2f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "雨披";
          wuPinSingle.shuXing = wuPinShuXing_name[0];
          wuPinSingle.number = 0.2f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "芭蕉叶";
          wuPinSingle.shuXing = wuPinShuXing_name[0];
          wuPinSingle.number = 0.3f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "草帽";
          wuPinSingle.shuXing = wuPinShuXing_name[0];
          wuPinSingle.number = 0.3f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);

          wuPinSingle = new WuPin();
          wuPinSingle.name = "短刀";
          wuPinSingle.shuXing = wuPinShuXing_name[0];
          wuPinSingle.number = 0.1f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          // Start of the key-1 run: eight entries.
          wuPinSingle = new WuPin();
          wuPinSingle.name = "桃树";
          wuPinSingle.shuXing = wuPinShuXing_name[1];
          wuPinSingle.number = 0.1f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "李树";
          wuPinSingle.shuXing = wuPinShuXing_name[1];
          wuPinSingle.number = 0.1f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "山泉水";
          wuPinSingle.shuXing = wuPinShuXing_name[1];
          wuPinSingle.number = 0.1f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "小刀";
          wuPinSingle.shuXing = wuPinShuXing_name[1];
          wuPinSingle.number = 0.2f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "草藤";
          wuPinSingle.shuXing = wuPinShuXing_name[1];
          wuPinSingle.number = 0.2f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "草袋";
          wuPinSingle.shuXing = wuPinShuXing_name[1];
          wuPinSingle.number = 0.2f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "藤框";
          wuPinSingle.shuXing = wuPinShuXing_name[1];
          wuPinSingle.number = 0.3f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "藤条";
          wuPinSingle.shuXing = wuPinShuXing_name[1];
          wuPinSingle.number = 0.3f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);

          // Start of the key-2 run: eight entries.
          wuPinSingle = new WuPin();
          wuPinSingle.name = "鸡笼";
          wuPinSingle.shuXing = wuPinShuXing_name[2];
          wuPinSingle.number = 0.1f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "狸舍";
          wuPinSingle.shuXing = wuPinShuXing_name[2];
          wuPinSingle.number = 0.1f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "项圈";
          wuPinSingle.shuXing = wuPinShuXing_name[2];
          wuPinSingle.number = 0.1f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "草链";
          wuPinSingle.shuXing = wuPinShuXing_name[2];
          wuPinSingle.number = 0.2f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "木笼";
          wuPinSingle.shuXing = wuPinShuXing_name[2];
          wuPinSingle.number = 0.2f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "木栅栏";
          wuPinSingle.shuXing = wuPinShuXing_name[2];
          wuPinSingle.number = 0.2f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "木盆";
          wuPinSingle.shuXing = wuPinShuXing_name[2];
          wuPinSingle.number = 0.3f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "犬舍";
          wuPinSingle.shuXing = wuPinShuXing_name[2];
          wuPinSingle.number = 0.3f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);

          // Start of the key-3 run: eight entries, the last of the tier.
          wuPinSingle = new WuPin();
          wuPinSingle.name = "石锄头";
          wuPinSingle.shuXing = wuPinShuXing_name[3];
          wuPinSingle.number = 0.1f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "石犁头";
          wuPinSingle.shuXing = wuPinShuXing_name[3];
          wuPinSingle.number = 0.1f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "石铲子";
          wuPinSingle.shuXing = wuPinShuXing_name[3];
          wuPinSingle.number = 0.1f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "粟米种";
          wuPinSingle.shuXing = wuPinShuXing_name[3];
          wuPinSingle.number = 0.2f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "稻米种";
          wuPinSingle.shuXing = wuPinShuXing_name[3];
          wuPinSingle.number = 0.2f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "小麦种";
          wuPinSingle.shuXing = wuPinShuXing_name[3];
          wuPinSingle.number = 0.2f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "黄豆种";
          wuPinSingle.shuXing = wuPinShuXing_name[3];
          wuPinSingle.number = 0.3f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "灌溉水";
          wuPinSingle.shuXing = wuPinShuXing_name[3];
          wuPinSingle.number = 0.3f;
          wuPinSingle.level = 0;
          wuPin_chuji.Add(wuPinSingle);

     }

     /// <summary>
     /// Builds 32 level-1 entries, eight for each shuXing key from 0 to 3. Each run has number 0.4
     /// three times, 0.5 three times, then 0.6 twice.
     /// </summary>
     public static void Set_wuPin_zhongji()
     {
          wuPin_zhongji = new List<WuPin>();
          WuPin wuPinSingle;

          wuPinSingle = new WuPin();
          wuPinSingle.name = "斗笠";
          wuPinSingle.shuXing = wuPinShuXing_name[0];
          wuPinSingle.number = 0.4f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "丹树";
          wuPinSingle.shuXing = wuPinShuXing_name[0];
          wuPinSingle.number = 0.4f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "水壶";
          wuPinSingle.shuXing = wuPinShuXing_name[0];
          wuPinSingle.number = 0.4f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "干肉";
          wuPinSingle.shuXing = wuPinShuXing_name[0];
          wuPinSingle.number = 0.5f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "布袋";
          wuPinSingle.shuXing = wuPinShuXing_name[0];
          wuPinSingle.number = 0.5f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "饼干";
          wuPinSingle.shuXing = wuPinShuXing_name[0];
          wuPinSingle.number = 0.5f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "贝壳";
          wuPinSingle.shuXing = wuPinShuXing_name[0];
          wuPinSingle.number = 0.6f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "布鞋";
          wuPinSingle.shuXing = wuPinShuXing_name[0];
          wuPinSingle.number = 0.6f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);

          // Start of the key-1 run.
          wuPinSingle = new WuPin();
          wuPinSingle.name = "石锤";
          wuPinSingle.shuXing = wuPinShuXing_name[1];
          wuPinSingle.number = 0.4f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "短锯";
          wuPinSingle.shuXing = wuPinShuXing_name[1];
          wuPinSingle.number = 0.4f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "芭蕉树";
          wuPinSingle.shuXing = wuPinShuXing_name[1];
          wuPinSingle.number = 0.4f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "香蕉树";
          wuPinSingle.shuXing = wuPinShuXing_name[1];
          wuPinSingle.number = 0.5f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "青藤";
          wuPinSingle.shuXing = wuPinShuXing_name[1];
          wuPinSingle.number = 0.5f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "梨树";
          wuPinSingle.shuXing = wuPinShuXing_name[1];
          wuPinSingle.number = 0.5f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "枣树";
          wuPinSingle.shuXing = wuPinShuXing_name[1];
          wuPinSingle.number = 0.6f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "草莓树";
          wuPinSingle.shuXing = wuPinShuXing_name[1];
          wuPinSingle.number = 0.6f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);

          // Start of the key-2 run.
          wuPinSingle = new WuPin();
          wuPinSingle.name = "耕牛";
          wuPinSingle.shuXing = wuPinShuXing_name[2];
          wuPinSingle.number = 0.4f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "土豆茎";
          wuPinSingle.shuXing = wuPinShuXing_name[2];
          wuPinSingle.number = 0.4f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "灌溉渠";
          wuPinSingle.shuXing = wuPinShuXing_name[2];
          wuPinSingle.number = 0.4f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "池塘";
          wuPinSingle.shuXing = wuPinShuXing_name[2];
          wuPinSingle.number = 0.5f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "鲑鱼";
          wuPinSingle.shuXing = wuPinShuXing_name[2];
          wuPinSingle.number = 0.5f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "鲤鱼";
          wuPinSingle.shuXing = wuPinShuXing_name[2];
          wuPinSingle.number = 0.5f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "铜镰刀";
          wuPinSingle.shuXing = wuPinShuXing_name[2];
          wuPinSingle.number = 0.6f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "石磨";
          wuPinSingle.shuXing = wuPinShuXing_name[2];
          wuPinSingle.number = 0.6f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);

          // Start of the key-3 run.
          wuPinSingle = new WuPin();
          wuPinSingle.name = "石床";
          wuPinSingle.shuXing = wuPinShuXing_name[3];
          wuPinSingle.number = 0.4f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "竹子";
          wuPinSingle.shuXing = wuPinShuXing_name[3];
          wuPinSingle.number = 0.4f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "茅草屋";
          wuPinSingle.shuXing = wuPinShuXing_name[3];
          wuPinSingle.number = 0.4f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "铜勺子";
          wuPinSingle.shuXing = wuPinShuXing_name[3];
          wuPinSingle.number = 0.5f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "油灯";
          wuPinSingle.shuXing = wuPinShuXing_name[3];
          wuPinSingle.number = 0.5f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "瓷碗";
          wuPinSingle.shuXing = wuPinShuXing_name[3];
          wuPinSingle.number = 0.5f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "瓷枕头";
          wuPinSingle.shuXing = wuPinShuXing_name[3];
          wuPinSingle.number = 0.6f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "香料";
          wuPinSingle.shuXing = wuPinShuXing_name[3];
          wuPinSingle.number = 0.6f;
          wuPinSingle.level = 1;
          wuPin_zhongji.Add(wuPinSingle);
     }

     /// <summary>
     /// Builds 24 level-2 entries, six for each shuXing key from 0 to 3. Within each run, number
     /// goes 0.7, 0.7, 0.8, 0.8, 0.9, 1.0.
     /// </summary>
     public static void Set_wuPin_gaoji()
     {
          wuPin_gaoji = new List<WuPin>();
          WuPin wuPinSingle;

          wuPinSingle = new WuPin();
          wuPinSingle.name = "铜钱";
          wuPinSingle.shuXing = wuPinShuXing_name[0];
          wuPinSingle.number = 0.7f;
          wuPinSingle.level = 2;
          wuPin_gaoji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "马车";
          wuPinSingle.shuXing = wuPinShuXing_name[0];
          wuPinSingle.number = 0.7f;
          wuPinSingle.level = 2;
          wuPin_gaoji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "车轮";
          wuPinSingle.shuXing = wuPinShuXing_name[0];
          wuPinSingle.number = 0.8f;
          wuPinSingle.level = 2;
          wuPin_gaoji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "丝绸";
          wuPinSingle.shuXing = wuPinShuXing_name[0];
          wuPinSingle.number = 0.8f;
          wuPinSingle.level = 2;
          wuPin_gaoji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "陈酒";
          wuPinSingle.shuXing = wuPinShuXing_name[0];
          wuPinSingle.number = 0.9f;
          wuPinSingle.level = 2;
          wuPin_gaoji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "茶叶";
          wuPinSingle.shuXing = wuPinShuXing_name[0];
          wuPinSingle.number = 1.0f;
          wuPinSingle.level = 2;
          wuPin_gaoji.Add(wuPinSingle);

          // Start of the key-1 run.
          wuPinSingle = new WuPin();
          wuPinSingle.name = "铁盔";
          wuPinSingle.shuXing = wuPinShuXing_name[1];
          wuPinSingle.number = 0.7f;
          wuPinSingle.level = 2;
          wuPin_gaoji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "铁甲";
          wuPinSingle.shuXing = wuPinShuXing_name[1];
          wuPinSingle.number = 0.7f;
          wuPinSingle.level = 2;
          wuPin_gaoji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "铁鞋";
          wuPinSingle.shuXing = wuPinShuXing_name[1];
          wuPinSingle.number = 0.8f;
          wuPinSingle.level = 2;
          wuPin_gaoji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "铁剑";
          wuPinSingle.shuXing = wuPinShuXing_name[1];
          wuPinSingle.number = 0.8f;
          wuPinSingle.level = 2;
          wuPin_gaoji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "铁锤";
          wuPinSingle.shuXing = wuPinShuXing_name[1];
          wuPinSingle.number = 0.9f;
          wuPinSingle.level = 2;
          wuPin_gaoji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "铁枪";
          wuPinSingle.shuXing = wuPinShuXing_name[1];
          wuPinSingle.number = 1.0f;
          wuPinSingle.level = 2;
          wuPin_gaoji.Add(wuPinSingle);

          // Start of the key-2 run.
          wuPinSingle = new WuPin();
          wuPinSingle.name = "铁铲";
          wuPinSingle.shuXing = wuPinShuXing_name[2];
          wuPinSingle.number = 0.7f;
          wuPinSingle.level = 2;
          wuPin_gaoji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "铁锯";
          wuPinSingle.shuXing = wuPinShuXing_name[2];
          wuPinSingle.number = 0.7f;
          wuPinSingle.level = 2;
          wuPin_gaoji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "皮袋";
          wuPinSingle.shuXing = wuPinShuXing_name[2];
          wuPinSingle.number = 0.8f;
          wuPinSingle.level = 2;
          wuPin_gaoji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "榴莲树";
          wuPinSingle.shuXing = wuPinShuXing_name[2];
          wuPinSingle.number = 0.8f;
          wuPinSingle.level = 2;
          wuPin_gaoji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "铁锹";
          wuPinSingle.shuXing = wuPinShuXing_name[2];
          wuPinSingle.number = 0.9f;
          wuPinSingle.level = 2;
          wuPin_gaoji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "铁梯";
          wuPinSingle.shuXing = wuPinShuXing_name[2];
          wuPinSingle.number = 1.0f;
          wuPinSingle.level = 2;
          wuPin_gaoji.Add(wuPinSingle);

          // Start of the key-3 run.
          wuPinSingle = new WuPin();
          wuPinSingle.name = "铁笼";
          wuPinSingle.shuXing = wuPinShuXing_name[3];
          wuPinSingle.number = 0.7f;
          wuPinSingle.level = 2;
          wuPin_gaoji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "铁链";
          wuPinSingle.shuXing = wuPinShuXing_name[3];
          wuPinSingle.number = 0.7f;
          wuPinSingle.level = 2;
          wuPin_gaoji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "铁栅栏";
          wuPinSingle.shuXing = wuPinShuXing_name[3];
          wuPinSingle.number = 0.8f;
          wuPinSingle.level = 2;
          wuPin_gaoji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "熊舍";
          wuPinSingle.shuXing = wuPinShuXing_name[3];
          wuPinSingle.number = 0.8f;
          wuPinSingle.level = 2;
          wuPin_gaoji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "豹舍";
          wuPinSingle.shuXing = wuPinShuXing_name[3];
          wuPinSingle.number = 0.9f;
          wuPinSingle.level = 2;
          wuPin_gaoji.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "虎舍";
          wuPinSingle.shuXing = wuPinShuXing_name[3];
          wuPinSingle.number = 1.0f;
          wuPinSingle.level = 2;
          wuPin_gaoji.Add(wuPinSingle);

     }
     /// <summary>
     /// Builds four level-3 entries, one per shuXing key from 0 to 3 in order. Each has number 2.
     /// That value is written as an integer literal and converted implicitly to the type of number.
     /// </summary>
     public static void Set_wuPin_xiyou()
     {
          wuPin_xiyou = new List<WuPin>();
          WuPin wuPinSingle;

          wuPinSingle = new WuPin();
          wuPinSingle.name = "玄武甲";
          wuPinSingle.shuXing = wuPinShuXing_name[0];
          wuPinSingle.number = 2;
          wuPinSingle.level = 3;
          wuPin_xiyou.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "青牛角";
          wuPinSingle.shuXing = wuPinShuXing_name[1];
          wuPinSingle.number = 2;
          wuPinSingle.level = 3;
          wuPin_xiyou.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "朱雀扇";
          wuPinSingle.shuXing = wuPinShuXing_name[2];
          wuPinSingle.number = 2;
          wuPinSingle.level = 3;
          wuPin_xiyou.Add(wuPinSingle);


          wuPinSingle = new WuPin();
          wuPinSingle.name = "白虎爪";
          wuPinSingle.shuXing = wuPinShuXing_name[3];
          wuPinSingle.number = 2;
          wuPinSingle.level = 3;
          wuPin_xiyou.Add(wuPinSingle);
     }
     /// <summary>
     /// Indexes resource_name by the loop counter, so it relies on the keys being exactly 0 to
     /// Count - 1; a gap such as keys 0, 1, 3 would throw KeyNotFoundException. With the five
     /// current keys it yields five entries in key order, each with num 0. An empty resource_name
     /// would give an empty list.
     /// </summary>
     public static void Set_resource()
     {
          resource = new List<Resource>();
          Resource resourceSingle;

          for (int i = 0; i < resource_name.Count; i++)
          {
               resourceSingle = new Resource();
               // The name comes from resource_name, so resource[i].name equals resource_name[i].
               resourceSingle.name = resource_name[i];
               resourceSingle.num = 0;
               resource.Add(resourceSingle);
          }

     }

     /// <summary>
     /// Adds one JianZhu per jianZhu_name key, choosing the advance_* values with an if/else chain
     /// on the index. advance_effect falls into three groups: 0 for keys 0 and 8, 1 for keys 1, 2,
     /// 3, 9 and 10, and 2 for keys 4 to 7. advance_limit is 0 exactly where advance_effect is 0,
     /// and otherwise 30 or 50.
     /// </summary>
     public static void Set_jianZhu()
     {
          jianZhu = new List<JianZhu>();
          JianZhu jianZhuSingle;
          // Like Set_resource, this loop assumes the keys run 0 to Count - 1 without gaps. Any key
          // above 10 would match no branch and be added with only name set here.
          for (int i = 0; i < jianZhu_name.Count; i++)
          {
               jianZhuSingle = new JianZhu();
               jianZhuSingle.name = jianZhu_name[i];
               if (i == 0)
               {
                    // Key 0 costs 10 wood and nothing else.
                    jianZhuSingle.advance_food = 0;
                    jianZhuSingle.advance_wood = 10;
                    jianZhuSingle.advance_stone = 0;
                    jianZhuSingle.advance_gold = 0;
                    jianZhuSingle.advance_effect = 0;
                    jianZhuSingle.advance_limit = 0;
               }
               else if (i == 1)
               {
                    // Keys 1 to 3 each cost 100 food plus 100 more split differently. Key 1 adds
                    // 100 wood, key 2 adds 50 wood and 50 stone, and key 3 adds 100 stone, so each
                    // totals 200.
                    jianZhuSingle.advance_food = 100;
                    jianZhuSingle.advance_wood = 100;
                    jianZhuSingle.advance_stone = 0;
                    jianZhuSingle.advance_gold = 0;
                    jianZhuSingle.advance_effect = 1;
                    jianZhuSingle.advance_limit = 30;
               }
               else if (i == 2)
               {
                    jianZhuSingle.advance_food = 100;
                    jianZhuSingle.advance_wood = 50;
                    jianZhuSingle.advance_stone = 50;
                    jianZhuSingle.advance_gold = 0;
                    jianZhuSingle.advance_effect = 1;
                    jianZhuSingle.advance_limit = 30;
               }
               else if (i == 3)
               {
                    jianZhuSingle.advance_food = 100;
                    jianZhuSingle.advance_wood = 0;
                    jianZhuSingle.advance_stone = 100;
                    jianZhuSingle.advance_gold = 0;
                    jianZhuSingle.advance_effect = 1;
                    jianZhuSingle.advance_limit = 30;
               }
               else if (i == 4)
               {
                    // Keys 4 to 7 each cost a single resource: 50 wood, 50 stone, 25 gold and 50
                    // wood. They share advance_effect 2 and advance_limit 50.
                    jianZhuSingle.advance_food = 0;
                    jianZhuSingle.advance_wood = 50;
                    jianZhuSingle.advance_stone = 0;
                    jianZhuSingle.advance_gold = 0;
                    jianZhuSingle.advance_effect = 2;
                    jianZhuSingle.advance_limit = 50;
               }
               else if (i == 5)
               {
                    jianZhuSingle.advance_food = 0;
                    jianZhuSingle.advance_wood = 0;
                    jianZhuSingle.advance_stone = 50;
                    jianZhuSingle.advance_gold = 0;
                    jianZhuSingle.advance_effect = 2;
                    jianZhuSingle.advance_limit = 50;
               }
               else if (i == 6)
               {
                    jianZhuSingle.advance_food = 0;
                    jianZhuSingle.advance_wood = 0;
                    jianZhuSingle.advance_stone = 0;
                    jianZhuSingle.advance_gold = 25;
                    jianZhuSingle.advance_effect = 2;
                    jianZhuSingle.advance_limit = 50;
               }
               else if (i == 7)
               {
                    jianZhuSingle.advance_food = 0;
                    jianZhuSingle.advance_wood = 50;
                    jianZhuSingle.advance_stone = 0;
                    jianZhuSingle.advance_gold = 0;
                    jianZhuSingle.advance_effect = 2;
                    jianZhuSingle.advance_limit = 50;
               }
               else if (i == 8)
               {
                    // Key 8 has the highest cost: 10,000 each of food, wood and stone plus 5,000
                    // gold, for 35,000 in total. Its advance_effect and advance_limit are 0, as
                    // for key 0.
                    jianZhuSingle.advance_food = 10000;
                    jianZhuSingle.advance_wood = 10000;
                    jianZhuSingle.advance_stone = 10000;
                    jianZhuSingle.advance_gold = 5000;
                    jianZhuSingle.advance_effect = 0;
                    jianZhuSingle.advance_limit = 0;
               }
               else if (i == 9)
               {
                    // Key 9 costs 100 food, 100 wood, 100 stone and 50 gold. Its advance_effect is
                    // 1 and its limit 30, as for keys 1 to 3.
                    jianZhuSingle.advance_food = 100;
                    jianZhuSingle.advance_wood = 100;
                    jianZhuSingle.advance_stone = 100;
                    jianZhuSingle.advance_gold = 50;
                    jianZhuSingle.advance_effect = 1;
                    jianZhuSingle.advance_limit = 30;
               }
               else if (i == 10)
               {
                    // Key 10 costs 50 wood, like keys 4 and 7. It pairs advance_effect 1 with
                    // advance_limit 50, a combination no other key uses.
                    jianZhuSingle.advance_food = 0;
                    jianZhuSingle.advance_wood = 50;
                    jianZhuSingle.advance_stone = 0;
                    jianZhuSingle.advance_gold = 0;
                    jianZhuSingle.advance_effect = 1;
                    jianZhuSingle.advance_limit = 50;
               }

               // The add sits after the branch chain, so each index gets an entry whether or not a
               // branch matched. This keeps list position equal to key.
               jianZhu.Add(jianZhuSingle);
          }
     }



     /// <summary>
     /// Loops to resource_name.Count - 1, so with five names it creates four entries for keys 0 to
     /// 3 and skips key 4. Each entry starts with people_current 0 and speed 1. An empty
     /// resource_name would make the bound -1, and the loop would add nothing.
     /// </summary>
     public static void Set_fenGong()
     {
          fenGong = new List<FenGong>();
          FenGong fenGongSingle;
          for (int i = 0; i < resource_name.Count - 1; i++)
          {
               fenGongSingle = new FenGong();
               // The name is copied from resource_name, so for i from 0 to 3, fenGong[i].name
               // equals resource[i].name.
               fenGongSingle.name = resource_name[i];
               fenGongSingle.people_current = 0;
               fenGongSingle.speed = 1;

               fenGong.Add(fenGongSingle);
          }
     }
}
