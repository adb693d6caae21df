/*
 * Wires three child buttons of a details panel to handlers by method name. Only OK has behaviour:
 * it returns to the summary panel beside this one and hides their shared parent.
 */
using UnityEngine;

public class NextYear_Action_ZongJieDetails_Panel : MonoBehaviour {
    UIButton btn_OK;
    UIButton btn_Left;
    UIButton btn_Right;
	// Use this for initialization
	void Start () {
        btn_OK = transform.Find("OK_Button").GetComponent<UIButton>();
        // EventDelegate finds the handler by this name string, so renaming ClickBtn_OK without
        // changing the string leaves the button with no handler.
        EventDelegate clickBtn_OK = new EventDelegate(this, "ClickBtn_OK");
        btn_OK.onClick.Add(clickBtn_OK);
        btn_Left = transform.Find("Left_Button").GetComponent<UIButton>();
        EventDelegate clickBtn_Left = new EventDelegate(this, "ClickBtn_Left");
        btn_Left.onClick.Add(clickBtn_Left);
        btn_Right = transform.Find("Right_Button").GetComponent<UIButton>();
        EventDelegate clickBtn_Right = new EventDelegate(this, "ClickBtn_Right");
        btn_Right.onClick.Add(clickBtn_Right);
	}

    /**
     * 关闭
     */
    private void ClickBtn_OK()
    {
        this.gameObject.SetActive(false);
        // The sibling is activated while the parent is still active, so its OnEnable runs right
        // here, before the parent is hidden on the next line.
        transform.parent.Find("NextYear_Action_ZongJie_Panel").gameObject.SetActive(true);
        transform.parent.gameObject.SetActive(false);
    }

    /**
     * 左按钮
     */
    private void ClickBtn_Left()
    { 
        
    }

    /**
     * 右按钮
     */
    private void ClickBtn_Right()
    {

    }
}
