/*
 * Gives access to the UI root and holds shared UI helpers: opening a named child panel, spawning a
 * UI prefab under a parent, and laying out vertical scroll-view rows. Panels reach it through
 * GetInstance, which looks for the object named "UI Root".
 */
using UnityEngine;

public class UIRootManager : MonoBehaviour
{

    private string playerName = "";
    /// <summary>
    /// Static and set by either Start or the first GetInstance call; openLabel needs it to be set.
    /// </summary>
    private static GameObject uiRoot;

    private static UIRootManager Instance;

    public static UIRootManager GetInstance()
    {
        // The instance is resolved lazily from the "UI Root" object, so that object must exist and
        // carry this component.
        if (Instance == null)
        {
            uiRoot = GameObject.Find("UI Root");
            Instance = uiRoot.GetComponent<UIRootManager>();
            return Instance;
        }
        return Instance;
    }

    void Start()
    {
        uiRoot = GameObject.Find("UI Root");
    }

    public void Set_playerName(string value)
    {
        playerName = value;
    }

    public string Get_playerName()
    {
        return playerName;
    }



    /// <summary>
    /// 打开指定界面
    /// </summary>
    public GameObject openLabel(string labelName)
    {
        GameObject go = null;
        // labelName is a path below the UI root. A null or empty name skips the lookup, logs a
        // message and returns null.
        if (!string.IsNullOrEmpty(labelName))
        {
            go = uiRoot.transform.Find(labelName).gameObject;
            go.SetActive(true);
            return go;
        }
        if (go == null)
        {
            Debug.Log("We cannot find the label in function 'openLabel'");
        }
        return go;
    }

    /// <summary>
    /// 实例化UI，同时设置实例化出来的UI大小，位置。
    /// </summary>
    public static GameObject InstantiateUI(GameObject prefab, GameObject parent, Vector3 position)
    {
        // Assigning transform.parent keeps the world transform, so the scale and local position
        // are reset afterwards. Without that, the copy would take on the inverse of the parent's
        // scale.
        GameObject go = GameObject.Instantiate(prefab, parent.transform.position, parent.transform.rotation);
        go.transform.parent = parent.transform;
        go.transform.localScale = new Vector3(1f, 1f, 1f);
        go.transform.localPosition = position;
        return go;
    }

    /// <summary>
    /// 设置竖直ScrollView的元素.
    /// </summary>
    public GameObject[] SetScrollViewElements(GameObject prefab, GameObject parent, GameObject thisGameObject, int totalElmentAmount, int elementInterval)
    {
        //首元素
        Transform firstElmentPosition = thisGameObject.transform.Find("Scroll View/FirstElementPosition");
        //滚动条的拉伸值
        BoxCollider coll = thisGameObject.transform.Find("Scroll View/ScrollViewCollider_sprite").GetComponent<BoxCollider>();
        //滚动条的长度为: totalElmentAmount * elementInterval，背景的长度为coll.size.y，为保证疏密程度恒定，稍做如下变换. 现在宽度确定，需要修改高度
        float colliderYTimes = totalElmentAmount * elementInterval / coll.size.y;
        if (colliderYTimes < 1)
        {
            colliderYTimes = 1;
        }
        thisGameObject.transform.Find("Scroll View/ScrollViewCollider_sprite").transform.localScale = new Vector3(1, colliderYTimes, 1);
        //创建totalElmentAmount个背包元素
        GameObject[] elements = new GameObject[totalElmentAmount];
        for (int i = 0; i < totalElmentAmount; i++)
        {
            //创建新的位置
            Vector3 newLocalPositon = firstElmentPosition.localPosition + new Vector3(0f, -1 * elementInterval * i, 0f);
            elements[i] = UIRootManager.InstantiateUI(prefab, parent, newLocalPositon);
        }

        return elements;
    }

}
