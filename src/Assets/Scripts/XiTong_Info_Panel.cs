/*
 * System menu panel. Close hides it, SheZhi shows the settings panel, and TuiChu hides the panel
 * and quits the application.
 */
using UnityEngine;

public class XiTong_Info_Panel : MonoBehaviour 
{

	private UIButton btn_Close;
	private UIButton btn_SheZhi;
	private UIButton btn_TuiChu;

	// Use this for initialization
	void Start () 
	{

		btn_Close = transform.Find ("Close_Button").GetComponent<UIButton>();
		EventDelegate EventDele_Close = new EventDelegate (this, "ClickBtn_Close");  
		btn_Close.onClick.Add (EventDele_Close);  

		btn_SheZhi = transform.Find ("SheZhi_Button").GetComponent<UIButton>();
		EventDelegate EventDele_SheZhi = new EventDelegate (this, "ClickBtn_SheZhi");  
		btn_SheZhi.onClick.Add (EventDele_SheZhi);  

		btn_TuiChu = transform.Find ("TuiChu_Button").GetComponent<UIButton>();
		EventDelegate EventDele_TuiChu = new EventDelegate (this, "ClickBtn_TuiChu");  
		btn_TuiChu.onClick.Add (EventDele_TuiChu);  
	}

	private void ClickBtn_Close()
	{
		gameObject.SetActive (false);
	}

	private void ClickBtn_SheZhi()
	{
		// The settings panel is a child of SheZhi_Button, found by relative path. Renaming or
		// moving either node makes Find return null.
		transform.Find ("SheZhi_Button/SheZhi_Info_Panel").gameObject.SetActive(true);
	}

	/// <summary>
	/// The panel is hidden first. Application.Quit has no effect when running inside the Unity
	/// editor.
	/// </summary>
	private void ClickBtn_TuiChu()
	{
		gameObject.SetActive (false);

        Application.Quit();
	}
}
