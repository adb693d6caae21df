/*
 * One row of the item list. SetInfo fills the labels from buluo_wuPin[i] and keeps i. The delete
 * button opens the shared WuPin_Remove_Panel with that index, and the remove panel does the actual
 * removal.
 */
using UnityEngine;

public class WuPin_InfoElement : MonoBehaviour 
{
	private UIButton btn_delete;

	public UILabel name;
	public UILabel jiShu;
	public UILabel number;
	public UILabel level;

	private int index;

	void Start()
	{
		btn_delete = transform.Find ("Delete_Button").gameObject.GetComponent<UIButton> ();
		EventDelegate EventDele_Delete = new EventDelegate (this, "ClickBtn_Delete");  
		btn_delete.onClick.Add (EventDele_Delete);  
	}

	public void SetInfo(int i)
	{
		index = i;

		name.text = GameDataManager.gameData.buluo_wuPin [i].name;
		jiShu.text = GameDataManager.gameData.buluo_wuPin [i].shuXing;
		number.text = "(" + GameDataManager.gameData.buluo_wuPin [i].number.ToString () + ")";

		// Levels 0 to 3 map to the four tier texts. Any other value leaves the level label as it
		// was.
		if (GameDataManager.gameData.buluo_wuPin [i].level == 0)
		{
			level.text = "初级";
		}
		else if (GameDataManager.gameData.buluo_wuPin [i].level == 1)
		{
			level.text = "中级";
		}
		else if (GameDataManager.gameData.buluo_wuPin [i].level == 2)
		{
			level.text = "高级";
		}
		else if (GameDataManager.gameData.buluo_wuPin [i].level == 3)
		{
			level.text = "稀有";

			// Level 3 also adds a suffix to the name label, replacing the plain name set above.
			name.text = GameDataManager.gameData.buluo_wuPin [i].name + "(唯一)";
		}
	}

	public void ClickBtn_Delete()
	{
		// The remove panel is found under this row's grandparent, so rows must sit two levels
		// below the node that holds WuPin_Remove_Panel.
		GameObject removePanel = transform.parent.parent.Find ("WuPin_Remove_Panel").gameObject;
		removePanel.SetActive (true);
		removePanel.GetComponent<WuPin_Remove_Panel> ().SetInfo (index);
	}
}
