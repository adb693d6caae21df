/*
 * Carries out a tribute and reports the result. SetTradeInfo picks a stock by id: ids below 3 take
 * resources through GetBuluo_resourceNum/SetBuluo_resourceNum, and id 3 takes buluo_nongMin_total.
 * If the stock covers the amount, it is deducted and saved, and AddGuanXi raises the group's
 * relation. The labels then show the new value. For any other id no branch runs and the labels
 * stay as they were. UpdateUI runs on every path.
 */
using UnityEngine;

public class Waijiao_qiTaBuLuoDetail_jinGong_result_Panel : MonoBehaviour 
{
	private UIButton btn_Close;
	private UIButton btn_OK;

	public UILabel label_info;
	public UILabel label_info_1;
	public UILabel label_guanXi;

	// Use this for initialization
	void Start () 
	{

		btn_Close = transform.Find ("Close_Button").GetComponent<UIButton>();
		EventDelegate EventDele_Close = new EventDelegate (this, "ClickBtn_Close");  
		btn_Close.onClick.Add (EventDele_Close);  

		btn_OK = transform.Find ("OK_Button").GetComponent<UIButton>();
		EventDelegate EventDele_OK = new EventDelegate (this, "ClickBtn_OK");  
		btn_OK.onClick.Add (EventDele_OK);  
	}

	public void SetTradeInfo(int jinGongId, int jinGongNum, int index)
	{

		// Resource case. A shortfall changes nothing and only sets the failure text. Unlike the id
		// 3 case, it adds no news line.
		if (jinGongId < 3) 
		{
			int havingNum = GameDataManager.GetBuluo_resourceNum (jinGongId);
			if (havingNum >= jinGongNum) 
			{
				// The check above keeps the stock from going negative. For example, 1500 held
				// minus 1000 leaves 500.
				havingNum -= jinGongNum;

				GameDataManager.SetBuluo_resourceNum (jinGongId, havingNum);

				label_info.text = "交易完成";

				AddGuanXi (10, index);

				// Read after AddGuanXi, so the labels show the raised value.
				label_info_1.text = "当前关系:" + GameDataManager.gameData.buluo_qiTa [index].guanXi;
				label_guanXi.text = "关系：" + GameDataManager.gameData.buluo_qiTa [index].guanXi;
			}
			else 
			{
				label_info.text = "未有足够多的资源来完成进贡，进贡失败";
			}
		}
		else if (jinGongId == 3) 
		{
			// Population case, paid from buluo_nongMin_total. For example, with 1200 and an amount
			// of 1000, the check passes and 200 is saved.
			if (GameDataManager.gameData.buluo_nongMin_total >= jinGongNum) 
			{
				GameDataManager.gameData.buluo_nongMin_total -= jinGongNum;

				GameDataManager.SaveGameData(GameDataManager.gameData.buluo_nongMin_total, "buluo_nongMin_total");

				label_info.text = "交易完成";

				AddGuanXi (10, index);

				label_info_1.text = "当前关系:" + GameDataManager.gameData.buluo_qiTa [index].guanXi;
				label_guanXi.text = "关系：" + GameDataManager.gameData.buluo_qiTa [index].guanXi;

				// Only this branch reports to Buluo_News_Label, on success and on failure.
				Buluo_News_Label.AddText ("我方使用" + jinGongNum + "人口完成了进贡，当前关系为" + GameDataManager.gameData.buluo_qiTa[index].guanXi);
			}
			else 
			{
				label_info.text = "未有足够多的人口来完成进贡，进贡失败";

				Buluo_News_Label.AddText (label_info.text);
			}
		}

		// Refreshes the main UI even when nothing changed, so displayed totals always follow the
		// saved data.
		GameDataManager.mainUI.UpdateUI ();
	}

	/// <summary>
	/// Raises the group's guanXi by 10 and caps it at 100: 85 becomes 95, and 95 becomes 100 rather
	/// than 105. The edited copy is written back into the array before the seven per-index saves,
	/// so the saved values include the new relation.
	/// </summary>
	private void AddGuanXi(int num, int index)
	{
		QiTaBuLuo buluo = GameDataManager.gameData.buluo_qiTa [index];
		buluo.name = GameDataManager.gameData.buluo_qiTa [index].name;
		buluo.renKou = GameDataManager.gameData.buluo_qiTa [index].renKou;
		buluo.guanXi = GameDataManager.gameData.buluo_qiTa [index].guanXi + 10;

		if (buluo.guanXi > 100) 
		{
			buluo.guanXi = 100;
		}

		buluo.zhuangTai = GameDataManager.gameData.buluo_qiTa [index].zhuangTai;
		buluo.tradeItem_id_1 = GameDataManager.gameData.buluo_qiTa [index].tradeItem_id_1;
		buluo.tradeItem_id_2 = GameDataManager.gameData.buluo_qiTa [index].tradeItem_id_2;
		buluo.tradeItem_rate = GameDataManager.gameData.buluo_qiTa [index].tradeItem_rate;

		GameDataManager.gameData.buluo_qiTa [index] = buluo;

		GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa [index].name, "buluo_qiTa_name_" + index.ToString());
		GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa [index].renKou, "buluo_qiTa_renKou_" + index.ToString());
		GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa [index].guanXi, "buluo_qiTa_guanXi_" + index.ToString());
		GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa [index].zhuangTai, "buluo_qiTa_zhuangTai_" + index.ToString());
		GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa [index].tradeItem_id_1, "buluo_qiTa_tradeItem_id_1_" + index.ToString());
		GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa [index].tradeItem_id_2, "buluo_qiTa_tradeItem_id_2_" + index.ToString());
		GameDataManager.SaveGameData(GameDataManager.gameData.buluo_qiTa [index].tradeItem_rate, "buluo_qiTa_tradeItem_rate_" + index.ToString());
	}

	private void ClickBtn_Close()
	{
		gameObject.SetActive (false);
	}

	private void ClickBtn_OK()
	{
		gameObject.SetActive (false);
	}
}
