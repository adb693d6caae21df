/*
 * Each time the object is enabled, picks one random buluo_qiTa entry whose zhuangTai is 2 and adds
 * a tribute of 10 to 69 to the Buluo resource slot given by its tradeItem_id_1. It then writes the
 * message; pressing Yes posts it as news, resumes the month plan and destroys the parent.
 */
using UnityEngine;
using System.Collections.Generic;

public class NextYear_Action_WaiJiao_Panel : MonoBehaviour {

	UIButton btn_Yes;

	public UILabel label_info;
	
	// Use this for initialization
	void Start () {
		btn_Yes = this.transform.Find ("Yes_Button").GetComponent<UIButton> ();
		EventDelegate click = new EventDelegate (this, "ClickBtn_Yes");
		btn_Yes.onClick.Add (click);
	}

	void OnEnable(){
		SetUI ();
	}

	void SetUI(){
		List<QiTaBuLuo> buluoList = new List<QiTaBuLuo> ();
		for (int ii=0; ii<GameDataManager.gameData.buluo_qiTa.Count; ii++) {
			if(GameDataManager.gameData.buluo_qiTa[ii].zhuangTai == 2){
				buluoList.Add(GameDataManager.gameData.buluo_qiTa[ii]);
			}
		}
		if (buluoList.Count > 0) {
			//有盟友
			int index = UnityEngine.Random.Range(0, buluoList.Count);
			string mName = buluoList[index].name;

			//盟友部落进贡属性为 tradeItem_id_1
			int num = UnityEngine.Random.Range(10, 70);
		
			string itemName = GameTextManager.resource_name[buluoList[index].tradeItem_id_1];

			label_info.text = "我们盟友" + mName + "据点，向我们送来了" + num + "个" + itemName + "，以表示友好。";

			// The resource is added here, in SetUI, before the player presses Yes, so closing the
			// panel by other means still keeps the tribute.
			int nowNum = GameDataManager.GetBuluo_resourceNum(buluoList[index].tradeItem_id_1);
			nowNum += num;
			GameDataManager.SetBuluo_resourceNum(buluoList[index].tradeItem_id_1, nowNum);

		} else {
			//没有盟友
			label_info.text = "我方尚未拥有盟友，因此没有获得任何进贡。";
		}
	}

	void ClickBtn_Yes(){
		Buluo_News_Label.AddText (label_info.text);
		
		NextYear_ActionManager.GetInstance ().MonthPlanContinue ();
		
		Destroy(this.transform.parent.gameObject);
	}
}
