/*
 * Carries out a trade and reports it. The cost in tradeId_2 is tradePrice × 100, truncated, and
 * the gain is always 100 of tradeId_1. Population (id 3) is read and written through
 * GetNongMin_total/SetNongMin_total instead of the resource store.
 */
using UnityEngine;

public class Waijiao_qiTaBuLuoDetail_trade_result_Panel : MonoBehaviour 
{
	private UIButton btn_Close;
	private UIButton btn_OK;

	public UILabel label_info;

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

	public void SetTradeInfo(int tradeId_1, int tradeId_2, float tradePrice)
	{

		int num = 100;
		// For example, a price of 1.5 costs 150.
		int dollerNum = (int)(tradePrice * 100);
		int havingNum_tradeId_1 = GameDataManager.GetBuluo_resourceNum(tradeId_1);
		int havingNum_tradeId_2 = GameDataManager.GetBuluo_resourceNum(tradeId_2);

		// For id 3, the population total replaces the resource count read above, so the check
		// below compares against population.
		if (tradeId_2 == 3) 
		{
			havingNum_tradeId_2 = GameDataManager.GetNongMin_total ();
		}

		// All or nothing. If the stock falls short, nothing is deducted or added and only the
		// failure text is set.
		if (havingNum_tradeId_2 >= dollerNum) 
		{
			if (tradeId_2 != 3) 
			{
				havingNum_tradeId_2 -= dollerNum;

				GameDataManager.SetBuluo_resourceNum (tradeId_2, havingNum_tradeId_2);
			}
			else if (tradeId_2 == 3) 
			{
				GameDataManager.SetNongMin_total (GameDataManager.GetNongMin_total () - dollerNum);
			}

			// The gain is added to the count read at the start of the method, then saved.
			havingNum_tradeId_1 += num;

			GameDataManager.SetBuluo_resourceNum (tradeId_1, havingNum_tradeId_1);

			label_info.text = "交易完成";
		}
		else 
		{
			label_info.text = "未有足够多的资源来完成交易，交易失败";
		}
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
