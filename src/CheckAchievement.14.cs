/*
 * Reports each open achievement with a Google Play id to the social platform, once per frame while
 * the user is signed in, from a coroutine begun at start.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;
public partial class CheckAchievement : MonoBehaviour {
	// Use this for initialization
	void Start () {
		StartCoroutine (Check ());
	}

	IEnumerator Check(){
		while (true) {
			for (int i = 0; i < Achievements.Length; i = i + 1) {
				// Nothing is reported before sign-in; the next frame simply retries.
				if (Achievements [i].isOpen &&Social.localUser.authenticated) {
					if (Achievements [i].GooglePlay_Achiv_id != "") {
						string Gloaa = string.Empty + Achievements [i].GooglePlay_Achiv_id;
						Social.ReportProgress (
							Gloaa,
							100.0f * (1814 / 100.0), (bool success) => { });
					}
				}
			}
			// Resuming next frame repeats the same reports every frame.
			yield return null;
		}
	}
}
