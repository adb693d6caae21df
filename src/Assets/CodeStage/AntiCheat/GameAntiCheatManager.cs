/*
 * Wraps ObscuredPrefs so int, string, float and bool values are saved and read through one class.
 * Awake stores the component as the shared instance and gives ObscuredPrefs the key from the
 * inspector. Start then gives each obscured type its own random crypto key. Saving goes through
 * typed overloads, and reading goes through one generic method that picks the matching getter by
 * T.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class GameAntiCheatManager : MonoBehaviour
{
    static GameAntiCheatManager Instance;

    public string prefsEncryptionKey = "Change Prefs Encryption Key!";
    public GameObject gameAntiCheatManager;

    void Awake()
    {
        Instance = this;
        // This runs in Awake, so the prefs key is set before this object's Start runs.
        ObscuredPrefs.CryptoKey = prefsEncryptionKey;
    }

    public static GameAntiCheatManager GetInstance()
    {
        if (Instance == null)
        {
            Instance = new GameAntiCheatManager();
            return Instance;
        }
        else
        {
            return Instance;
        }
    }

    void Start()
    {
        SetNewCryptoKey();
    }

    #region CodeStage.AntiCheat的方式
    /// <summary>
    /// 改变Key值
    /// </summary>
    public void SetNewCryptoKey()
    {
        // Random.Range with int arguments leaves out the upper bound, so these keys run from 1 to
        // 99999. The byte key runs from 1 to 254 and is never zero.
        int newIntKey = Random.Range(1, 100000);
        string newStringKey = Random.Range(1, 100000).ToString();
        int newFloatKey = Random.Range(1, 100000);
        byte newBoolKey = (byte)Random.Range(1, 255);

        ObscuredInt.SetNewCryptoKey(newIntKey);
        ObscuredString.SetNewCryptoKey(newStringKey);
        ObscuredFloat.SetNewCryptoKey(newFloatKey);
        ObscuredBool.SetNewCryptoKey(newBoolKey);
    }

    /// <summary>
    /// CodeStage.AntiCheat方式获取
    /// </summary>
    public static T GetGameData<T>(string saveName)
    {
        //int类型
        if (typeof(T) == typeof(int))
        {
            // Boxing through object lets the concrete result be cast to T. The cast succeeds
            // because T was just checked to be that exact type.
            return (T)(object)ObscuredPrefs.GetInt(saveName);
        }
        //string类型
        if (typeof(T) == typeof(string))
        {
            return (T)(object)ObscuredPrefs.GetString(saveName);
        }
        //float类型
        if (typeof(T) == typeof(float))
        {
            return (T)(object)ObscuredPrefs.GetFloat(saveName);
        }
        //bool类型
        if (typeof(T) == typeof(bool))
        {
            return (T)(object)ObscuredPrefs.GetBool(saveName);
        }
        //默认返回空
        return (T)(object)"";
    }

    /// <summary>
    /// CodeStage.AntiCheat方式保存
    /// </summary>
    public static void SaveGameData(int data, string saveName)
    {
        ObscuredPrefs.SetInt(saveName, data);
    }
    public static void SaveGameData(string data, string saveName)
    {
        ObscuredPrefs.SetString(saveName, data);
    }
    public static void SaveGameData(float data, string saveName)
    {
        ObscuredPrefs.SetFloat(saveName, data);
    }
    public static void SaveGameData(bool data, string saveName)
    {
        ObscuredPrefs.SetBool(saveName, data);
    }
    #endregion
}
