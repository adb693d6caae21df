/*
 * Plays a random track from the front of the clip array. When a clip ends, it waits about three
 * seconds and then plays the next track, wrapping around to the first. Once PlayGameOverInSeconds
 * sets its flag, the next wait ends with clip 7 instead. PlayBattleMusic switches to clip 8 at
 * once, and SetGameMusic mutes or unmutes according to the saved setting.
 */
using UnityEngine;

public class GameMusicManager : MonoBehaviour {
	
	// !-- music library --! //
	public AudioClip[] audios;
	private AudioSource audioSource;
	private int musicIndex = 0;
	private int interval = 0;
	private float time_current;
	private float time_previous;

	private bool musicEndMark = false;
	private bool isPlayGameOverMusic = false;

	void Start() {
		audioSource = GetComponent<AudioSource> ();

		PlayOneMusic ();
	}

	public void PlayOneMusic() {
		interval = 0;
		musicEndMark = false;
		time_current = Time.time;
		time_previous = time_current;
		// The integer upper bound of Random.Range is exclusive, so with 10 clips this picks from 0
		// to 6 and keeps the last three clips out of rotation.
		musicIndex = Random.Range (0, audios.Length - 3);

		audioSource.clip = audios [musicIndex];
		audioSource.Play ();
	}

	public void PlayOneMusicInSeconds() {
		Invoke ("PlayOneMusic", 3f);
	}

	public void PlayBattleMusic() {
		audioSource.clip = audios [8];
		audioSource.Play ();
	}

	public void PlayGameOverInSeconds() {
		isPlayGameOverMusic = true;
	}

	public void SetGameMusic() {
		int tempValue = GameDataManager.GetGameData<int> ("setting_music");
		if (tempValue == 0) {
			if (audioSource) {
				audioSource.mute = false;
			}
		} else if (tempValue == 1) {
			if (audioSource) {
				audioSource.mute = true;
			}
		}
	}

	void Update () {
		
		// musicEndMark makes the countdown start once per stop, instead of resetting to 3 on every
		// silent frame.
		if (!audioSource.isPlaying && !musicEndMark) {
			interval = 3;
			musicEndMark = true;
		}
		if (interval > 0) {

			time_current = Time.time;
			// This counts one tick per elapsed second, so an interval of 3 gives about a
			// three-second gap.
			if (Mathf.Abs (time_current - time_previous) >= 1.0f) {
				time_previous = time_current;
				interval--;

				if (interval <= 0) {
					if (!isPlayGameOverMusic) {
						musicIndex++;
						// This wraps at Length-4, the same highest index that PlayOneMusic can
						// pick.
						if (musicIndex > audios.Length - 4) {
							musicIndex = 0;
						}
						GetComponent<AudioSource> ().clip = audios [musicIndex];
						GetComponent<AudioSource> ().Play ();
						musicEndMark = false;
					} else {
						if (isPlayGameOverMusic) {
							GetComponent<AudioSource> ().clip = audios [7];
							GetComponent<AudioSource> ().Play ();
							musicEndMark = false;
						}
					}
				}

			}
		}
	}
}
