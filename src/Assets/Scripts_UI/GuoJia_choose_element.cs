/*
 * Shows one country row and reports clicks to the list. SetInfo fills the labels for entry i and
 * hooks the checkbox button. A click tells the GuoJia_choose_Panel two levels up to mark this row.
 */
using UnityEngine;

public class GuoJia_choose_element : MonoBehaviour
{
    public UILabel name;
    public UILabel resource;
    public UILabel army;
    public GameObject checkbox;
    public GameObject checkbox_check;
    UIButton btn_check;
    int mIndex;
    public void SetInfo(int i)
    {
        mIndex = i;

        name.text = GameTextManager.guoJiaTotal[i].name;
        resource.text = GameTextManager.guoJiaTotal[i].resourceBuff_name;
        // Army names are offset by 3, so row 0 shows armyTotal[3].
        army.text = GameTextManager.armyTotal[i + 3].name;


        btn_check = transform.Find("Checkbox_Button").GetComponent<UIButton>();
        EventDelegate ed = new EventDelegate(this ,"ClickBtn_Checkbox");
        btn_check.onClick.Add(ed);
    }

    void ClickBtn_Checkbox()
    {
        // The panel is looked up again on every click, from the grandparent of this row.
        guoJiaChooseScript = transform.parent.parent.gameObject.GetComponent<GuoJia_choose_Panel>();
        guoJiaChooseScript.SetElementUI(mIndex);
    }
    GuoJia_choose_Panel guoJiaChooseScript;
}
