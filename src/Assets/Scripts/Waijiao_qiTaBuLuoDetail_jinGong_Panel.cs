/*
 * Confirmation step of a tribute to another group. SetJinGongInfo fixes the amount at 1000, keeps
 * the resource id and group index, and shows the player's current stock of that resource. Yes
 * passes the kept values to the result panel, which does the actual deduction. Close and No only
 * hide this panel.
 */
using UnityEngine;

public class Waijiao_qiTaBuLuoDetail_jinGong_Panel : MonoBehaviour 
{
	private UIButton btn_Close;
	private UIButton btn_Yes;
	private UIButton btn_No;

	public UILabel label_info;
	public UILabel label_info_1;

	public GameObject panel_result;
	public Waijiao_qiTaBuLuoDetail_jinGong_result_Panel resultScript;

	private int mJinGongId;
	private int mJinGongNum;
	private int mIndex;

	// Use this for initialization
	void Start () 
	{

		btn_Close = transform.Find ("Close_Button").GetComponent<UIButton>();
		EventDelegate EventDele_Close = new EventDelegate (this, "ClickBtn_Close");  
		btn_Close.onClick.Add (EventDele_Close);  

		btn_Yes = transform.Find ("Yes_Button").GetComponent<UIButton>();
		EventDelegate EventDele_Yes = new EventDelegate (this, "ClickBtn_Yes");  
		btn_Yes.onClick.Add (EventDele_Yes);  

		btn_No = transform.Find ("No_Button").GetComponent<UIButton>();
		EventDelegate EventDele_No = new EventDelegate (this, "ClickBtn_No");  
		btn_No.onClick.Add (EventDele_No);  
	}

	/// <summary>
	/// The resource offered is tradeId_2, and index is kept so the result panel can change that
	/// group's relation.
	/// </summary>
	public void SetJinGongInfo(int tradeId_1, int tradeId_2, int index)
	{

		// The tribute amount is a fixed 1000, whatever the group or resource.
		mJinGongNum = 1000;
		mJinGongId = tradeId_2;
		label_info.text = "是否使用" + mJinGongNum + "个" + GameTextManager.resource_name [tradeId_2] + "来进贡？";
		label_info_1.text = GameTextManager.resource_name [tradeId_2] + ":" + GameDataManager.GetBuluo_resourceNum (tradeId_2) + "个";
		mIndex = index;
	}

	private void ClickBtn_Close()
	{
		gameObject.SetActive (false);
	}

	/// <summary>
	/// This panel is hidden before the result panel is shown and filled. SetTradeInfo must be
	/// called first, or the fields still hold their defaults of 0.
	/// </summary>
	private void ClickBtn_Yes()
	{
		gameObject.SetActive (false);
		panel_result.SetActive (true);
		resultScript.SetTradeInfo (mJinGongId, mJinGongNum, mIndex);
	}

	private void ClickBtn_No()
	{
		gameObject.SetActive (false);
	}
}
