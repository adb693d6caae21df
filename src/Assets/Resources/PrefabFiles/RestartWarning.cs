/*
 * Restart confirmation dialog. Cancel destroys it. OK destroys it, opens the game menu, then
 * creates new game data, loads it and restarts.
 */
using UnityEngine;

/// <summary>
/// 重新开始确认
/// </summary>
public class RestartWarning : MonoBehaviour {

    UIButton btn_Close;
    UIButton btn_OK;

	// Use this for initialization
	void Start () {

        btn_Close = transform.Find("Cancel_Button").GetComponent<UIButton>();
        EventDelegate clickBtn_Close = new EventDelegate(this, "Clickbtn_Cancel");
        btn_Close.onClick.Add(clickBtn_Close);

        btn_OK = transform.Find("OK_Button").GetComponent<UIButton>();
        EventDelegate clickBtn_OK = new EventDelegate(this, "Clickbtn_OK");
        btn_OK.onClick.Add(clickBtn_OK);

    }

    /**
     * 取消
     */
    void Clickbtn_Cancel()
    {
        GameObject.Destroy(this.gameObject);
    }

    /**
     * 重新开始
     */
    void Clickbtn_OK()
    {
        //清空记录数据
        GameObject.Destroy(this.gameObject);
        // Destroy is deferred to the end of the frame, so this call and the ones after it still
        // run.
        UIRootManager.GetInstance().openLabel("GameMenu_Panel");
        GameDataManager.CreateNewGameData();
        //加载指定数据
        GameDataManager.LoadGameData();
        GameDataManager.ReStart();
    }
}
