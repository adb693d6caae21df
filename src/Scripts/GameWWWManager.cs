/*
 * Downloads JSON from a URL in a coroutine and passes the parsed object to
 * GameDataManager.GetWWWGameData. GetInstance creates a GameObject carrying this component on the
 * first call and returns that same component afterwards.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameWWWManager : MonoBehaviour {
    static GameWWWManager Instance;
    public GameObject gameWWWManager;
    public static GameWWWManager GetInstance() {
        if (Instance == null) {
            Instance = new GameObject("GameWWWManager").AddComponent<GameWWWManager>();
            return Instance;
        } else {
            return Instance;
        }
    }
    
    IEnumerator Start() {
        yield return null;
    }
    
    //下载游戏json文件,用协程实现
    public IEnumerator WWW_getJson(string url) {
        WWW www = new WWW(url);
        yield return www;
        // On a request error the coroutine ends without touching game data.
        if (www.error != null) {
            yield break;
        }
        GameDataManager.GetWWWGameData(JObject.Parse(www.text));
    }
}
