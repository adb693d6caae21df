/*
 * Notice panel whose Close and OK buttons both only deactivate its own game object, so closing it
 * passes no result anywhere else.
 */
using UnityEngine;
public class Waijiao_qiTaBuLuoDetail_cannotJieMeng_Panel : MonoBehaviour
{
    UIButton btn_Close;
    UIButton btn_OK;
    // Use this for initialization
    void Start()
    {
        // Each button is found by child name under this transform and wired to its handler by
        // method name string in Start, so renaming either breaks the link.
        btn_Close = transform.Find("Close_Button").GetComponent<UIButton>();
        EventDelegate onClick2 = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(onClick2);

        btn_OK = transform.Find("OK_Button").GetComponent<UIButton>();
        onClick2 = new EventDelegate(this, "ClickBtn_OK");
        btn_OK.onClick.Add(onClick2);
    }
    void ClickBtn_Close()
    {
        this.gameObject.SetActive(false);
    }
    void ClickBtn_OK()
    {
        this.gameObject.SetActive(false);
    }
}
