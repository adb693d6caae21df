/*
 * Settings panel. The close button only hides it. The two toggle handlers store the music and
 * sound-effect flags as 1 or 0 in the game data and save each one under its own key.
 */
using UnityEngine;

public class SheZhi_Info_Panel : MonoBehaviour
{

    UIButton btn_Close;
    public GameMusicManager gameMusicManager;

    // Use this for initialization
    void Start()
    {
        btn_Close = transform.Find("Close_Button").GetComponent<UIButton>();
        EventDelegate clickBtn_Close = new EventDelegate(this, "ClickBtn_Close");
        btn_Close.onClick.Add(clickBtn_Close);
    }

    void ClickBtn_Close()
    {
        this.gameObject.SetActive(false);
    }

    public void OnToggle_Music()
    {
        // UIToggle.current is only set while a toggle's change callback runs, so this method has
        // to be hooked up as that callback.
        if (UIToggle.current.value == true)
        {
            GameDataManager.gameData.setting_music = 1;
            GameDataManager.SaveGameData(GameDataManager.gameData.setting_music, "setting_music");
        }
        else
        {
            GameDataManager.gameData.setting_music = 0;
            GameDataManager.SaveGameData(GameDataManager.gameData.setting_music, "setting_music");
        }
        //播放游戏音乐
        gameMusicManager.SetGameMusic();
    }

    public void OnToggle_Sound()
    {
        if (UIToggle.current.value == true)
        {
            GameDataManager.gameData.setting_soundEffect = 1;
            GameDataManager.SaveGameData(GameDataManager.gameData.setting_soundEffect, "setting_soundEffect");
            // A checked toggle stores 1 and sets the NGUI sound volume to 0. An unchecked one
            // stores 0 and sets it to 1.
            NGUITools.soundVolume = 0;
        }
        else
        {
            GameDataManager.gameData.setting_soundEffect = 0;
            GameDataManager.SaveGameData(GameDataManager.gameData.setting_soundEffect, "setting_soundEffect");
            NGUITools.soundVolume = 1;
        }
    }
}
