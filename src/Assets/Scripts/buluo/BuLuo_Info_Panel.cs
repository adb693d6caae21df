/*
 * Drives a tribe info panel whose buttons are NGUI UIButtons found by child name in Start. Each
 * button's onClick is bound to a handler through an EventDelegate. Five buttons reveal an info
 * sub-panel nested under that button. The RenWu and WuPin buttons instead create a fresh copy of
 * an inspector-assigned prefab beside this panel. Close hides the panel. Every handler uses fields
 * filled in Start, so a click before Start has run would hit null references.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class BuLuo_Info_Panel : MonoBehaviour
{
    UIButton btn_Close;

    /// <summary>
    /// Each button is found as a direct child named "&lt;Name&gt;_Button", so renaming a child in
    /// the scene breaks the lookup in Start.
    /// </summary>
    UIButton btn_XiangQing;
    UIButton btn_Resource;
    UIButton btn_RenWu;
    UIButton btn_WuPin;
    UIButton btn_JiShu;
    UIButton btn_YanJiu;
    UIButton btn_ZaiNan;

    /// <summary>
    /// These are sub-panels nested under their own buttons; only five of the seven content buttons
    /// have one.
    /// </summary>
    GameObject label_XiangQing;
    GameObject label_Resource;
    GameObject label_JiShu;
    GameObject label_YanJiu;
    GameObject label_ZaiNan;

    /// <summary>
    /// Prefabs that are instantiated on every click rather than shown and hidden, so repeated
    /// clicks create repeated copies.
    /// </summary>
    public GameObject WuPin_Info_Panel;
    public GameObject RenWu_Info_Panel;


    void Start()
    {
        btn_Close = transform.Find("Close_Button").GetComponent<UIButton>();
        // EventDelegate binds by the method name string, so this string must match the handler's
        // name exactly; private handlers work with it.
        EventDelegate eventDelegate_close = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(eventDelegate_close);

        btn_XiangQing = transform.Find("XiangQing_Button").GetComponent<UIButton>();
        EventDelegate eventDelegate_xiangqing = new EventDelegate(this, "ClickBtn_XiangQing");
        btn_XiangQing.onClick.Add(eventDelegate_xiangqing);

        btn_Resource = transform.Find("Resource_Button").GetComponent<UIButton>();
        EventDelegate eventDelegate_resource = new EventDelegate(this, "ClickBtn_Resource");
        btn_Resource.onClick.Add(eventDelegate_resource);

        btn_RenWu = transform.Find("RenWu_Button").GetComponent<UIButton>();
        EventDelegate eventDelegate_renWu = new EventDelegate(this, "ClickBtn_RenWu");
        btn_RenWu.onClick.Add(eventDelegate_renWu);

        btn_WuPin = transform.Find("WuPin_Button").GetComponent<UIButton>();
        EventDelegate eventDelegate_wuPin = new EventDelegate(this, "ClickBtn_WuPin");
        btn_WuPin.onClick.Add(eventDelegate_wuPin);

        btn_JiShu = transform.Find("JiShu_Button").GetComponent<UIButton>();
        EventDelegate eventDelegate_jiShu = new EventDelegate(this, "ClickBtn_JiShu");
        btn_JiShu.onClick.Add(eventDelegate_jiShu);

        btn_YanJiu = transform.Find("YanJiu_Button").GetComponent<UIButton>();
        EventDelegate eventDelegate_yanJiu = new EventDelegate(this, "ClickBtn_YanJiu");
        btn_YanJiu.onClick.Add(eventDelegate_yanJiu);

        btn_ZaiNan = transform.Find("ZaiNan_Button").GetComponent<UIButton>();
        EventDelegate eventDelegate_zaiNan = new EventDelegate(this, "ClickBtn_ZaiNan");
        btn_ZaiNan.onClick.Add(eventDelegate_zaiNan);

        // Paths are relative to this panel; if one is missing, Find returns null and reading
        // .gameObject throws, which aborts the rest of Start.
        label_XiangQing = transform.Find("XiangQing_Button/XiangQing_Info_Panel").gameObject;
        label_Resource = transform.Find("Resource_Button/Resource_Info_Panel").gameObject;
        label_JiShu = transform.Find("JiShu_Button/JiShu_Info_Panel").gameObject;
        label_YanJiu = transform.Find("YanJiu_Button/YanJiu_Info_Panel").gameObject;
        label_ZaiNan = transform.Find("ZaiNan_Button/ZaiNan_Info_Panel").gameObject;
    }

    void ClickBtn_Close()
    {
        // Start does not run again when the panel is reactivated, so the listeners are not added
        // twice.
        gameObject.SetActive(false);
    }

    void ClickBtn_XiangQing()
    {
        // This only switches the sub-panel on; nothing in this class switches it off again.
        label_XiangQing.SetActive(true);
    }

    void ClickBtn_Resource()
    {
        label_Resource.SetActive(true);
    }

    void ClickBtn_RenWu()
    {
        // The copy is parented to this panel's parent and placed at this panel's local position,
        // so it appears over the panel rather than inside it.
        GameObject ui = UIRootManager.InstantiateUI(RenWu_Info_Panel, transform.parent.gameObject, transform.localPosition);
        ui.SetActive(true);
    }

    void ClickBtn_WuPin()
    {
        GameObject ui = UIRootManager.InstantiateUI(WuPin_Info_Panel, transform.parent.gameObject, transform.localPosition);
        ui.SetActive(true);
    }

    void ClickBtn_JiShu()
    {
        label_JiShu.SetActive(true);
    }

    void ClickBtn_YanJiu()
    {
        label_YanJiu.SetActive(true);
    }

    void ClickBtn_ZaiNan()
    {
        label_ZaiNan.SetActive(true);
    }
}
