/*
 * Game-over panel. SetInfo picks the defeat message, using 0 for conquest by another empire and
 * any other value for the generic ending. Return hides the gameplay screen, opens the main menu
 * and rebuilds the game data. The ranking and save buttons only hide the panel.
 */
using UnityEngine;

public class NextYear_Action_JuQingEnd_Panel : MonoBehaviour {

    private UIButton btn_Return;
    private UIButton btn_PaiHang;
    private UIButton btn_Save;

    //消息提示
    public UILabel infoLabel;

	void Start () {

        btn_Return = transform.Find("Return_Button").GetComponent<UIButton>();
        EventDelegate onClick_Return = new EventDelegate(this, "ClickBtn_Return");
        this.btn_Return.onClick.Add(onClick_Return);

        btn_PaiHang = transform.Find("PaiHang_Button").GetComponent<UIButton>();
        EventDelegate onClick_PaiHang = new EventDelegate(this, "ClickBtn_PaiHang");
        this.btn_PaiHang.onClick.Add(onClick_PaiHang);

        btn_Save = transform.Find("Save_Button").GetComponent<UIButton>();
        EventDelegate onClick_Save = new EventDelegate(this, "ClickBtn_Save");
        this.btn_Save.onClick.Add(onClick_Save);
	}
	
    public void SetInfo(int num)
    {
        if (num == 0)
        {
            infoLabel.text = "非常不幸，我国被其他帝国消灭，一段传奇已经落幕。";
        }
        else
        {
            infoLabel.text = "非常不幸，我国被消灭，一段传奇已经落幕。";
        }
    }

    void ClickBtn_Return()
    {
        this.gameObject.SetActive(false);
        // GameObject.Find only returns active objects, so GamePlay_Panel must still be active when
        // this runs.
        GameObject.Find("GamePlay_Panel").SetActive(false);
        UIRootManager.GetInstance().openLabel("GameMenu_Panel");
        // Fresh data is created, then loaded, and only then is ReStart called.
        GameDataManager.CreateNewGameData();
        GameDataManager.LoadGameData();
        GameDataManager.ReStart();
    }
    void ClickBtn_PaiHang()
    {
        this.gameObject.SetActive(false);
    }
    void ClickBtn_Save()
    {
        this.gameObject.SetActive(false);
    }

}
