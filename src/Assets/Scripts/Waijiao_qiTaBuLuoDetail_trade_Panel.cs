/*
 * Confirmation step of a trade: 100 units of tradeId_1 in return for tradePrice × 100 units of
 * tradeId_2. SetTradeInfo builds the question and keeps the three values. Yes passes them on to
 * the result panel, which checks the stock and moves the amounts. Close and No only hide the
 * panel.
 */
using UnityEngine;

public class Waijiao_qiTaBuLuoDetail_trade_Panel : MonoBehaviour 
{
	private UIButton btn_Close;
	private UIButton btn_Yes;
	private UIButton btn_No;

	public UILabel label_info;

	public GameObject panel_result;
	public Waijiao_qiTaBuLuoDetail_trade_result_Panel resultScript;

	private int mTradeId_1;
	private int mTradeId_2;
	private float mTradePrice;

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

	public void SetTradeInfo(int tradeId_1, int tradeId_2, float tradePrice)
	{
		// The cost is truncated to an int. For example, a price of 1.5 gives 150, and 0.257 gives
		// 25. The result panel computes the same figure, so the amount shown is the amount
		// charged.
		int num = (int)(tradePrice * 100);

		// Id 3 is paid in population. It gets its own wording and is not looked up in
		// resource_name.
		if (tradeId_2 != 3) 
		{
			label_info.text = "是否使用" + num + "个" + GameTextManager.resource_name[tradeId_2] + "来交换100个" + GameTextManager.resource_name[tradeId_1] + "？";
		}
		else if (tradeId_2 == 3) 
		{
			label_info.text = "是否使用" + num + "个人口来交换100个" + GameTextManager.resource_name[tradeId_1] + "？";
		}
		// The values are stored after the label is built so that ClickBtn_Yes can forward them
		// unchanged.
		mTradeId_1 = tradeId_1;
		mTradeId_2 = tradeId_2;
		mTradePrice = tradePrice;
	}

	private void ClickBtn_Close()
	{
		gameObject.SetActive (false);
	}

	/// <summary>
	/// Hides this panel, then shows the result panel and runs the trade there. The trade happens
	/// only on Yes.
	/// </summary>
	private void ClickBtn_Yes()
	{
		gameObject.SetActive (false);
		panel_result.SetActive (true);
		resultScript.SetTradeInfo (mTradeId_1, mTradeId_2, mTradePrice);
	}

	private void ClickBtn_No()
	{
		gameObject.SetActive (false);
	}
}
