/*
 * Rewards watching an ad. The button hands off to GameAdsManager.WatchAds_QiDao, and the static
 * WatchAds_QiDao_Result grants the reward without needing a panel instance.
 */
using UnityEngine;
using System;

public class QiDao_Info_Panel : MonoBehaviour
{
    public UIButton btn_Close;
    public UIButton btn_Ads;

    // Start is called before the first frame update
    void Start()
    {
        EventDelegate EventOnClick = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(EventOnClick);
        EventDelegate EventOnClick_1 = new EventDelegate(this, "ClickBtn_Ads");
        btn_Ads.onClick.Add(EventOnClick_1);

    }

    #region 关闭按钮
    void ClickBtn_Close()
    {
        Destroy(this.gameObject);
    }
    #endregion


    #region 观看广告按钮
    void ClickBtn_Ads()
    {
        GameAdsManager.WatchAds_QiDao();
    }

    public static void WatchAds_QiDao_Result() {
        // Integer Random.Range excludes its upper bound, so only resource ids 0 to 3 can be
        // picked; id 4 never gets this bonus.
        int num = UnityEngine.Random.Range(0, 4);

        int bagNum_2 = GameDataManager.GetBuluo_resourceNum(num);
        bagNum_2 += 500;
        GameDataManager.SetBuluo_resourceNum(num, bagNum_2);
        GameDataManager.mainUI.UpdateUI();
        Buluo_News_Label.AddText("成功看了广告，获得了500单位的" + GameTextManager.fenGong[num].name);
    }
    #endregion
}
