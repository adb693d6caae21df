/*
 * A single row in the other-tribes list. SetInfo reads tribe i from the game data and saved keys
 * to fill its name, era, alliance status and trade-item icon. Its detail button opens the
 * tribe-detail panel for the stored index.
 */
using UnityEngine;

public class WaiJiao_BuLuoElement : MonoBehaviour
{

    UIButton btn_detail;
    public UILabel name;
    public UILabel population;
    public UILabel status;
    public UISprite sprite_resource;
    /// <summary>
    /// theIndex stays 0 until SetInfo is called.
    /// </summary>
    private int theIndex;

    // Use this for initialization
    void Start()
    {
        btn_detail = transform.Find("Question_Button").gameObject.GetComponent<UIButton>();
        EventDelegate clicked = new EventDelegate(this, "ClickBtn_details");
        btn_detail.onClick.Add(clicked);
    }

    /** 点击细节按钮 */
    public void ClickBtn_details()
    {
        // The detail panel is looked up two levels above this row, so the row must sit under the
        // scroll parent inside the panel that holds Waijiao_qiTaBuLuoDetail_Panel.
        GameObject detailPanel = transform.parent.parent.Find("Waijiao_qiTaBuLuoDetail_Panel").gameObject;
        detailPanel.SetActive(true);
        detailPanel.GetComponent<Waijiao_qiTaBuLuoDetail_Panel>().SetInfo(theIndex);
    }

    public void SetInfo(int i)
    {
        theIndex = i;
        name.text = GameDataManager.gameData.buluo_qiTa[i].name;
        // The era comes from the saved key buluo_qiTa_level_<i>, and values 0 to 2 map to the
        // three ages. Any other value leaves the label text unchanged.
        int curBuLuoLevel = GameDataManager.GetGameData<int>("buluo_qiTa_level_" + i.ToString());
        if (curBuLuoLevel == 0)
        {
            population.text = "石器时代";
        }
        else if (curBuLuoLevel == 1)
        {
            population.text = "青铜时代";
        }
        else if (curBuLuoLevel == 2)
        {
            population.text = "铁器时代";
        }

        // Status 1 means not allied and 2 means allied; other values leave the label text
        // unchanged.
        if (GameDataManager.gameData.buluo_qiTa[i].zhuangTai == 1)
        {
            status.text = "未结盟";
        }
        else if (GameDataManager.gameData.buluo_qiTa[i].zhuangTai == 2)
        {
            status.text = "已结盟";
        }

        //部落特产设置
        int tradeItem = GameDataManager.GetGameData<int>("buluo_qiTa_tradeItem_id_1_" + i.ToString());
        if(tradeItem == 0){
            sprite_resource.spriteName = "resource_3_shiwu";
        }
        else if(tradeItem ==  1){
            sprite_resource.spriteName = "resource_4_mucai";
        }
        else if (tradeItem ==  2){
            sprite_resource.spriteName = "resource_5_shiliao";
        }
        else if (tradeItem ==  3){
            sprite_resource.spriteName = "resource_6_huangjin";
        }
    }
}
