/*
 * Loads the GamePlay scene asynchronously as soon as this starts. Both permission callbacks are
 * empty.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameRestartSceneController : MonoBehaviour {

	private string gamePlaySceneName = "GamePlay";

	void Start () {
		SceneManager.LoadSceneAsync (gamePlaySceneName);
	}

	void OnPermissionGranted(string grantedPermission)
	{
	}

	void OnPermissionDenied(string deniedPermission)
	{
	}
}
