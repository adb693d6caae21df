/*
 * Shows the outcome of an alliance with one entry of GameDataManager.gameData.buluo_qiTa and
 * records that alliance in saved data. SetJieMengInfo fills both labels from the entry's name,
 * then calls JieMeng, which sets the entry's zhuangTai to 2 and saves each of its seven fields.
 * Close and OK both only hide the panel.
 */
using UnityEngine;

public class Waijiao_qiTaBuLuoDetail_jieMeng_result_Panel : MonoBehaviour 
{
	private UIButton btn_Close;
	private UIButton btn_OK;

	public UILabel label_info;
	public UILabel label_zhuangTai;

	// Use this for initialization
	void Start () 
	{

		// The buttons are found by child name, so the panel's hierarchy must contain Close_Button
		// and OK_Button, or Find returns null and the GetComponent call throws.
		btn_Close = transform.Find ("Close_Button").GetComponent<UIButton>();
		EventDelegate EventDele_Close = new EventDelegate (this, "ClickBtn_Close");  
		btn_Close.onClick.Add (EventDele_Close);  

		btn_OK = transform.Find ("OK_Button").GetComponent<UIButton>();
		EventDelegate EventDele_OK = new EventDelegate (this, "ClickBtn_OK");  
		btn_OK.onClick.Add (EventDele_OK);  
	}

	/// <summary>
	/// The caller supplies index, which must be a valid position in buluo_qiTa. The save happens
	/// here, when the panel is filled, not when OK is pressed.
	/// </summary>
	public void SetJieMengInfo(int index)
	{
		label_info.text = "结盟成功。已经和" + GameDataManager.gameData.buluo_qiTa [index].name + "据点达成结盟关系。";
		label_zhuangTai.text = "状态: 已结盟";
		JieMeng (index);
	}

	/// <summary>
	/// Reads the entry into a local, sets zhuangTai to 2 and stores the local back into
	/// buluo_qiTa[index] before any save. Because of that order, the saves below read the updated
	/// status.
	/// </summary>
	private void JieMeng(int index)
	{
		QiTaBuLuo buluo = GameDataManager.gameData.buluo_qiTa [index];
		buluo.name = GameDataManager.gameData.buluo_qiTa [index].name;
		buluo.renKou = GameDataManager.gameData.buluo_qiTa [index].renKou;
		buluo.guanXi = GameDataManager.gameData.buluo_qiTa [index].guanXi;
		buluo.zhuangTai = 2;
		buluo.tradeItem_id_1 = GameDataManager.gameData.buluo_qiTa [index].tradeItem_id_1;
		buluo.tradeItem_id_2 = GameDataManager.gameData.buluo_qiTa [index].tradeItem_id_2;
		buluo.tradeItem_rate = GameDataManager.gameData.buluo_qiTa [index].tradeItem_rate;

		GameDataManager.gameData.buluo_qiTa [index] = buluo;

		// Each field is saved under its own key, made from a field prefix plus the index. For
		// example, entry 4's status is saved under "buluo_qiTa_zhuangTai_4". The key text must
		// match whatever loads these fields.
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
