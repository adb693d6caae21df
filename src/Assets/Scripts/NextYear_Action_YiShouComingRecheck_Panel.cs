/*
 * Compares the beast's ZhanLi with the player's attack total and lets the player back out or
 * fight. SetBattleInfo must run before ShaSi is pressed, because it stores the beast stats that
 * ClickBtn_ShaSi passes to a new battle panel. ClickBtn_BuLi instead posts a news line, resumes
 * the month plan and destroys the parent.
 */
using UnityEngine;

public class NextYear_Action_YiShouComingRecheck_Panel : MonoBehaviour {
	UIButton btn_BuLi;
	UIButton btn_ShaSi;
	UIButton btn_Close;
	public UILabel yishou_zhanLi_duiFang,yishou_zhanLi_woFang;


	string mName;
	int mLevel, mZhanLi;

	int mShengMing, mTiZhi;

	public GameObject prefab_battle;
	public GameObject attackResultObj;
	// Use this for initialization
	void Start () {
		btn_BuLi = this.transform.Find ("BuLi_Button").GetComponent<UIButton> ();
		EventDelegate clickBuLi = new  EventDelegate(this, "ClickBtn_BuLi");
		btn_BuLi.onClick.Add (clickBuLi);

		btn_ShaSi = this.transform.Find ("ShaSi_Button").GetComponent<UIButton> ();
		EventDelegate clickShaSi = new  EventDelegate(this, "ClickBtn_ShaSi");
		btn_ShaSi.onClick.Add (clickShaSi);
	}

	public void SetBattleInfo(string name, int level, int zhanLi, int shengMing, int tiZhi){
		mName = name;
		mLevel = level;
		mZhanLi = zhanLi;
		mShengMing = shengMing;
		mTiZhi = tiZhi;

		// The player's figure is the attack total at the country index of country_name plus 3,
		// truncated to int for display.
		int woFang = (int)GameDataManager.GetArmy_attack_total (GameDataManager.GetGuoJiaIndex(GameDataManager.gameData.country_name) + 3);
		
		yishou_zhanLi_duiFang.text = mZhanLi.ToString ();
		yishou_zhanLi_woFang.text = woFang.ToString ();
	}

	void ClickBtn_BuLi (){
		this.transform.parent.Find ("NextYear_Action_YiShouComing_Panel").gameObject.SetActive (true);

		this.transform.parent.gameObject.SetActive (false);

		Buluo_News_Label.AddText ("放弃进攻神兽");
		
		
		NextYear_ActionManager.GetInstance ().MonthPlanContinue ();
		
		Destroy(this.transform.parent.gameObject);
	}


	void ClickBtn_ShaSi (){

		this.gameObject.SetActive (false);

		// The battle prefab is created under the same parent at this panel's local position, so it
		// appears where this hidden panel was.
		GameObject obj = UIRootManager.InstantiateUI (prefab_battle, this.transform.parent.gameObject, this.transform.localPosition);
		NextYear_Action_Battle_Panel battlePanel = obj.transform.Find ("NextYear_Action_Battle_Panel").GetComponent<NextYear_Action_Battle_Panel> ();

		// Forwards the beast values stored by SetBattleInfo; if that method never ran, they are
		// the default null name and zero stats.
		battlePanel.SetBattleInfo_yiShou (mName,mLevel,mZhanLi,mShengMing,mTiZhi);
		
		// This panel is only hidden, not destroyed, and attackResultObj is handed on with the
		// battle data.
		battlePanel.SetBattleInfo (0, attackResultObj, 2);
	
		Buluo_News_Label.AddText ("决定依然进攻神兽");
	}

}
