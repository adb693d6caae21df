/*
 * Shows attack and defence for three base troop types at three tiers, the player's current era and
 * troop, and the country's special troop bonus. Start hooks the close button, which only hides the
 * panel, then calls SetInfo once, so the figures reflect game data at that moment.
 */
using UnityEngine;

public class Army_Info_Panel : MonoBehaviour 
{
	public UIButton btn_Close;

	public UILabel myShiDai;
	public UILabel myArmy;
	public UILabel myTeShuArmyName;

	/// <summary>
	/// Needs at least ten labels: 0 to 8 hold the type lines in tier order, 9 holds the special
	/// troop bonus.
	/// </summary>
	public UILabel[] info;

	// Use this for initialization
	void Start () 
	{
		EventDelegate EventDele_Close = new EventDelegate (this, "ClickBtn_Close");  
		btn_Close.onClick.Add (EventDele_Close);  

		SetInfo ();
	}

	private void ClickBtn_Close()
	{
		gameObject.SetActive (false);
	}

	public void SetInfo()
	{
		// These indices pick the first three armyTotal entries (the troop types) and are also the
		// era values GetCentury is compared with below.
		int age_1 = 0;
		int age_2 = 1;
		int age_3 = 2;

		int buBing_attack = GameTextManager.armyTotal[age_1].attack;
		int gongBing_attack = GameTextManager.armyTotal[age_2].attack;
		int qiBing_attack = GameTextManager.armyTotal[age_3].attack;

		int buBing_deffence = GameTextManager.armyTotal[age_1].deffence;
		int gongBing_deffence = GameTextManager.armyTotal[age_2].deffence;
		int qiBing_deffence = GameTextManager.armyTotal[age_3].deffence;

		info [0].text = "初级步兵: 攻" + buBing_attack + "  防" + buBing_deffence;
		info [1].text = "初级弓兵: 攻" + gongBing_attack + "  防" + gongBing_deffence;
		info [2].text = "初级骑兵: 攻" + qiBing_attack + "  防" + qiBing_deffence;

		// Middle tier is base times armyLevelTime[1]; e.g. base attack 10 with multiplier 2 shows
		// 20.
		buBing_attack *= GameTextManager.armyLevelTime[1];
		gongBing_attack *= GameTextManager.armyLevelTime[1];
		qiBing_attack *= GameTextManager.armyLevelTime[1];

		buBing_deffence *= GameTextManager.armyLevelTime[1];
		gongBing_deffence *= GameTextManager.armyLevelTime[1];
		qiBing_deffence *= GameTextManager.armyLevelTime[1];

		info [3].text = "中级步兵: 攻" + buBing_attack + "  防" + buBing_deffence;
		info [4].text = "中级弓兵: 攻" + gongBing_attack + "  防" + gongBing_deffence;
		info [5].text = "中级骑兵: 攻" + qiBing_attack + "  防" + qiBing_deffence;

		// Values already hold the middle tier, so they are scaled by the integer ratio of the two
		// multipliers, computed before the multiply; multipliers 2 and 6 give 3, turning 20 into
		// 60.
		buBing_attack *= GameTextManager.armyLevelTime[2] / GameTextManager.armyLevelTime[1];
		gongBing_attack *= GameTextManager.armyLevelTime[2] / GameTextManager.armyLevelTime[1];
		qiBing_attack *= GameTextManager.armyLevelTime[2] / GameTextManager.armyLevelTime[1];

		buBing_deffence *= GameTextManager.armyLevelTime[2] / GameTextManager.armyLevelTime[1];
		gongBing_deffence *= GameTextManager.armyLevelTime[2] / GameTextManager.armyLevelTime[1];
		qiBing_deffence *= GameTextManager.armyLevelTime[2] / GameTextManager.armyLevelTime[1];
		info [6].text = "高级步兵: 攻" + buBing_attack + "  防" + buBing_deffence;
		info [7].text = "高级弓兵: 攻" + gongBing_attack + "  防" + gongBing_deffence;
		info [8].text = "高级骑兵: 攻" + qiBing_attack + "  防" + qiBing_deffence;

		myShiDai.text = GameDataManager.GetCenturyName ();

		// An era other than 0, 1 or 2 matches no branch and leaves myArmy unchanged.
		if (GameDataManager.GetCentury () == age_1) 
		{
			myArmy.text = "初级步兵";
		} 
		else if (GameDataManager.GetCentury () == age_2)
		{
			myArmy.text = "中级步兵";
		} 
		else if (GameDataManager.GetCentury () == age_3)
		{
			myArmy.text = "高级步兵";
		}

		int id = GameDataManager.GetGuoJiaIndex(GameDataManager.gameData.country_name);

		// Special troop entries follow the three base entries, hence the offset of 3.
		int teShuGongJi = GameTextManager.armyTotal[id + 3].attack;
		int teShuFangYu = GameTextManager.armyTotal[id + 3].deffence;

		info [9].text = "+" + teShuGongJi + "%攻  +" + teShuFangYu + "%防";

		myTeShuArmyName.text = "特殊兵种: " + GameDataManager.GetTeShuBingName();
	}
}
