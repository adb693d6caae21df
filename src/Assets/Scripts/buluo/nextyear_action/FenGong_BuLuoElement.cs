/*
 * Backs one row of the labour-division list, where a scrollbar sets the percentage of people
 * assigned to job i. SetInfo loads the saved value and finds the parent FengGong_Info_Panel, so it
 * must run before any slider event. OnSliderValueChanged caps increases at the remaining
 * unassigned count, buluo_nongMin_shengYu, and then asks the panel to recompute that remainder.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class FenGong_BuLuoElement : MonoBehaviour
{
    public UILabel name;

    public UILabel number;

    public UIScrollBar scrollBar;

    int theIndex;

    int fenPeiNum_current;
    int fenPeiNum_previous;
    float scrollBarValue_previous;

    FengGong_Info_Panel fengGong_Info_Panel;



    public void SetInfo(int i)
    {
        theIndex = i;

        name.text = GameDataManager.gameData.buluo_fenGong[i].name;

        // The slider is loaded from the saved key, but the label is loaded from people_current, so
        // the two agree only if both sources hold the same number.
        scrollBar.value = GameDataManager.GetGameData<int>("buluo_fenGong_people_current_" + i.ToString()) / 100f;
        number.text = GameDataManager.gameData.buluo_fenGong[theIndex].people_current.ToString() + "%";

        scrollBarValue_previous = scrollBar.value;

        fenPeiNum_previous = fenPeiNum_current;

        // This assumes the row's grandparent carries FengGong_Info_Panel.
        fengGong_Info_Panel = transform.parent.parent.GetComponent<FengGong_Info_Panel>();
    }


    public void OnSliderValueChanged()
    {
        // The scrollbar value is truncated, so 0.337 becomes 33.
        fenPeiNum_current = (int)(scrollBar.value * 100);
        fenPeiNum_previous = (int)(scrollBarValue_previous * 100);


        // Movement is allowed when people remain to assign, or when the slider is moving down;
        // otherwise it snaps back to the previous value.
        if ((GameDataManager.gameData.buluo_nongMin_shengYu > 0) 
            || (GameDataManager.gameData.buluo_nongMin_shengYu <= 0 && scrollBarValue_previous > scrollBar.value))                  //可分配人数大于0
        {
            int chaZhi = fenPeiNum_current - fenPeiNum_previous;
            if (chaZhi <= GameDataManager.gameData.buluo_nongMin_shengYu)       //分配数值 小于等于 剩余分配人数
            {
                number.text = fenPeiNum_current.ToString() + "%";
                scrollBarValue_previous = scrollBar.value;
            }
            else if (chaZhi > GameDataManager.gameData.buluo_nongMin_shengYu)   //分配数值 大于 剩余分配人数
            {
                // For example, with previous 20, current 35 and remainder 10, chaZhi is 15, which
                // is greater than 10, so the slider is clamped to (10 + 20) / 100 = 0.30.
                scrollBar.value = (GameDataManager.gameData.buluo_nongMin_shengYu + fenPeiNum_previous) / 100f;
                scrollBarValue_previous = scrollBar.value;
            }
        }
        else
        {
            scrollBar.value = scrollBarValue_previous;
        }

        fengGong_Info_Panel.SetBuMinShengYuNum();
    }

    public void SetSliderValue(float newValue)
    {
        scrollBar.value = newValue;
    }

    public int GetSliderValue()
    {
        // This is the value from the last OnSliderValueChanged, not a fresh reading, and it stays
        // 0 until the slider first changes.
        return fenPeiNum_current;
    }
}
