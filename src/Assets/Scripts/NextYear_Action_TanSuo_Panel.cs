/*
 * Creates a new entry in buluo_qiTa, shows its name and level in label_info, and on OK posts that
 * text as news, resumes the month plan and destroys the parent. Nothing here calls SetInfo, so
 * another component must call it for the text to be set.
 */
using UnityEngine;

public class NextYear_Action_TanSuo_Panel : MonoBehaviour {
	
	UIButton btn_OK;
	
	public UILabel label_info;
	
	// Use this for initialization
	void Start () {
		btn_OK = this.transform.Find ("OK_Button").GetComponent<UIButton> ();
		EventDelegate click = new EventDelegate (this, "ClickBtn_OK");
		btn_OK.onClick.Add (click);
	}
	
	public void SetInfo(){
		GameDataManager.CreateNewBuLuo ();
		// After the create call, the last list entry is the one that is read and described.
		int index = GameDataManager.gameData.buluo_qiTa.Count - 1;
		string mName = GameDataManager.gameData.buluo_qiTa [index].name;
		int level = GameDataManager.gameData.buluo_qiTa [index].level;
		string levelStr = "";
		// Any level other than 0, 1 or 2 leaves levelStr empty, so the sentence ends with no level
		// name.
		if (level == 0) {
			levelStr = "石器时代";
		} else if(level == 1) {
			levelStr = "青铜时代";
		} else if(level == 2) {
			levelStr = "铁器时代";
		}
		
		label_info.text = "开拓队员发现了一个新的" + mName+ ", 处于" + levelStr;
	}
	
	void ClickBtn_OK (){
		this.transform.parent.gameObject.SetActive (false);

		Buluo_News_Label.AddText (label_info.text);

		NextYear_ActionManager.GetInstance ().MonthPlanContinue ();

		Destroy(this.transform.parent.gameObject);
	}

}
