/*
 * Confirmation dialog for removing an item. SetInfo stores the index passed by WuPin_InfoElement.
 * Yes removes that item from game data and destroys this panel's parent object. Close and No only
 * hide the panel.
 */
using UnityEngine;

public class WuPin_Remove_Panel : MonoBehaviour 
{
	private UIButton btn_Close;
	private UIButton btn_Yes;
	private UIButton btn_No;

	private int index;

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

	public void SetInfo(int i)
	{
		index = i;
	}

	private void ClickBtn_Close()
	{
		gameObject.SetActive (false);
	}

	/// <summary>
	/// The item is removed from data first and the panel is hidden. Destroy then removes the
	/// panel's parent GameObject at the end of the frame, and everything under that parent goes
	/// with it, this panel included.
	/// </summary>
	private void ClickBtn_Yes()
	{
		GameDataManager.RemoveBuLuoWuPin (index);

		gameObject.SetActive (false);

		Destroy (transform.parent.gameObject);
	}

	private void ClickBtn_No()
	{
		gameObject.SetActive (false);
	}
}
