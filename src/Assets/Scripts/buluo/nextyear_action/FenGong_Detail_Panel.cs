/*
 * Hides a detail panel of per-job people and food labels when its Close button is clicked. The
 * labels are public fields that this class never writes.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class FenGong_Detail_Panel : MonoBehaviour
{
    UIButton btn_Close;

    public UILabel label_tanSuo_people;
    public UILabel label_tanSuo_food;

    public UILabel label_buLie_people;
    public UILabel label_buLie_food;

    public UILabel label_caiJi_people;
    public UILabel label_caiJi_food;

    public UILabel label_xuMu_people;
    public UILabel label_xuMu_food;

    public UILabel label_nongGeng_people;
    public UILabel label_nongGeng_food;


    void Start()
    {
        btn_Close = transform.Find("Close_Button").GetComponent<UIButton>();
        EventDelegate eventDelegate_close = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(eventDelegate_close);
    }

    void ClickBtn_Close()
    {
        gameObject.SetActive(false);
    }
}
