/*
 * Shows a tavern offer and carries it out. The opener calls SetInfo with an offer kind and two
 * resource id/amount pairs. SetInfo stores the pairs only while
 * GameDataManager.GetJiuGuanAvailable() returns 0, and the trade button later reads those stored
 * fields. A successful trade moves resources or troop totals and sets the flag to 1, so further
 * clicks do nothing and later SetInfo calls show the completed message. It also refreshes the
 * panel labels and asks the main UI to redraw. Closing destroys the panel object.
 */
using UnityEngine;

public class JiuGuan_Info_Panel : MonoBehaviour
{
    public UIButton btn_Close;
    public UIButton btn_Trade;

    public UILabel label_info;
    /// <summary>
    /// Indexed by resource id 0 to 4 (food, wood, stone, gold and horses, as the label text shows),
    /// so the array needs at least five entries.
    /// </summary>
    public UILabel[] label_myResource;

    /// <summary>
    /// Offer kind copied from SetInfo: 0 is a merchant trading resource for resource, and 1 is
    /// troops joining in exchange for a resource. Other values make the trade button do nothing.
    /// </summary>
    int mIndex;
    /// <summary>
    /// Pair 1 is what the player receives: a resource id for kind 0, or an army type 0 to 2 for
    /// kind 1. Pair 2 is the resource id and amount the player pays. All four stay 0 unless SetInfo
    /// ran while the tavern flag was 0.
    /// </summary>
    int mResourceId_1;
    int mResourceNum_1;
    int mResourceId_2;
    int mResourceNum_2;

    // Start is called before the first frame update
    void Start()
    {
        // Handlers are bound by method name string, so renaming a click handler means changing
        // this string too.
        EventDelegate EventOnClick = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(EventOnClick);

        EventDelegate EventOnClick_1 = new EventDelegate(this, "ClickBtn_Trade");
        btn_Trade.onClick.Add(EventOnClick_1);
    }

    #region 关闭按钮
    void ClickBtn_Close()
    {
        Destroy(this.gameObject);
    }
    #endregion

    #region 进行交易按钮
    void ClickBtn_Trade()
    {
        // Flag 0 means an offer is open; once a trade has set it to 1, clicks fall through and do
        // nothing.
        if (GameDataManager.GetJiuGuanAvailable() == 0) {
            if (mIndex == 0) {
                int usedResourceNum_1 = GameDataManager.GetBuluo_resourceNum(mResourceId_1);
                int usedResourceNum_2 = GameDataManager.GetBuluo_resourceNum(mResourceId_2);

                // Only the payment side is checked. For example, with an offer of 200 of id 1 for
                // 50 of id 3, and 30 of id 3 in stock, nothing changes and no message appears.
                // With 80 in stock, id 1 grows by 200 and id 3 drops to 30.
                if (usedResourceNum_2 >= mResourceNum_2) {
                    usedResourceNum_1 = usedResourceNum_1 + mResourceNum_1;
                    usedResourceNum_2 = usedResourceNum_2 - mResourceNum_2;

                    GameDataManager.SetBuluo_resourceNum(mResourceId_1, usedResourceNum_1);
                    GameDataManager.SetBuluo_resourceNum(mResourceId_2, usedResourceNum_2);

                    label_myResource[0].text = "食物：" + GameDataManager.GetBuluo_resourceNum(0);
                    label_myResource[1].text = "木材：" + GameDataManager.GetBuluo_resourceNum(1);
                    label_myResource[2].text = "石料：" + GameDataManager.GetBuluo_resourceNum(2);
                    label_myResource[3].text = "黄金：" + GameDataManager.GetBuluo_resourceNum(3);
                    label_myResource[4].text = "马匹：" + GameDataManager.GetBuluo_resourceNum(4);

                    label_info.text = "交易完成。商人已经离开，请下个月再来酒馆。";

                    // Closing the offer here is what makes a later SetInfo show the completed
                    // message instead of a new offer.
                    GameDataManager.SetJiuGuanAvailable(1);

                    // Redraws the main screen, since resource totals shown there have changed.
                    GameDataManager.mainUI.UpdateUI();
                }
            } else if (mIndex == 1) {
                int usedResourceNum_2 = GameDataManager.GetBuluo_resourceNum(mResourceId_2);

                if (usedResourceNum_2 >= mResourceNum_2) {
                    // mResourceId_1 picks which troop total grows: 0, 1 and 2 map to the BuBing,
                    // GongBing and QiBing totals. Each branch also deducts the payment.
                    if (mResourceId_1 == 0) {
                        int totalBuBing_now = GameDataManager.GetBuBing_total();
                        // Rereads the payment resource; it equals usedResourceNum_2 above, since
                        // nothing changed it in between.
                        int usedResourceNum_2_now = GameDataManager.GetBuluo_resourceNum(mResourceId_2);

                        int totalBuBing = totalBuBing_now + mResourceNum_1;
                        usedResourceNum_2_now = usedResourceNum_2_now - mResourceNum_2;
                        GameDataManager.SetBuBing_total(totalBuBing);
                        GameDataManager.SetBuluo_resourceNum(mResourceId_2, usedResourceNum_2_now);
                    } else if (mResourceId_1 == 1) {
                        int totalGongBing_now = GameDataManager.GetGongBing_total();
                        int usedResourceNum_2_now = GameDataManager.GetBuluo_resourceNum(mResourceId_2);

                        int totalGongBing = totalGongBing_now + mResourceNum_1;
                        usedResourceNum_2_now = usedResourceNum_2_now - mResourceNum_2;
                        GameDataManager.SetGongBing_total(totalGongBing);
                        GameDataManager.SetBuluo_resourceNum(mResourceId_2, usedResourceNum_2_now);
                    } else if (mResourceId_1 == 2) {
                        int totalQiBing_now = GameDataManager.GetQiBing_total();
                        int usedResourceNum_2_now = GameDataManager.GetBuluo_resourceNum(mResourceId_2);

                        int totalQiBing = totalQiBing_now + mResourceNum_1;
                        usedResourceNum_2_now = usedResourceNum_2_now - mResourceNum_2;
                        GameDataManager.SetQiBing_total(totalQiBing);
                        GameDataManager.SetBuluo_resourceNum(mResourceId_2, usedResourceNum_2_now);
                    }

                    // Only resource labels are refreshed here; troop totals are not shown on this
                    // panel.
                    label_myResource[0].text = "食物：" + GameDataManager.GetBuluo_resourceNum(0);
                    label_myResource[1].text = "木材：" + GameDataManager.GetBuluo_resourceNum(1);
                    label_myResource[2].text = "石料：" + GameDataManager.GetBuluo_resourceNum(2);
                    label_myResource[3].text = "黄金：" + GameDataManager.GetBuluo_resourceNum(3);
                    label_myResource[4].text = "马匹：" + GameDataManager.GetBuluo_resourceNum(4);

                    label_info.text = "交易完成。山贼都已经加入我方军队，请下个月再来酒馆。";

                    GameDataManager.SetJiuGuanAvailable(1);

                    GameDataManager.mainUI.UpdateUI();
                }
            }
        }
    }
    #endregion

