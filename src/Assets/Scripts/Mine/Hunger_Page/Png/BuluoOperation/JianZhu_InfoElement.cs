/*
 * One entry in the building list. It shows the building name from saved game data and an icon
 * chosen by index, and its Enter button opens the panel for that building. Target panels are
 * looked up by name under the element's grandparent transform. Indexes 0–3 open the detail panel.
 * The resource and utility buildings go straight to the advance panel. Index 8 opens the wonder
 * build panel until the wonder is built, and the special-unit buy panel after that.
 */
using UnityEngine;

public class JianZhu_InfoElement : MonoBehaviour
{

    public UILabel name;
    public UISprite sprite;
    /// <summary>
    /// Found in Start by the child name "Enter_Button" rather than assigned in the inspector.
    /// </summary>
    private UIButton btn_enter;
    /// <summary>
    /// Building index set by SetInfo and used by ClickBtn_enter to choose the panel.
    /// </summary>
    private int theIndex;

    void Start()
    {
        // Transform.Find returns null when no child has this name, so a renamed child makes this
        // line throw.
        btn_enter = this.transform.Find("Enter_Button").gameObject.GetComponent<UIButton>();
        EventDelegate onClick = new EventDelegate(this, "ClickBtn_enter");
        btn_enter.onClick.Add(onClick);
    }

    /// <summary>
    /// The name is read from saved building data at the same index, so the index must be valid for
    /// buluo_jianZhu.
    /// </summary>
    public void SetInfo(int i)
    {
        name.text = GameDataManager.gameData.buluo_jianZhu[i].name;

        theIndex = i;
        // Icon sprite per building index; indexes 9 and 10 both use the sprite name "none".
        if (theIndex == 0)
        {
            sprite.spriteName = "resource_2_zhuwu";
        }
        else if (theIndex == 1)
        {
            sprite.spriteName = "army_1_bubing";
        }
        else if (theIndex == 2)
        {
            sprite.spriteName = "army_2_gongbing";
        }
        else if (theIndex == 3)
        {
            sprite.spriteName = "army_3_qibing";
        }
        else if (theIndex == 4)
        {
            sprite.spriteName = "resource_4_mucai";
        }
        else if (theIndex == 5)
        {
            sprite.spriteName = "resource_5_shiliao";
        }
        else if (theIndex == 6)
        {
            sprite.spriteName = "resource_6_huangjin";
        }
        else if (theIndex == 7)
        {
            sprite.spriteName = "resource_3_shiwu";
        }
        else if (theIndex == 8)
        {
            sprite.spriteName = "army_4_teshubing";
        }
        else if (theIndex == 9)
        {
            sprite.spriteName = "none";
        }
        else if (theIndex == 10)
        {
            sprite.spriteName = "none";
        }
    }

    public void ClickBtn_enter()
    {
        // Indexes 0–3 go to the detail panel because those buildings also offer buying or
        // building, not just upgrading.
        if (theIndex == 0 || theIndex == 1 || theIndex == 2 || theIndex == 3)
        {
            // Looks up the panel by name two levels up, so moving this element in the hierarchy or
            // renaming the panel makes the lookup return null.
            GameObject panel = this.transform.parent.parent.Find("JianZhu_Detail_Panel").gameObject;
            panel.SetActive(true);
            panel.GetComponent<JianZhu_Detail_Panel>().SetInfo(theIndex);
        }
        else if (theIndex == 4)
        {
            // Indexes 4–7 and 9–11 skip the detail panel and open the advance panel directly with
            // their index.
            GameObject panel = this.transform.parent.parent.Find("JianZhu_Btn_Advance_Panel").gameObject;
            panel.SetActive(true);
            panel.GetComponent<JianZhu_Btn_Advance_Panel>().SetInfo(theIndex);
        }
        else if (theIndex == 5)
        {
            GameObject panel = this.transform.parent.parent.Find("JianZhu_Btn_Advance_Panel").gameObject;
            panel.SetActive(true);
            panel.GetComponent<JianZhu_Btn_Advance_Panel>().SetInfo(theIndex);
        }
        else if (theIndex == 6)
        {
            GameObject panel = this.transform.parent.parent.Find("JianZhu_Btn_Advance_Panel").gameObject;
            panel.SetActive(true);
            panel.GetComponent<JianZhu_Btn_Advance_Panel>().SetInfo(theIndex);
        }
        else if (theIndex == 7)
        {
            GameObject panel = this.transform.parent.parent.Find("JianZhu_Btn_Advance_Panel").gameObject;
            panel.SetActive(true);
            panel.GetComponent<JianZhu_Btn_Advance_Panel>().SetInfo(theIndex);
        }
        else if (theIndex == 9)
        {
            GameObject panel = this.transform.parent.parent.Find("JianZhu_Btn_Advance_Panel").gameObject;
            panel.SetActive(true);
            panel.GetComponent<JianZhu_Btn_Advance_Panel>().SetInfo(theIndex);
        }
        else if (theIndex == 10)
        {
            GameObject panel = this.transform.parent.parent.Find("JianZhu_Btn_Advance_Panel").gameObject;
            panel.SetActive(true);
            panel.GetComponent<JianZhu_Btn_Advance_Panel>().SetInfo(theIndex);
        }
        else if (theIndex == 11)
        {
            GameObject panel = this.transform.parent.parent.Find("JianZhu_Btn_Advance_Panel").gameObject;
            panel.SetActive(true);
            panel.GetComponent<JianZhu_Btn_Advance_Panel>().SetInfo(theIndex);
        }
        else if(theIndex == 8)
        {
            // GetQiJiBuilt returning 0 opens the wonder build panel and 1 opens the special-unit
            // buy panel; any other value does nothing.
            if (GameDataManager.GetQiJiBuilt() == 0)
            {
                GameObject panel = this.transform.parent.parent.Find("JianZhu_Btn_Build_Panel").gameObject;
                panel.SetActive(true);
                panel.GetComponent<JianZhu_Btn_Build_Panel>().SetInfo();
            }
            else if (GameDataManager.GetQiJiBuilt() == 1)
            {
                GameObject panel = this.transform.parent.parent.Find("JianZhu_Btn_QiYiBuy_Panel").gameObject;
                panel.SetActive(true);
                panel.GetComponent<JianZhu_Btn_QiYiBuy_Panel>().SetInfo();
            }
        }
    }
}
