/*
 * Measures time away from the game with a time value fetched from a web server and, when asked,
 * turns that gap into catch-up progress. Awake sets firstcheck; Start loads the stored timestamp,
 * runs Check after 0.1 s, clears firstcheck after 5 s, and may start a thirty-second loop of
 * unrewarded checks. CheckTime is the shared core: each successful request overwrites TimeOffline
 * and the "TimeOffline" pref, so the next call measures only from this one. A rewarded gap adjusts
 * timers, MP, craft progress, gold and the resurrect timer, then saves.
 */
using System;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class Offline : MonoBehaviour
{
	/// <summary>
	/// Static, so every instance shares the last server time read.
	/// </summary>
	public static ObscuredDouble TimeOffline;
	private string timeUrl = "https://timeserver.example/checktime.php";
	/// <summary>
	/// While true, OnApplicationFocus and ReloadAndCheck start no check, which keeps focus events
	/// during startup from running a second rewarded check next to the one from Start.
	/// </summary>
	public ObscuredBool firstcheck;

	public void Check()
	{
		StartCoroutine(CheckTime(true));
	}

	/// <summary>
	/// Starts nothing itself; the caller must pass the result to StartCoroutine.
	/// </summary>
	public IEnumerator CheckTimeRoutine(ObscuredBool a)
	{
		return CheckTime(a);
	}

	public void CheckWithoutReward()
	{
		StartCoroutine(CheckTimeRoutine(false));
	}

	private IEnumerator PeriodicCheck()
	{
		// Each pass starts a fresh PeriodicCheck, so the loop never ends. The unrewarded check
		// keeps the stored time within about thirty seconds of the last pass.
		yield return new WaitForSeconds(30f);
		StartCoroutine(CheckTime(false));
		StartCoroutine(PeriodicCheck());
	}

	private IEnumerator RepeatPeriodicCheck()
	{
		return PeriodicCheck();
	}

	private void ClearFirstCheck()
	{
		firstcheck = false;
	}

	public void StartCheck()
	{
		StartCoroutine(CheckTime(true));
	}

	private void OnApplicationFocus()
	{
		if (!firstcheck)
		{
			TimeOffline = ObscuredPrefs.GetDouble("TimeOffline");
			StartCoroutine(CheckTime(true));
		}
	}

	private void Start()
	{
		if (ObscuredPrefs.HasKey("TimeOffline"))
		{
			TimeOffline = ObscuredPrefs.GetDouble("TimeOffline");
			// Without a stored key the loop is started by CheckTime on its first successful reply
			// instead.
			StartCoroutine(PeriodicCheck());
		}
		Invoke("Check", 0.1f);
		Invoke("ClearFirstCheck", 5f);
	}

	private void ReloadAndCheck()
	{
		if (!firstcheck)
		{
			TimeOffline = ObscuredPrefs.GetDouble(")");
			StartCoroutine(CheckTimeRoutine(true));
		}
	}

	public IEnumerator CheckTime(ObscuredBool a)
	{
		WWW www = new WWW(timeUrl);
		yield return www;
		// On a request error nothing changes and no reward is given.
		if (www.error == null)
		{
			double serverTime = Convert.ToDouble(www.text);
			if (!ObscuredPrefs.HasKey("TimeOffline"))
			{
				// On the first successful reply TimeOffline equals the server time, so the gap
				// computed below is zero.
				TimeOffline = serverTime;
				ObscuredPrefs.SetDouble("TimeOffline", serverTime);
				StartCoroutine(PeriodicCheck());
			}
			// Example: stored 1000, server 4600, so offlineSeconds is 3600.
			double offlineSeconds = serverTime - (double)TimeOffline;
			TimeOffline = serverTime;
			ObscuredPrefs.SetDouble("TimeOffline", serverTime);
			// The timestamp has already advanced, so gaps of 20 s or less are dropped rather than
			// carried over.
			if ((bool)a && offlineSeconds > 20d)
			{
				// Caps the reward at 28800 seconds, eight hours.
				if (offlineSeconds > 28800d)
				{
					offlineSeconds = 28800d;
				}
				if ((float)Mercenary_Upgrade.Timer_1 > 0f)
				{
					Mercenary_Upgrade.Timer_1 = (float)Mercenary_Upgrade.Timer_1 - (float)offlineSeconds;
				}
				for (int i = 0; i < 9; i++)
				{
					if ((float)Skill_Control.SC.Skill_act[i].Timer_Restore > 0f)
					{
						Skill_Active skill = Skill_Control.SC.Skill_act[i];
						skill.Timer_Restore = (float)skill.Timer_Restore - (float)offlineSeconds;
					}
				}
				// One MP per whole minute, so 3600 s adds 60. On reaching the maximum, MP is
				// clamped and the restore timer reset to 60.
				Game_Control.Player_MP_Current = (double)Game_Control.Player_MP_Current + (int)((float)offlineSeconds / 60f);
				if ((double)Game_Control.Player_MP_Current >= (double)Game_Control.Player_MP_Max)
				{
					Game_Control.Player_MP_Current = Game_Control.Player_MP_Max;
					Skill_Control.timer_restore_mp = 60f;
				}
				ObscuredPrefs.SetDouble("Player_MP_Current", (double)Game_Control.Player_MP_Current);
				Control_Click.CC.Text_Percent_Player_MP.text = "[b]" + string.Format("{0:#,###0}", string.Concat(Game_Control.Player_MP_Current, " / ", Game_Control.Player_MP_Max));
				Control_Click.CC.Player_MP_Slider.fillAmount = (float)(double)Game_Control.Player_MP_Current / (float)(double)Game_Control.Player_MP_Max;
				Game_Control.GC.Text_Player_MP.text = string.Format(Localization.Get("mp_player", true), Game_Control.Player_MP_Current, Game_Control.Player_MP_Max);
				// Offline crafting applies only while progress is short of the goal and a craft,
				// forge upgrade or gem upgrade is running.
				if ((double)Control_Click.Current_progress < (double)Control_Click.Need_Craft)
				{
					if ((bool)Game_Control.UpgradeForgeinProcess || (bool)Game_Control.CraftInProcess || (bool)Game_Control.UpgradeGeminProcess)
					{
						if ((int)Game_Control.Value_Donate_Blacksmith_Pack != 0)
						{
							// Example: talent level 4, pack value 1, 3600 s gives 4 × 0.5 × 2 ×
							// 3600 = 14400.
							Control_Click.Current_progress = (double)Control_Click.Current_progress + (int)Game_Control.GC.Talants_List[10].Level * 0.5 * ((int)Game_Control.Value_Donate_Blacksmith_Pack + 1) * offlineSeconds;
						}
						else
						{
							Control_Click.Current_progress = (double)Control_Click.Current_progress + (int)Game_Control.GC.Talants_List[10].Level * 0.5 * offlineSeconds;
						}
						if ((int)Game_Control.Value_Donate_Autoclicker_Blacksmith != 0)
						{
							Control_Click.Current_progress = (double)Control_Click.Current_progress + (double)Control_Click.Craft_for_click_offline * ((int)Game_Control.Value_Donate_Autoclicker_Blacksmith * 3 * offlineSeconds);
						}
						Control_Click.CC.Slider_Craft.value = (float)(double)Control_Click.Current_progress / (float)(double)Control_Click.Need_Craft;
						Control_Click.CC.Text_Craft_Progress.text = "[b]" + string.Format("{0:#,###0}", Control_Click.Current_progress) + " / " + string.Format("{0:#,###0}", Control_Click.Need_Craft) + " (" + string.Format("{0:#,###0}", (double)Control_Click.Current_progress / (double)Control_Click.Need_Craft * 100d) + "%)";
						if ((double)Control_Click.Current_progress >= (double)Control_Click.Need_Craft)
						{
							// Only one completion path runs, checked in this order.
							if ((bool)Game_Control.CraftInProcess)
							{
								NGUITools.SetActive(Game_Control.GC.Craft_Progress_gameobject, false);
								NGUITools.SetActive(Game_Control.GC.Button_DoneCraft, true);
							}
							else if ((bool)Game_Control.UpgradeForgeinProcess)
							{
								Control_Click.CC.CompleteUpgradeForge();
							}
							else if ((bool)Game_Control.UpgradeGeminProcess)
							{
								Control_Click.CC.CompleteUpgradeGem();
							}
						}
					}
				}
				// Uses the last completed location's index, or 0 when none is complete.
				int locationOffset = 0;
				if ((int)Game_Control.LocationComplete > 0)
				{
					locationOffset = -1;
				}
				else
				{
					locationOffset = 0;
				}
				double enemyHp = Convert.ToDouble((string)EnemyStat.HP[(int)Game_Control.LocationComplete + locationOffset]);
				// Gold per kill is enemy HP over 50, rounded up, at least 1; HP 120 gives 3.
				double goldPerKill = Math.Ceiling(Convert.ToDouble((string)EnemyStat.HP[(int)Game_Control.LocationComplete + locationOffset]) / 50d);
				if (goldPerKill < 1d)
				{
					goldPerKill = 1d;
				}
				if ((int)Game_Control.Value_Donate_Warrior_Pack != 0)
				{
					goldPerKill *= (int)Game_Control.Value_Donate_Warrior_Pack + 1;
				}
				goldPerKill *= (int)Game_Control.GC.Talants_List[17].Level * 0.05f + 1f;
				// Total damage over the gap divided by enemy HP. Example: DPS 10, no autoclicker,
				// 3600 s, HP 120 gives 300 kills, capped at one per second, then cut by a third to
				// about 201.
				double kills = (offlineSeconds * (double)Control_Click.DPS + (double)Control_Click.Damage * ((double)Game_Control.miss_Chance / 100d) * (int)Game_Control.Value_Donate_Autoclicker_Monster * 3d * offlineSeconds) / enemyHp;
				if (kills > offlineSeconds)
				{
					kills = offlineSeconds;
				}
				kills -= kills * 0.33f;
				// A zero enemy HP with zero damage gives 0/0.
				if (double.IsNaN(kills))
				{
					kills = 0d;
				}
				// Gold is added only for more than one kill.
				if (kills > 1d)
				{
					Game_Control.Gold = (double)Game_Control.Gold + Math.Ceiling(goldPerKill * kills);
					Game_Control.GC.Text_Gold.text = "[b]" + Info_out.FormatNumber((double)Game_Control.Gold);
				}
				if ((bool)Game_Control.PlayerDead)
				{
					Game_Control.timer_ressurect_player = (float)Game_Control.timer_ressurect_player - (float)offlineSeconds;
				}
				// Saves after all rewards are applied.
				Game_Control.GC.Save();
			}
		}
	}

	private void Awake()
	{
		firstcheck = true;
	}

	public void CheckWithReward()
	{
		StartCoroutine(CheckTimeRoutine(true));
	}

	/// <summary>
	/// Setting the flag stops focus and reload checks from starting.
	/// </summary>
	private void MarkFirstCheck()
	{
		firstcheck = true;
	}

	private void MarkFirstCheckAgain()
	{
		firstcheck = true;
	}

	public void CheckWithRewardAgain()
	{
		StartCoroutine(CheckTimeRoutine(true));
	}
}
