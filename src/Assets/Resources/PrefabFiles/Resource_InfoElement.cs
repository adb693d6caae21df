/*
 * Fills the name and count labels from the buluo_resource entry at index i of the game data.
 */
using UnityEngine;

public class Resource_InfoElement : MonoBehaviour
{

    public UILabel name;
    public UILabel num;

    public void SetInfo(int i)
    {
        name.text = GameDataManager.gameData.buluo_resource[i].name;
        num.text = GameDataManager.gameData.buluo_resource[i].num.ToString();
    }
}
