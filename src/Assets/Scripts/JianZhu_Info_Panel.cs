/*
 * Builds a scrollable list of info elements the first time the panel starts, one per entry in
 * GameDataManager.gameData.buluo_jianZhu, and wires the close button to destroy the panel. Each
 * later re-enable refreshes every existing element by its index through SetInfo. elementScripts
 * stays null until SetScrollViewElements fills it.
 */
using UnityEngine;

public class JianZhu_Info_Panel : MonoBehaviour
{
    UIButton btn_Close;
    JianZhu_InfoElement[] elementScripts;
    int totalElmentAmount = 0;

    public GameObject scroll_prefab = null;
    public GameObject scroll_prefab_parent = null; //装备单元的父结点

    // Start is called before the first frame update
    void Start()
    {
        SetScrollViewElements();

        btn_Close = transform.Find("Info_1_Sprite/Close_Button").GetComponent<UIButton>();
        EventDelegate EventOnClick = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(EventOnClick);
    }

    private void OnEnable()
    {
        // On first activation Unity runs OnEnable before Start, so the array is still null here
        // and Start sets the info instead.
        if (elementScripts != null) {
            for (int i = 0; i < elementScripts.Length; i++) {
                elementScripts[i].SetInfo(i);
            }
        }
    }

    #region 初始化装备面板
    private void SetScrollViewElements() {
        //初始化装备背包面板
        totalElmentAmount = GameDataManager.gameData.buluo_jianZhu.Count;
        int scroll_view_height = 100;

        GameObject[] elements_temp = UIRootManager.GetInstance().SetScrollViewElements(scroll_prefab, scroll_prefab_parent, this.gameObject, totalElmentAmount, scroll_view_height);


        elementScripts = new JianZhu_InfoElement[totalElmentAmount];
        for (int i = 0; i < totalElmentAmount; i++) {
            elementScripts[i] = elements_temp[i].GetComponent<JianZhu_InfoElement>();
            elementScripts[i].SetInfo(i);
        }
    }
    #endregion


    #region 关闭按钮
    void ClickBtn_Close()
    {
        Destroy(this.gameObject);
    }
    #endregion
}
