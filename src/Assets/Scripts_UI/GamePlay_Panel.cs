/*
 * Drives the main play screen: it fills NGUI labels with the date, name, era, population, housing,
 * five resource counts and four troop counts, all read from static GameDataManager getters, and
 * routes twelve buttons to click handlers. Start takes the web data reference, binds each button
 * by method name, writes the troop names, calls UpdateUI once and shows the resource info view.
 * Each handler either switches on a child object found by hierarchy path or creates a panel from a
 * prefab through UIRootManager.InstantiateUI and then forces its scale and local position.
 * UpdateUI rereads every value on each call, so it can be run again whenever stored game data
 * changes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GamePlay_Panel : MonoBehaviour {

    //左侧资源表
    public UILabel label_buluo_date; //日期显示
    public UILabel label_buluo_name;//部落名称
    public UILabel label_buluo_century;//时代世纪
    public UILabel label_buluo_nongMin;//农民总数
    public UILabel label_buluo_FangWu;//房屋总数
    public UILabel label_buluo_ShiWu;//食物数量
    public UILabel label_buluo_MuCai;//木材数量
    public UILabel label_buluo_ShiLiao;//石料数量
    public UILabel label_buluo_HuangJin;//黄金数量
    public UILabel label_buluo_MaPi;//马匹数量
    public UILabel label_buluo_BuBing;//军队数量
    public UILabel label_buluo_GongBing;//军队数量
    public UILabel label_buluo_QiBing;//军队数量
    public UILabel label_buluo_TeShuBing;//军队数量

    public UILabel label_buluo_BuBingName;//步兵名称
    public UILabel label_buluo_GongBingName;//弓兵名称
    public UILabel label_buluo_QiBingName;//骑兵名称
    public UILabel label_buluo_TeShuBingName;//特殊兵名称
    //右侧按钮面板
    public UIButton btn_Restart;
    public UIButton btn_NextYear;
    public UIButton btn_FeGong;
    public UIButton btn_WaiJiao;
    public UIButton btn_JianZhu;
    public UIButton btn_WuPin;
    public UIButton btn_JiuGuan;
    public UIButton btn_ShiChang;
    public UIButton btn_ShiDai;
    public UIButton btn_Army;
    public UIButton btn_SheZhi;
    public UIButton btn_TuiChu;
    //得到web库存
    public WWWGameData wwwGameData;

    /****各种部落控制的Panel****/
    //建筑Panel
    public GameObject JianZhu_Info_Panel;//建筑的面板
    public GameObject WaiJiao_Info_Panel;//任务面板
    public GameObject WuPin_Info_Panel;//物品面板
    public GameObject ShiDai_Info_Panel;//时代面板
    public GameObject Army_Info_Panel;//军队面板
    public GameObject QiDao_Info_Panel;//退出面板
    public GameObject ShiChang_Info_Panel;//市场面板
    public GameObject JiuGuan_Info_Panel;//酒馆面板

    public GameObject restartPrefab;//重新开始按钮

    public GameObject ResourceInfo_Panel;//资源更新介绍面板
    public GameObject ArmyInfo_Panel;//军队更新介绍面板

    // Use this for initialization
    void Start()
    {
        // Any value set in the inspector is replaced here by the reference held in
        // GameDataManager.
        wwwGameData = GameDataManager.wwwGameData;

        //在玩游戏界面显示
        for(int i = 0;i<10;i++)
        {
            // The delay grows by half a second per index, so the ten coroutines resume at 0, 0.5,
            // 1.0 and so on, up to 4.5 seconds for i = 9.
            float waitTime = 0.5f * i;
            // Each coroutine gets its own index and delay, and all ten run side by side rather
            // than one after another.
            StartCoroutine(BuLuoNewsUpdate(i,waitTime));
        }

        //重置按钮
        EventDelegate ed0 = new EventDelegate(this, "ClickBtn_Restart");
        btn_Restart.onClick.Add(ed0);
    
        //开始按钮
        EventDelegate ed1 = new EventDelegate(this, "ClickBtn_NextYear");
        btn_NextYear.onClick.Add(ed1);

        //封公按钮
        EventDelegate ed2 = new EventDelegate(this, "ClickBtn_FeGong");
        btn_FeGong.onClick.Add(ed2);
    
        //外交按钮
        EventDelegate ed3 = new EventDelegate(this, "ClickBtn_WaiJiao");
        btn_WaiJiao.onClick.Add(ed3);

        //建筑按钮
        EventDelegate ed4 = new EventDelegate(this, "ClickBtn_JianZhu");
        btn_JianZhu.onClick.Add(ed4);

        //物品按钮
        EventDelegate ed5 = new EventDelegate(this, "ClickBtn_WuPin");
        btn_WuPin.onClick.Add(ed5);

        //酒馆按钮
        EventDelegate ed6 = new EventDelegate(this, "ClickBtn_JiuGuan");
        btn_JiuGuan.onClick.Add(ed6);

        //市场按钮
        EventDelegate ed7 = new EventDelegate(this, "ClickBtn_ShiChang");
        btn_ShiChang.onClick.Add(ed7);

        //时代按钮
        EventDelegate ed8 = new EventDelegate(this , "ClickBtn_ShiDai");
        btn_ShiDai.onClick.Add(ed8);

        //军队按钮
        EventDelegate ed9 = new EventDelegate(this, "ClickBtn_Army");
        btn_Army.onClick.Add(ed9);

        //设置按钮
        EventDelegate ed10 = new EventDelegate(this, "ClickBtn_SheZhi");
        btn_SheZhi.onClick.Add(ed10);

        //退出游戏按钮
        EventDelegate ed11 = new EventDelegate(this, "ClickBtn_QiDao");
        // The btn_TuiChu button is bound to ClickBtn_QiDao, which opens the QiDao_Info_Panel
        // prefab.
        btn_TuiChu.onClick.Add(ed11);

        //初始化，设置部队名称
        label_buluo_BuBingName.text = GameDataManager.GetBuBingName();
        label_buluo_GongBingName.text = GameDataManager.GetGongBingName();
        label_buluo_QiBingName.text = GameDataManager.GetQiBingName();
        label_buluo_TeShuBingName.text = GameDataManager.GetTeShuBingName();

        // UpdateUI writes the troop names again along with every other label, so the whole screen
        // is filled once at startup.
        UpdateUI();

        // The resource and army info views are shown one at a time, and the screen starts on
        // resources, the same state ClickBtn_ResourceInfo produces.
        ResourceInfo_Panel.SetActive(true);
        ArmyInfo_Panel.SetActive(false);
    }


    /// <summary>
    /// Every value is read fresh from GameDataManager and nothing is cached, so the labels match
    /// stored data only as of the last call.
    /// </summary>
    public void UpdateUI()
    {
        // The date is built by concatenation with no zero padding; for example, year 3, month 5
        // and day 12 give "3年5月12日".
        label_buluo_date.text = GameDataManager.GetYear().ToString() + "年" + GameDataManager.GetMonth() + "月" + GameDataManager.GetDay() + "日";
        label_buluo_name.text = GameDataManager.gameData.country_name;

        label_buluo_century.text = GameDataManager.GetCenturyName();        
        label_buluo_nongMin.text = GameDataManager.GetNongMin_total().ToString();
        label_buluo_FangWu.text = GameDataManager.GetFangWu_total().ToString();

        // Resource slots 0 to 4 map in order onto the five resource labels.
        label_buluo_ShiWu.text = GameDataManager.GetBuluo_resourceNum(0).ToString();
        label_buluo_MuCai.text = GameDataManager.GetBuluo_resourceNum(1).ToString();
        label_buluo_ShiLiao.text = GameDataManager.GetBuluo_resourceNum(2).ToString();
        label_buluo_HuangJin.text = GameDataManager.GetBuluo_resourceNum(3).ToString();
        label_buluo_MaPi.text = GameDataManager.GetBuluo_resourceNum(4).ToString();
        label_buluo_BuBing.text = GameDataManager.GetBuBing_total().ToString();
        label_buluo_GongBing.text = GameDataManager.GetGongBing_total().ToString();
        label_buluo_QiBing.text = GameDataManager.GetQiBing_total().ToString();
        label_buluo_TeShuBing.text = GameDataManager.GetTeShuBing_total().ToString();

        label_buluo_BuBingName.text = GameDataManager.GetBuBingName();
        label_buluo_GongBingName.text = GameDataManager.GetGongBingName();
        label_buluo_QiBingName.text = GameDataManager.GetQiBingName();
        label_buluo_TeShuBingName.text = GameDataManager.GetTeShuBingName();
    }
    IEnumerator BuLuoNewsUpdate(int index, float waitTime)
    {
        // WaitForSeconds counts scaled time, so a Time.timeScale of 0 holds every coroutine here.
        yield return new WaitForSeconds(waitTime);      

    }

    /// <summary>
    /// ClickBtn_ResourceInfo and ClickBtn_ArmyInfo each activate one of the two info views and
    /// deactivate the other.
    /// </summary>
    public void ClickBtn_ResourceInfo()
    {
        ResourceInfo_Panel.SetActive(true);
        ArmyInfo_Panel.SetActive(false);
    }
    public void ClickBtn_ArmyInfo()
    {
        ResourceInfo_Panel.SetActive(false);
        ArmyInfo_Panel.SetActive(true);
    }
    public void ClickBtn_Restart()
    {
        // The position passed here is replaced two lines below, where the panel gets scale 1.3 and
        // local position (354, -14, 0).
        GameObject restartObj = UIRootManager.InstantiateUI(restartPrefab, gameObject, transform.localPosition);
        restartObj.SetActive(true);
        restartObj.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
        restartObj.transform.localPosition = new Vector3(354, -14, 0);

    }
    public void ClickBtn_NextYear()
    {
        // transform.Find follows a slash-separated child path under this panel and returns null if
        // any part is missing, and then .gameObject throws, so these strings must match the
        // hierarchy names.
        GameObject nextYearActionObj = transform.Find("GameButtonPanel/NextYear_Button/NextYear_ActionManager").gameObject;
        // The manager object is switched on before its singleton is asked to start the month plan.
        nextYearActionObj.SetActive(true);        
        NextYear_ActionManager.GetInstance().StartMonthPlan();
    }

    public void ClickBtn_FeGong()
    {
        // The same path rule applies here: the child must exist under this exact path.
        GameObject fenGongObj = transform.Find("GameButtonPanel/FenGong_Button/FengGong_Info_Panel").gameObject;
        fenGongObj.SetActive(true);
    }
    //外交按钮
    public void ClickBtn_WaiJiao()
    {

        // Unlike most of the other handlers, this one passes btn_WaiJiao's object instead of this
        // one, then sets its own scale and the position (624, 56, 0).
        GameObject mWaiJiao_Info_Panel = UIRootManager.InstantiateUI(WaiJiao_Info_Panel, btn_WaiJiao.gameObject, transform.localPosition + new Vector3(420-336, -400, 0));
        mWaiJiao_Info_Panel.SetActive(true);
        mWaiJiao_Info_Panel.transform.localScale = new Vector3(1.34f, 1.34f, 1.34f);
        mWaiJiao_Info_Panel.transform.localPosition = new Vector3(624, 56, 0);
    }
    public void ClickBtn_JianZhu()
    {
        GameObject mJianZhu_Info_Panel = UIRootManager.InstantiateUI(this.JianZhu_Info_Panel, gameObject, transform.localPosition +new Vector3(420-162,0,0));
        mJianZhu_Info_Panel.SetActive(true);
        mJianZhu_Info_Panel.transform.localScale = new Vector3(1.34f, 1.34f, 1.34f);
        mJianZhu_Info_Panel.transform.localPosition = new Vector3(364, -46, 0);
    }
    public void ClickBtn_WuPin()
    {
        // This call passes the parent's object instead of this panel's.
        GameObject mWuPin_Info_Panel = UIRootManager.InstantiateUI(WuPin_Info_Panel, transform.parent.gameObject, transform.localPosition + new Vector3(420-162, 0, 0));
        mWuPin_Info_Panel.SetActive(true);
        mWuPin_Info_Panel.transform.localScale = new Vector3(1.34f, 1.34f, 1.34f);
        mWuPin_Info_Panel.transform.localPosition = new Vector3(364, -46, 0);
    }
    /// <summary>
    /// Opens the JiuGuan panel and gives it a single task that is rolled on first use and read back
    /// from GameDataManager after that.
    /// </summary>
    public void ClickBtn_JiuGuan()
    {
        GameObject mJiuGuan_Info_Panel = UIRootManager.InstantiateUI(JiuGuan_Info_Panel, gameObject, transform.localPosition + new Vector3(420-162, 0, 0));
        mJiuGuan_Info_Panel.SetActive(true);
        mJiuGuan_Info_Panel.transform.localScale = new Vector3(1.34f, 1.34f, 1.34f);
        mJiuGuan_Info_Panel.transform.localPosition = new Vector3(364, -46, 0);

        //如果还是第0次刷新
        if (GameDataManager.GetJiuGuanRefresh() == 0)
        {
            //生成要发布任务
            int index = Random.Range(0, 2);
            // A refresh count of 0 means no task exists yet; Random.Range with int arguments
            // excludes its upper bound, so index is 0 or 1.
            int id1 = 0, num1 = 0, id2 = 0, num2 = 0;

            if (index == 0)
            {
                // In case 0, both ids fall in 0 to 4 and both amounts fall in 100 to 999.
                id1 = Random.Range(0, 5);
                num1 = Random.Range(100, 1000);
                id2 = Random.Range(0, 5);
                num2 = Random.Range(100, 1000);

                // The two ids must differ, so a clash bumps id2 by one and wraps 5 to 0; for
                // example, id1 = id2 = 4 gives id2 = 0, and id1 = id2 = 2 gives id2 = 3.
                if (id2 == id1)
                {
                    id2++;
                    if (id2 >= 5)
                        id2 = 0;
                }

                // When id1 is 3, num2 doubles, so 450 becomes 900 and the range becomes 200 to
                // 1998.
                if (id1 == 3)
                    num2 *= 2;

            }
            else if (index == 1)
            {
                // In case 1, id1 is 0 to 2 and num1 is 100 to 499, and num2 is tied to num1; for
                // example, num1 = 200 gives num2 in 2000 to 3999. Here id2 may equal id1.
                id1 = Random.Range(0, 3);
                num1 = Random.Range(100, 500);
                id2 = Random.Range(0, 5);
                num2 = Random.Range(num1*10, num1 * 20);
            }

            // All five values are stored, so the same task comes back on later clicks instead of
            // being rolled again.
            GameDataManager.SetJiuGuanRenWuIndex(index);
            GameDataManager.SetJiuGuanRenWuResourceId1(id1);
            GameDataManager.SetJiuGuanRenWuResourceNum1(num1);
            GameDataManager.SetJiuGuanRenWuResourceId2(id2);
            GameDataManager.SetJiuGuanRenWuResourceNum2(num2);


            //赋值       
            mJiuGuan_Info_Panel.GetComponent<JiuGuan_Info_Panel>().SetInfo(index, id1, num1, id2, num2);

            // The count is set to 1 last, after the panel has received the rolled values, which
            // sends every later click to the else branch.
            GameDataManager.SetJiuGuanRefresh(1);
        }
        //如果不是 读取已保存的任务
        else
        {
            // Reads back the stored task and shows it unchanged.
            int index = GameDataManager.GetJiuGuanRenWuIndex();
            int id1 = GameDataManager.GetJiuGuanRenWuResourceId1();
            int num1 = GameDataManager.GetJiuGuanRenWuResourceNum1();
            int id2 = GameDataManager.GetJiuGuanRenWuResourceId2();
            int num2 = GameDataManager.GetJiuGuanRenWuResourceNum2();

            mJiuGuan_Info_Panel.GetComponent<JiuGuan_Info_Panel>().SetInfo(index, id1,num1,id2,num2);

        }
    }
    public void ClickBtn_ShiChang()
    {
        // Activates an existing child instead of creating a new one, so every click reuses the
        // same object.
        GameObject ShiChang_Btn_Panel = transform.Find("GameButtonPanel/ShiChang_Button/ShiChang_Btn_Panel").gameObject;
        ShiChang_Btn_Panel.SetActive(true);

    }
    public void ClickBtn_ShiDai()
    {
        GameObject ShiDai_Panel = UIRootManager.InstantiateUI(ShiDai_Info_Panel, gameObject, transform.localPosition + new Vector3(420 - 162, 0, 0));
        ShiDai_Panel.SetActive(true);
        ShiDai_Panel.transform.localScale = new Vector3(1.34f, 1.34f, 1.34f);
        ShiDai_Panel.transform.localPosition = new Vector3(364, -46, 0);
        // SetInfo is called only after the panel has been activated and positioned.
        ShiDai_Panel.GetComponent<ShiDai_Info_Panel>().SetInfo();
    }
    public void ClickBtn_Army()
    {
        GameObject Army_Panel = UIRootManager.InstantiateUI(Army_Info_Panel, gameObject, transform.localPosition + new Vector3(420 - 162, 0, 0));
        Army_Panel.SetActive(true);
        Army_Panel.transform.localScale = new Vector3(1.34f, 1.34f, 1.34f);
        Army_Panel.transform.localPosition = new Vector3(364, -46, 0);
    }
    public void ClickBtn_SheZhi()
    {
        // The same hierarchy path rule as the other Find calls applies here.
        GameObject SheZhi_Info_Panel = transform.Find("GameButtonPanel/SheZhi_Button/SheZhi_Info_Panel").gameObject;
        SheZhi_Info_Panel.SetActive(true);
    }
    public void ClickBtn_QiDao()//退出游戏
    {
        GameObject QiDao_Panel = UIRootManager.InstantiateUI(QiDao_Info_Panel, gameObject, transform.localPosition + new Vector3(420 - 162, 0, 0));
        QiDao_Panel.SetActive(true);
        QiDao_Panel.transform.localScale = new Vector3(1.34f, 1.34f, 1.34f);
        QiDao_Panel.transform.localPosition = new Vector3(364, -46, 0);
    }
   
}