    #region 设置本面板上所有显示内容
    /// <summary>
    /// Call this after instantiating the panel and before the player can trade, so the offer fields
    /// are set. The stock labels are written even when no offer is stored.
    /// </summary>
    public void SetInfo(int index, int resourceId_1, int resourceNum_1, int resourceId_2, int resourceNum_2) {
        mIndex = index;

        label_myResource[0].text = "食物：" + GameDataManager.GetBuluo_resourceNum(0);
        label_myResource[1].text = "木材：" + GameDataManager.GetBuluo_resourceNum(1);
        label_myResource[2].text = "石料：" + GameDataManager.GetBuluo_resourceNum(2);
        label_myResource[3].text = "黄金：" + GameDataManager.GetBuluo_resourceNum(3);
        label_myResource[4].text = "马匹：" + GameDataManager.GetBuluo_resourceNum(4);

        // When the flag is already 1, the arguments are ignored and the earlier fields remain,
        // while the trade button's own flag check keeps it inactive.
        if (GameDataManager.GetJiuGuanAvailable() == 0) {
            this.mResourceId_1 = resourceId_1;
            this.mResourceNum_1 = resourceNum_1;
            this.mResourceId_2 = resourceId_2;
            this.mResourceNum_2 = resourceNum_2;

            if (index == 0) {
                // resourceId_1 and resourceId_2 index GameTextManager.resource_name, and for kind
                // 1 resourceId_1 indexes GameTextManager.armyTotal, so both must be in range for
                // those arrays.
                label_info.text = "一个商人，急需出售" + resourceNum_1 + GameTextManager.resource_name[resourceId_1] + ",他的出价是" + resourceNum_2 + GameTextManager.resource_name[resourceId_2] + ",我方是否有兴趣交易？";
            } else if (index == 1) {
                label_info.text = resourceNum_1 + "个" + GameTextManager.armyTotal[resourceId_1].name + "的山贼，愿意接受招安加入我方，他们要求得到" + resourceNum_2 + GameTextManager.resource_name[resourceId_2] + "作为奖赏,我方是否有兴趣交易？";
            }
        } else {
            label_info.text = "交易完成。商人已经离开，请下个月再来酒馆。";
        }
    }
    #endregion

}
