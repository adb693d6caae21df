/*
 * Shows the market's buy and sell choices. Each choice creates a fresh ShiChang_Info_Panel from
 * the assigned prefab under this object, places and scales it, and calls its SetInfo with 0 for
 * buying or 1 for selling. Closing only deactivates this object, so it can be shown again.
 */
using UnityEngine;

public class ShiChang_Btn_Panel : MonoBehaviour
{
    UIButton btn_Close;
    UIButton btn_Buy;
    UIButton btn_Sell;

    public GameObject ShiChang_Info_Panel;

    // Start is called before the first frame update
    void Start()
    {
        // Buttons are found by child name, so the children must be named Close_Button, Buy_Button
        // and Sell_Button, or GetComponent is called on a null result.
        btn_Close = transform.Find("Close_Button").GetComponent<UIButton>();
        EventDelegate EventOnClick = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(EventOnClick);

        btn_Buy = transform.Find("Buy_Button").GetComponent<UIButton>();
        EventOnClick = new EventDelegate(this, "ClickBtn_Buy");
        btn_Buy.onClick.Add(EventOnClick);

        btn_Sell = transform.Find("Sell_Button").GetComponent<UIButton>();
        EventOnClick = new EventDelegate(this, "ClickBtn_Sell");
        btn_Sell.onClick.Add(EventOnClick);
    }



    #region 关闭按钮
    void ClickBtn_Close()
    {
        this.gameObject.SetActive(false);
    }
    #endregion


    #region 买进
    void ClickBtn_Buy()
    {
        // Every click creates another panel; the fixed local position 305, -734 is applied right
        // after creation.
        GameObject newWindow = UIRootManager.InstantiateUI(ShiChang_Info_Panel, this.gameObject, transform.localPosition + new Vector3(256 + 2, 0, 0));
        newWindow.SetActive(true);
        newWindow.transform.localScale = new Vector3(1.34f, 1.34f, 1.34f);
        newWindow.transform.localPosition = new Vector3(305, -734, 0);
        // 0 selects buying; the sell handler below differs only in passing 1.
        newWindow.GetComponent<ShiChang_Info_Panel>().SetInfo(0);
    }
    #endregion

    #region 卖出
    void ClickBtn_Sell() {
        GameObject newWindow = UIRootManager.InstantiateUI(ShiChang_Info_Panel, this.gameObject, transform.localPosition + new Vector3(256 + 2, 0, 0));
        newWindow.SetActive(true);
        newWindow.transform.localScale = new Vector3(1.34f, 1.34f, 1.34f);
        newWindow.transform.localPosition = new Vector3(305, -734, 0);
        newWindow.GetComponent<ShiChang_Info_Panel>().SetInfo(1);
    }
    #endregion

}
