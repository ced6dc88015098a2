/*
 * Shows queued achievement unlocks one at a time, reporting each to the social platform when
 * signed in, then filling and playing the popup animation. Update reruns Start every five seconds.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public partial class CheckAchievement : MonoBehaviour {
	public void PlayAch() {
		if (this.list_show_ach.Count != 0) {
			if (Social.localUser.authenticated && this.list_show_ach[0].GooglePlay_Achiv_id != string.Empty) {
				// 100.0 reports the achievement as fully complete; the callback ignores the
				// result.
				Social.ReportProgress(string.Empty + (string)this.list_show_ach[0].GooglePlay_Achiv_id, 100.0, delegate(bool success) {
				});
			}
			this.Name_Achiv_Anim.text = string.Format(Localization.Get("type_ach_" + (string)this.list_show_ach[0].typeAch, true), string.Format("{0:#,###0}", this.list_show_ach[0].Int_NeedForAch));
			this.Icon_ach_Anim.spriteName = this.list_show_ach[0].icon_ach.spriteName;
			this.list_show_ach.RemoveAt(0);
			this.Anim_get_achiev.Play();
			// Rescheduling itself drains the queue one entry per 2.1 seconds.
			base.Invoke("PlayAch", 2.1f);
		}
	}

	private void Update() {
		// A negative nt keeps this timer idle.
		if (this.nt >= 0f) {
			this.nt -= Time.deltaTime;
			if (this.nt <= 0f) {
				this.nt = 5f;
				base.StartCoroutine(Start());
			}
		}
	}
}
