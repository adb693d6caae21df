/*
 * Lets the player pick one country from a scrolled list, then saves the pick and switches to the
 * gameplay panel when closed. Each time the panel is enabled, it destroys the previous rows and
 * builds one row per entry in GameTextManager.guoJiaTotal through UIRootManager. It then gives
 * each row its index through SetInfo. When a row is clicked, it calls back into SetElementUI,
 * which moves the single check mark and stores the index that ClickBtn_Close later saves.
 */
using UnityEngine;

public class GuoJia_choose_Panel : MonoBehaviour
{

    UIButton btn_Close;
    GuoJia_choose_element[] elementScripts;
    int totalElmentAmount;

    public GameObject scroll_prefab;
    public GameObject scroll_prefab_parent;
    GameObject[] newObjs;

    /// <summary>
    /// Defaults to 0, so closing without ever clicking a row saves the first country.
    /// </summary>
    int mIndex;
    // Use this for initialization
    void Start () {

        btn_Close = transform.Find("Info_1_Sprite/Close_Button").GetComponent<UIButton>();
        EventDelegate ed = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(ed);
    }

    private void OnEnable()
    {
        // The null check covers the first enable, before any rows have been built.
        if(newObjs != null && newObjs.Length > 0)
        {
            for(int i = 0;i < newObjs.Length;i++)
            {
                Destroy(newObjs[i]);
            }
        }

        SetScrollViewElements();
        
    }

    void SetScrollViewElements()
    {

        //获取选项总数
        totalElmentAmount = GameTextManager.guoJiaTotal.Count;
        //选项之间的间隔
        int elementInterval = 100;     

        //生成新的....
        newObjs = UIRootManager.GetInstance().SetScrollViewElements(scroll_prefab, scroll_prefab_parent, gameObject, totalElmentAmount, elementInterval);

        // The loop reads newObjs[i] up to totalElmentAmount, so it relies on one returned object
        // per option.
        elementScripts = new GuoJia_choose_element[totalElmentAmount];

        for (int i = 0; i < totalElmentAmount; i++)
        {
            elementScripts[i] = newObjs[i].GetComponent<GuoJia_choose_element>();
            elementScripts[i].SetInfo(i);

        }

    }

    void ClickBtn_Close()
    {
        // The choice is saved before any object is hidden.
        GameDataManager.gameData.country_name = GameTextManager.guoJiaTotal[mIndex].name;
        GameDataManager.SaveGameData(GameDataManager.gameData.country_name, "country_name");

        gameObject.SetActive(false);
        // This walks up the hierarchy: it hides the parent and the grandparent's Story_Label, then
        // shows GamePlay_Panel under the great-grandparent.
        transform.parent.gameObject.SetActive(false);
        transform.parent.parent.Find("Story_Label").gameObject.SetActive(false);
        transform.parent.parent.parent.Find("GamePlay_Panel").gameObject.SetActive(true);


    }

    //修改选择国家的ui
    public void SetElementUI(int index)
    {
        // Clearing every row first keeps exactly one check mark visible.
        for(int i = 0;i<elementScripts.Length;i++)
        {
            elementScripts[i].checkbox_check.SetActive(false);
        }

        elementScripts[index].checkbox_check.SetActive(true);

        mIndex = index;

    }
}
