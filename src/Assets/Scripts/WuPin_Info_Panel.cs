/*
 * Builds a scroll list with one element per entry of buluo_wuPin and closes by destroying the
 * whole panel. Start clears the static guard before building, so each new panel builds its list
 * once. Elements are named by index so that RemoveScrollViewElements can find them later.
 */
using UnityEngine;

public class WuPin_Info_Panel : MonoBehaviour 
{
	private UIButton btn_Close;

	public GameObject scroll_prefab;
	public GameObject scroll_prefab_parent;
	private int totalElmentAmount;
	private WuPin_InfoElement[] elementScripts;
	private static bool HasScrollViewSet;

	// Use this for initialization
	void Start () 
	{
		HasScrollViewSet = false;
		SetScrollViewElements();

		btn_Close = transform.Find ("Info_1_Sprite/Close_Button").GetComponent<UIButton>();
		EventDelegate EventDele_Close = new EventDelegate (this, "ClickBtn_Close");  
		btn_Close.onClick.Add (EventDele_Close);  
	}

	public void RemoveScrollViewElements(int num)
	{

		// Finds elements by the "wuPin_" + index names set while building, so only the first num
		// are removed; names not found are skipped.
		for (int i = 0; i < num; i++)
		{
			Transform m_trans = scroll_prefab_parent.transform.Find("wuPin_" + i);
			if (m_trans!=null && m_trans.gameObject != null)
			{
				Destroy(m_trans.gameObject);
			}
		}
	}

	private void SetScrollViewElements()
	{
		if (!HasScrollViewSet) 
		{
			HasScrollViewSet = true;

			totalElmentAmount = GameDataManager.gameData.buluo_wuPin.Count;
			int elementHeight = 100;

			GameObject[] elements = UIRootManager.GetInstance ().SetScrollViewElements (scroll_prefab, scroll_prefab_parent, gameObject, totalElmentAmount, elementHeight);

			elementScripts = new WuPin_InfoElement[totalElmentAmount];
			for (int i = 0; i < totalElmentAmount; i++) 
			{
				elementScripts[i] = elements[i].GetComponent<WuPin_InfoElement> ();
				elementScripts[i].SetInfo (i);
				elements[i].name = "wuPin_" + i;
			}
		}
	}

	private void ClickBtn_Close()
	{
		Destroy (gameObject);
	}
}
