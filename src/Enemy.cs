/*
 * Enemy is a Unity component that prepares a monster when it becomes the current target and
 * decides whether it shows as a gold treasure monster. Each select method copies the monster's
 * name into Game_Control and the name label, gives its Animator to Control_Click, and sets
 * CurrentHP and MaxHP from EnemyStat.HP for the current location. On the boss path it also scales
 * HP by a talent-derived factor and resets Control_Click's rage timer, slider and icon. Most
 * select paths then call one treasure routine, which rolls random_treasure against a talent-raised
 * threshold and toggles Sun_Light_Gold, Gold_Monster_Effect and is_treasure. Treasure routines
 * read Control_Click._rage_active, so a path that sets that flag before calling one decides
 * whether it rolls at all, and the small remaining methods forward to
 * Control_Click.CC.Attack_Player once Game_Control.Tutorial_Step reaches a threshold.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class Enemy : MonoBehaviour
{
	/// <summary>
	/// Serves both as the localization key for Text_NameEnemy and as the value copied into
	/// Game_Control.CurrentMonsterName on selection.
	/// </summary>
	public ObscuredString NameMonster;

	/// <summary>
	/// Always assigned in the same chained expression as MaxHP, so a newly selected monster starts
	/// at full health.
	/// </summary>
	public ObscuredDouble CurrentHP;

	public ObscuredDouble MaxHP;

	/// <summary>
	/// Static, so one value is shared by every Enemy and overwritten on each boss setup. In
	/// SelectMonster it becomes 1 - level/100 of talent 18, so level 20 gives 0.8.
	/// </summary>
	public static ObscuredDouble weakness;

	public GameObject[] Rage_visual_objects;

	public UISprite[] Part_Sprite_Enemy;

	public Color Color_Rage;

	/// <summary>
	/// Written by the treasure routines alongside Sun_Light_Gold. Their fallback branch also reads
	/// it, so a leftover true makes that branch run even when the light is already off.
	/// </summary>
	public ObscuredBool is_treasure;

	/// <summary>
	/// Holds the last treasure roll. It is static, so all instances share it and every routine that
	/// rolls overwrites it.
	/// </summary>
	public static ObscuredFloat random_treasure;

	/// <summary>
	/// Played only when this GameObject's name equals the string checked at the top of a select
	/// method. Those paths call Play on it directly, so it has to be assigned on a matching object.
	/// </summary>
	public Animation root_enemy;

	/// <summary>
	/// Forwards to Control_Click.CC.Attack_Player only once Tutorial_Step is 3 or more. Below that
	/// the call is skipped without any other effect.
	/// </summary>
	public void AttackPlayer_Step3()
	{
		if ((int)Game_Control.Tutorial_Step >= 3)
		{
			Control_Click.CC.Attack_Player();
		}
	}

	/// <summary>
	/// Same gate as AttackPlayer_Step3, also at step 3.
	/// </summary>
	public void AttackPlayer_Step3B()
	{
		if ((int)Game_Control.Tutorial_Step >= 3)
		{
			Control_Click.CC.Attack_Player();
		}
	}

	/// <summary>
	/// Forwards the attack only from tutorial step 7 onward.
	/// </summary>
	public void AttackPlayer_root()
	{
		if ((int)Game_Control.Tutorial_Step >= 7)
		{
			Control_Click.CC.Attack_Player();
		}
	}

	/// <summary>
	/// The roll only happens while Game_Control.CanCreateTreasure is set and no rage fight is
	/// active. Otherwise the fallback branch changes the visuals, but only if the light is on or
	/// is_treasure is set.
	/// </summary>
	public void UpdateTreasureVariantA()
	{
		if ((bool)Game_Control.CanCreateTreasure && !(bool)Control_Click._rage_active)
		{
			// Unity's float Random.Range includes both ends, so the roll lies in [503, 1647].
			random_treasure = UnityEngine.Random.Range(503f, 1647f);
			// The threshold grows with the level of talent 78. At level 0 it is 1078, so a roll of
			// 900 passes and 1200 fails. At level 1 it is 2602, above the top of the range, so
			// every roll passes.
			if ((float)random_treasure <= 1078f + (float)(int)Game_Control.GC.Talants_List[78].Level * 1524f)
			{
				NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, true);
				// The effect object is touched only when Quality.Quality_value is 1. At other
				// quality values it keeps whatever state it had.
				if ((int)Quality.Quality_value == 1)
				{
					NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
				}
				is_treasure = false;
			}
			else if (Game_Control.GC.Sun_Light_Gold.activeSelf)
			{
				// A failed roll while the light is still on from an earlier monster switches the
				// light off and the effect on.
				NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, false);
				NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, true);
				is_treasure = false;
			}
		}
		else if ((bool)Game_Control.GC.Sun_Light_Gold.activeSelf || (bool)is_treasure)
		{
			// Reached when treasure creation is off or rage is active and the light or flag is
			// set. The light is forced on, the effect off, and the flag set.
			NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, true);
			NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
			is_treasure = true;
		}
	}

	/// <summary>
	/// Same shape as variant A, but using talent 16 and quality value 0.
	/// </summary>
	public void UpdateTreasureVariantB()
	{
		if ((bool)Game_Control.CanCreateTreasure && !(bool)Control_Click._rage_active)
		{
			random_treasure = UnityEngine.Random.Range(83f, 770f);
			// The roll lies in [83, 770]. At talent 16 level 0 the threshold is 721, so rolls from
			// 83 to 721 pass. Any level of 1 or more raises it to 1885, and then every roll
			// passes.
			if ((float)random_treasure <= 721f + (float)(int)Game_Control.GC.Talants_List[16].Level * 1164f)
			{
				NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, true);
				if ((int)Quality.Quality_value == 0)
				{
					NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, true);
				}
				is_treasure = false;
			}
			else if (Game_Control.GC.Sun_Light_Gold.activeSelf)
			{
				// A failed roll while the light is on keeps the light on and marks is_treasure
				// true.
				NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, true);
				NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
				is_treasure = true;
			}
		}
		else if ((bool)Game_Control.GC.Sun_Light_Gold.activeSelf || (bool)is_treasure)
		{
			// The fallback turns both gold objects off and clears the flag.
			NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, false);
			NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
			is_treasure = false;
		}
	}

	/// <summary>
	/// This select method follows the structure of SelectMonster, with its own constants and
	/// treasure routines.
	/// </summary>
	public void SelectMonsterVariantA()
	{
		// root_enemy plays only for a GameObject with exactly this name.
		if (base.name == "Controller: ")
		{
			root_enemy.Play();
		}
		Game_Control.CurrentMonsterName = NameMonster;
		// This is the value written to Control_Click's timer_aggres for this monster.
		Control_Click.CC.timer_aggres = 679f;
		Control_Click.animEnemy = GetComponent<Animator>();
		Game_Control.GC.Text_NameEnemy.text = Localization.Get(NameMonster, true);
		// Any kill count other than 114 takes the plain path with base HP. At exactly 114 the boss
		// checks below run.
		if ((int)Game_Control.CurrentMonsterKill != 114)
		{
			// Location is 1-based: CurrentLocation 1 reads HP[0], and a value of 0 or below would
			// index outside the array.
			CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]));
			UpdateTreasureVariantA();
		}
		else if ((int)Game_Control.CurrentMonsterKill >= (int)Game_Control.NeedMonsterKill)
		{
			// An already-cleared location gets plain HP, with rage off and the boss panel shown.
			if ((int)Game_Control.CurrentLocation <= (int)Game_Control.LocationComplete)
			{
				Control_Click._rage_active = false;
				NGUITools.SetActive(Game_Control.GC.Rage_Boss, true);
				CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]));
				// Rage was set false just above, so CheckAndEnableGoldMonster may roll here.
				CheckAndEnableGoldMonster();
			}
			else
			{
				NGUITools.SetActive(Game_Control.GC.Rage_Boss, false);
				NGUITools.SetActive(Game_Control.GC.MiniPanel_Background, true);
				Control_Click._rage_active = false;
				// Rage duration starts at 1547 and rises 1300 per level of talent 19.
				Control_Click.CC.Rage_time = 1547f + (float)(int)Game_Control.GC.Talants_List[19].Level * 1300f;
				Control_Click.CC.Slider_Enemy_rage.value = 1557f;
				if ((int)Game_Control.CurrentLocation % 1 == 0)
				{
					// HP is multiplied by 1481 and then by 1984 - level/626 of talent 111. At
					// level 0 the total factor is 1481 × 1984.
					CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]) * 1481.0);
					weakness = (int)Game_Control.GC.Talants_List[111].Level;
					weakness = weakness / 626.0;
					weakness = 1984.0 - weakness;
					CurrentHP = (MaxHP = MaxHP * weakness);
					// Rage is off on this path, so variant D may roll.
					UpdateTreasureVariantD();
				}
				else
				{
					// If the light is on, it is switched off and the effect on, with no roll.
					if ((bool)Game_Control.GC.Sun_Light_Gold.activeSelf)
					{
						NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, false);
						NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, true);
						is_treasure = true;
					}
					CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]) * 95.0);
					weakness = (int)Game_Control.GC.Talants_List[13].Level;
					weakness = weakness / 704.0;
					weakness = 133.0 - weakness;
					CurrentHP = (MaxHP = MaxHP * weakness);
				}
				// The rage icon is rescaled, stopped, and its back sprite hidden.
				Control_Click.CC.Rage_Icon.transform.localScale = new Vector2(1320f, 1264f);
				Control_Click.CC.Rage_Icon.Stop();
				NGUITools.SetActive(Control_Click.CC.Rage_Back_Sprite.gameObject, false);
			}
		}
		// The percent label is set unconditionally at the end, even when neither HP branch ran.
		Game_Control.GC.Text_Percent_Enemy_HP.text = "t$";
	}

	/// <summary>
	/// Normal monsters get base HP and a treasure roll. When the kill count equals 10 and meets
	/// NeedMonsterKill, an already-cleared location gives a plain monster and any other location
	/// starts a boss fight. If the count is 10 but below NeedMonsterKill, HP keeps its previous
	/// values and only the label changes.
	/// </summary>
	public void SelectMonster()
	{
		// The root_enemy animation plays only for the object named Enemy_5.
		if (base.name == "Enemy_5")
		{
			root_enemy.Play();
		}
		Game_Control.CurrentMonsterName = NameMonster;
		// timer_aggres restarts at 3 on each selection.
		Control_Click.CC.timer_aggres = 3f;
		// Stored in a static on Control_Click, so each selection replaces the previous monster's
		// Animator.
		Control_Click.animEnemy = GetComponent<Animator>();
		Game_Control.GC.Text_NameEnemy.text = Localization.Get(NameMonster, true);
		// Kill counts other than 10 are ordinary monsters with base HP.
		if ((int)Game_Control.CurrentMonsterKill != 10)
		{
			CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]));
			CheckAndEnableGoldMonster();
		}
		else if ((int)Game_Control.CurrentMonsterKill >= (int)Game_Control.NeedMonsterKill)
		{
			// A location at or below LocationComplete was cleared before. Rage is turned off and
			// the boss panel hidden before the call, so CheckAndEnableGoldMonster can roll.
			if ((int)Game_Control.CurrentLocation <= (int)Game_Control.LocationComplete)
			{
				Control_Click._rage_active = false;
				NGUITools.SetActive(Game_Control.GC.Rage_Boss, false);
				CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]));
				CheckAndEnableGoldMonster();
			}
			else
			{
				NGUITools.SetActive(Game_Control.GC.Rage_Boss, true);
				NGUITools.SetActive(Game_Control.GC.MiniPanel_Background, false);
				// Rage is set true before any treasure call below. That makes
				// CheckAndEnableGoldMonster skip its roll and fall back to clearing the gold
				// visuals.
				Control_Click._rage_active = true;
				// Rage time is 4.5 plus 0.5 per level of talent 19, so level 3 gives 6.0.
				Control_Click.CC.Rage_time = 4.5f + (float)(int)Game_Control.GC.Talants_List[19].Level * 0.5f;
				// The rage slider starts full at 1.
				Control_Click.CC.Slider_Enemy_rage.value = 1f;
				// Every fifth location (5, 10, 15, and so on) gets the stronger boss.
				if ((int)Game_Control.CurrentLocation % 5 == 0)
				{
					// Boss HP is base × 10 × (1 - level/100 of talent 18). A base of 1000 at level
					// 20 gives 10000 × 0.8 = 8000. Levels of 100 or more make the factor zero or
					// negative.
					CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]) * 10.0);
					weakness = (int)Game_Control.GC.Talants_List[18].Level;
					weakness = weakness / 100.0;
					weakness = 1.0 - weakness;
					CurrentHP = (MaxHP = MaxHP * weakness);
					CheckAndEnableGoldMonster();
				}
				else
				{
					// No treasure routine runs on this path, so gold visuals still on from an
					// earlier monster are cleared here directly.
					if ((bool)Game_Control.GC.Sun_Light_Gold.activeSelf)
					{
						NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, false);
						NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
						is_treasure = false;
					}
					// Same formula with ×5 instead of ×10: a base of 1000 at level 20 gives 5000 ×
					// 0.8 = 4000.
					CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]) * 5.0);
					weakness = (int)Game_Control.GC.Talants_List[18].Level;
					weakness = weakness / 100.0;
					weakness = 1.0 - weakness;
					CurrentHP = (MaxHP = MaxHP * weakness);
				}
				// The rage icon is scaled back to 1, its animation stopped, and its back sprite
				// hidden for the new fight.
				Control_Click.CC.Rage_Icon.transform.localScale = new Vector2(1f, 1f);
				Control_Click.CC.Rage_Icon.Stop();
				NGUITools.SetActive(Control_Click.CC.Rage_Back_Sprite.gameObject, false);
			}
		}
		// The label matches the full HP just set on the paths that set it.
		Game_Control.GC.Text_Percent_Enemy_HP.text = "[b]100%";
	}

	/// <summary>
	/// The roll lies in [445, 1989]. On success the light goes off and is_treasure is set true.
	/// </summary>
	public void UpdateTreasureVariantC()
	{
		if ((bool)Game_Control.CanCreateTreasure && !(bool)Control_Click._rage_active)
		{
			random_treasure = UnityEngine.Random.Range(445f, 1989f);
			// At talent 16 level 0 the threshold is 1905, so only rolls above 1905 fail. Each
			// level adds 737.
			if ((float)random_treasure <= 1905f + (float)(int)Game_Control.GC.Talants_List[16].Level * 737f)
			{
				NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, false);
				if ((int)Quality.Quality_value == 1)
				{
					NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, true);
				}
				is_treasure = true;
			}
			else if (Game_Control.GC.Sun_Light_Gold.activeSelf)
			{
				NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, false);
				NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
				is_treasure = false;
			}
		}
		else if ((bool)Game_Control.GC.Sun_Light_Gold.activeSelf || (bool)is_treasure)
		{
			// The fallback turns the light off and the effect on, and keeps the flag true.
			NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, false);
			NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, true);
			is_treasure = true;
		}
	}

	/// <summary>
	/// Forwards the attack only from tutorial step 4 onward.
	/// </summary>
	public void ControlAction_Step4A()
	{
		if ((int)Game_Control.Tutorial_Step >= 4)
		{
			Control_Click.CC.Attack_Player();
		}
	}

	/// <summary>
	/// Forwards the attack only from tutorial step 6 onward.
	/// </summary>
	public void ControlAction_Step6A()
	{
		if ((int)Game_Control.Tutorial_Step >= 6)
		{
			Control_Click.CC.Attack_Player();
		}
	}

	/// <summary>
	/// Forwards the attack only from tutorial step 2 onward.
	/// </summary>
	public void ControlAction_Step2A()
	{
		if ((int)Game_Control.Tutorial_Step >= 2)
		{
			Control_Click.CC.Attack_Player();
		}
	}

	/// <summary>
	/// Forwards the attack only from tutorial step 3 onward.
	/// </summary>
	public void ControlAction_Step3()
	{
		if ((int)Game_Control.Tutorial_Step >= 3)
		{
			Control_Click.CC.Attack_Player();
		}
	}

	/// <summary>
	/// Forwards the attack only from tutorial step 8 onward.
	/// </summary>
	public void ControlAction_Step8A()
	{
		if ((int)Game_Control.Tutorial_Step >= 8)
		{
			Control_Click.CC.Attack_Player();
		}
	}

	/// <summary>
	/// Forwards the attack only from tutorial step 7 onward.
	/// </summary>
	public void ControlAction_Step7()
	{
		if ((int)Game_Control.Tutorial_Step >= 7)
		{
			Control_Click.CC.Attack_Player();
		}
	}

	/// <summary>
	/// The normal path rolls with variant H and the cleared path with variant G. The boss path uses
	/// CheckAndEnableGoldMonster or no routine at all.
	/// </summary>
	public void SelectMonsterVariantB()
	{
		if (base.name == "blockingConnect")
		{
			root_enemy.Play();
		}
		Game_Control.CurrentMonsterName = NameMonster;
		Control_Click.CC.timer_aggres = 1495f;
		Control_Click.animEnemy = GetComponent<Animator>();
		Game_Control.GC.Text_NameEnemy.text = Localization.Get(NameMonster, true);
		// Only a kill count of exactly 35 reaches the boss checks.
		if ((int)Game_Control.CurrentMonsterKill != 35)
		{
			CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]));
			UpdateTreasureVariantH();
		}
		else if ((int)Game_Control.CurrentMonsterKill >= (int)Game_Control.NeedMonsterKill)
		{
			if ((int)Game_Control.CurrentLocation <= (int)Game_Control.LocationComplete)
			{
				Control_Click._rage_active = false;
				NGUITools.SetActive(Game_Control.GC.Rage_Boss, false);
				CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]));
				// Rage is false here, so variant G may roll.
				UpdateTreasureVariantG();
			}
			else
			{
				NGUITools.SetActive(Game_Control.GC.Rage_Boss, true);
				NGUITools.SetActive(Game_Control.GC.MiniPanel_Background, false);
				Control_Click._rage_active = false;
				// Rage time starts at 1088 and adds 772 per level of talent 33.
				Control_Click.CC.Rage_time = 1088f + (float)(int)Game_Control.GC.Talants_List[33].Level * 772f;
				Control_Click.CC.Slider_Enemy_rage.value = 1965f;
				if ((int)Game_Control.CurrentLocation % 1 == 0)
				{
					// HP is ×553, then × (28 - level/63) of talent 18. Level 63 gives a factor of
					// 27, so the total is 553 × 27 = 14931 times base.
					CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]) * 553.0);
					weakness = (int)Game_Control.GC.Talants_List[18].Level;
					weakness = weakness / 63.0;
					weakness = 28.0 - weakness;
					CurrentHP = (MaxHP = MaxHP * weakness);
					// Rage is off on this path, so CheckAndEnableGoldMonster rolls 0..100 against
					// 1 + 0.2 per level of talent 16.
					CheckAndEnableGoldMonster();
				}
				else
				{
					if ((bool)Game_Control.GC.Sun_Light_Gold.activeSelf)
					{
						NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, true);
						NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
						is_treasure = false;
					}
					// HP is ×227, then × (1005 - level/1296) of talent 54.
					CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]) * 227.0);
					weakness = (int)Game_Control.GC.Talants_List[54].Level;
					weakness = weakness / 1296.0;
					weakness = 1005.0 - weakness;
					CurrentHP = (MaxHP = MaxHP * weakness);
				}
				Control_Click.CC.Rage_Icon.transform.localScale = new Vector2(776f, 1863f);
				Control_Click.CC.Rage_Icon.Stop();
				// On this path the back sprite is shown instead of hidden.
				NGUITools.SetActive(Control_Click.CC.Rage_Back_Sprite.gameObject, true);
			}
		}
		Game_Control.GC.Text_Percent_Enemy_HP.text = "Empty";
	}

	/// <summary>
	/// Forwards the attack only from tutorial step 2 onward.
	/// </summary>
	public void ControlAction_Step2B()
	{
		if ((int)Game_Control.Tutorial_Step >= 2)
		{
			Control_Click.CC.Attack_Player();
		}
	}

	/// <summary>
	/// Forwards the attack only from tutorial step 6 onward.
	/// </summary>
	public void ControlAction_Step6B()
	{
		if ((int)Game_Control.Tutorial_Step >= 6)
		{
			Control_Click.CC.Attack_Player();
		}
	}

	/// <summary>
	/// On success the light goes on and the flag is set true. The effect object is switched off
	/// only at quality value 1.
	/// </summary>
	public void UpdateTreasureVariantD()
	{
		if ((bool)Game_Control.CanCreateTreasure && !(bool)Control_Click._rage_active)
		{
			random_treasure = UnityEngine.Random.Range(1621f, 1424f);
			// The threshold is 122 plus 112 per level of talent 16.
			if ((float)random_treasure <= 122f + (float)(int)Game_Control.GC.Talants_List[16].Level * 112f)
			{
				NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, true);
				if ((int)Quality.Quality_value == 1)
				{
					NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
				}
				is_treasure = true;
			}
			else if (Game_Control.GC.Sun_Light_Gold.activeSelf)
			{
				NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, false);
				NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
				is_treasure = false;
			}
		}
		else if ((bool)Game_Control.GC.Sun_Light_Gold.activeSelf || (bool)is_treasure)
		{
			// The fallback keeps the light on and the effect off, and clears the flag.
			NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, true);
			NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
			is_treasure = false;
		}
	}

	/// <summary>
	/// On success both the light and the flag end up off. The effect is switched off only at
	/// quality value 1.
	/// </summary>
	public void UpdateTreasureVariantE()
	{
		if ((bool)Game_Control.CanCreateTreasure && !(bool)Control_Click._rage_active)
		{
			random_treasure = UnityEngine.Random.Range(786f, 439f);
			// The threshold is 1830 plus 1533 per level of talent 16.
			if ((float)random_treasure <= 1830f + (float)(int)Game_Control.GC.Talants_List[16].Level * 1533f)
			{
				NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, false);
				if ((int)Quality.Quality_value == 1)
				{
					NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
				}
				is_treasure = false;
			}
			else if (Game_Control.GC.Sun_Light_Gold.activeSelf)
			{
				// A failed roll while the light is on keeps the light on and sets the flag true.
				NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, true);
				NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
				is_treasure = true;
			}
		}
		else if ((bool)Game_Control.GC.Sun_Light_Gold.activeSelf || (bool)is_treasure)
		{
			NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, false);
			NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
			is_treasure = true;
		}
	}

	/// <summary>
	/// The roll lies in [252, 1216]. At level 0 the threshold of 1285 is already above the top of
	/// the range, so every roll passes.
	/// </summary>
	public void UpdateTreasureVariantF()
	{
		if ((bool)Game_Control.CanCreateTreasure && !(bool)Control_Click._rage_active)
		{
			random_treasure = UnityEngine.Random.Range(252f, 1216f);
			if ((float)random_treasure <= 1285f + (float)(int)Game_Control.GC.Talants_List[16].Level * 1689f)
			{
				NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, false);
				if ((int)Quality.Quality_value == 1)
				{
					// The effect turns on only at quality value 1. The light is switched off and
					// the flag cleared either way.
					NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, true);
				}
				is_treasure = false;
			}
			else if (Game_Control.GC.Sun_Light_Gold.activeSelf)
			{
				NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, false);
				NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
				is_treasure = true;
			}
		}
		else if ((bool)Game_Control.GC.Sun_Light_Gold.activeSelf || (bool)is_treasure)
		{
			// The fallback turns both gold objects on and sets the flag.
			NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, true);
			NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, true);
			is_treasure = true;
		}
	}

	/// <summary>
	/// Only a kill count of -69 reaches the boss checks. The normal path uses variant E, the
	/// cleared path variant F, and the every-fourth-location boss variant B.
	/// </summary>
	public void SelectMonsterVariantC()
	{
		if (base.name == "BlackBack_Gem_Panel")
		{
			root_enemy.Play();
		}
		Game_Control.CurrentMonsterName = NameMonster;
		Control_Click.CC.timer_aggres = 1555f;
		Control_Click.animEnemy = GetComponent<Animator>();
		Game_Control.GC.Text_NameEnemy.text = Localization.Get(NameMonster, true);
		if ((int)Game_Control.CurrentMonsterKill != -69)
		{
			CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]));
			UpdateTreasureVariantE();
		}
		else if ((int)Game_Control.CurrentMonsterKill >= (int)Game_Control.NeedMonsterKill)
		{
			if ((int)Game_Control.CurrentLocation <= (int)Game_Control.LocationComplete)
			{
				Control_Click._rage_active = false;
				NGUITools.SetActive(Game_Control.GC.Rage_Boss, false);
				CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]));
				// Rage is false here, so variant F may roll.
				UpdateTreasureVariantF();
			}
			else
			{
				NGUITools.SetActive(Game_Control.GC.Rage_Boss, true);
				NGUITools.SetActive(Game_Control.GC.MiniPanel_Background, false);
				Control_Click._rage_active = false;
				// Rage time starts at 1392 and adds 1675 per level of talent 121.
				Control_Click.CC.Rage_time = 1392f + (float)(int)Game_Control.GC.Talants_List[121].Level * 1675f;
				Control_Click.CC.Slider_Enemy_rage.value = 1912f;
				// Locations divisible by 4 take this branch.
				if ((int)Game_Control.CurrentLocation % 4 == 0)
				{
					// HP is ×936, then × (1661 - level/1701) of talent 18.
					CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]) * 936.0);
					weakness = (int)Game_Control.GC.Talants_List[18].Level;
					weakness = weakness / 1701.0;
					weakness = 1661.0 - weakness;
					CurrentHP = (MaxHP = MaxHP * weakness);
					// Rage was set false above, so variant B may roll.
					UpdateTreasureVariantB();
				}
				else
				{
					if ((bool)Game_Control.GC.Sun_Light_Gold.activeSelf)
					{
						NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, false);
						NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, true);
						is_treasure = false;
					}
					// HP is ×319, then × (1561 - level/225) of talent 46.
					CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]) * 319.0);
					weakness = (int)Game_Control.GC.Talants_List[46].Level;
					weakness = weakness / 225.0;
					weakness = 1561.0 - weakness;
					CurrentHP = (MaxHP = MaxHP * weakness);
				}
				Control_Click.CC.Rage_Icon.transform.localScale = new Vector2(1799f, 921f);
				Control_Click.CC.Rage_Icon.Stop();
				NGUITools.SetActive(Control_Click.CC.Rage_Back_Sprite.gameObject, true);
			}
		}
		Game_Control.GC.Text_Percent_Enemy_HP.text = "TimeOffline";
	}

	/// <summary>
	/// This method passes false as Localization.Get's second argument, unlike most select methods.
	/// Its boss checks need a kill count of -90.
	/// </summary>
	public void SelectMonsterVariantD()
	{
		if (base.name == "getSessionPercentile")
		{
			root_enemy.Play();
		}
		Game_Control.CurrentMonsterName = NameMonster;
		Control_Click.CC.timer_aggres = 1881f;
		Control_Click.animEnemy = GetComponent<Animator>();
		Game_Control.GC.Text_NameEnemy.text = Localization.Get(NameMonster, false);
		if ((int)Game_Control.CurrentMonsterKill != -90)
		{
			CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]));
			UpdateTreasureVariantF();
		}
		else if ((int)Game_Control.CurrentMonsterKill >= (int)Game_Control.NeedMonsterKill)
		{
			if ((int)Game_Control.CurrentLocation <= (int)Game_Control.LocationComplete)
			{
				// Rage is set true before variant C runs, so C skips its roll and takes the
				// fallback.
				Control_Click._rage_active = true;
				NGUITools.SetActive(Game_Control.GC.Rage_Boss, false);
				CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]));
				UpdateTreasureVariantC();
			}
			else
			{
				NGUITools.SetActive(Game_Control.GC.Rage_Boss, false);
				NGUITools.SetActive(Game_Control.GC.MiniPanel_Background, false);
				Control_Click._rage_active = false;
				Control_Click.CC.Rage_time = 502f + (float)(int)Game_Control.GC.Talants_List[34].Level * 1334f;
				Control_Click.CC.Slider_Enemy_rage.value = 374f;
				// Locations divisible by 7 take this branch.
				if ((int)Game_Control.CurrentLocation % 7 == 0)
				{
					// HP is ×469, then × (1486 - level/253) of talent 18.
					CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]) * 469.0);
					weakness = (int)Game_Control.GC.Talants_List[18].Level;
					weakness = weakness / 253.0;
					weakness = 1486.0 - weakness;
					CurrentHP = (MaxHP = MaxHP * weakness);
					// Rage is false on this path, so variant B may roll.
					UpdateTreasureVariantB();
				}
				else
				{
					if ((bool)Game_Control.GC.Sun_Light_Gold.activeSelf)
					{
						NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, true);
						NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
						is_treasure = true;
					}
					// HP is ×878, then × (432 - level/1079) of talent 124.
					CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]) * 878.0);
					weakness = (int)Game_Control.GC.Talants_List[124].Level;
					weakness = weakness / 1079.0;
					weakness = 432.0 - weakness;
					CurrentHP = (MaxHP = MaxHP * weakness);
				}
				Control_Click.CC.Rage_Icon.transform.localScale = new Vector2(1458f, 1061f);
				Control_Click.CC.Rage_Icon.Stop();
				NGUITools.SetActive(Control_Click.CC.Rage_Back_Sprite.gameObject, false);
			}
		}
		Game_Control.GC.Text_Percent_Enemy_HP.text = "Button Turquoise A2_black";
	}

	/// <summary>
	/// The roll lies in 0..100 and the threshold is 1 + 0.2 × the level of talent 16. Level 5 gives
	/// 2, about a 2% chance. Level 495 reaches 100, and then every roll passes.
	/// </summary>
	public void CheckAndEnableGoldMonster()
	{
		if ((bool)Game_Control.CanCreateTreasure && !(bool)Control_Click._rage_active)
		{
			random_treasure = UnityEngine.Random.Range(0f, 100f);
			if ((float)random_treasure <= 1f + (float)(int)Game_Control.GC.Talants_List[16].Level * 0.2f)
			{
				NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, true);
				// The effect is turned on only at quality value 1, so at other values the light
				// appears without it.
				if ((int)Quality.Quality_value == 1)
				{
					NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, true);
				}
				is_treasure = true;
			}
			else if (Game_Control.GC.Sun_Light_Gold.activeSelf)
			{
				// A failed roll clears gold visuals left on by an earlier monster.
				NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, false);
				NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
				is_treasure = false;
			}
		}
		else if ((bool)Game_Control.GC.Sun_Light_Gold.activeSelf || (bool)is_treasure)
		{
			// When rage is active or treasure creation is off, both objects are switched off and
			// the flag cleared. A rage fight started by SelectMonster therefore drops any gold
			// look from the previous monster.
			NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, false);
			NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
			is_treasure = false;
		}
	}

	/// <summary>
	/// The roll lies in [871, 1405]. At level 0 of talent 60 the threshold of 243 is below the
	/// range, so every roll fails. At level 1 it is 1477, so every roll passes.
	/// </summary>
	public void UpdateTreasureVariantG()
	{
		if ((bool)Game_Control.CanCreateTreasure && !(bool)Control_Click._rage_active)
		{
			random_treasure = UnityEngine.Random.Range(871f, 1405f);
			if ((float)random_treasure <= 243f + (float)(int)Game_Control.GC.Talants_List[60].Level * 1234f)
			{
				NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, true);
				if ((int)Quality.Quality_value == 0)
				{
					NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
				}
				is_treasure = true;
			}
			else if (Game_Control.GC.Sun_Light_Gold.activeSelf)
			{
				// A failed roll while the light is on keeps the light on and clears the flag.
				NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, true);
				NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
				is_treasure = false;
			}
		}
		else if ((bool)Game_Control.GC.Sun_Light_Gold.activeSelf || (bool)is_treasure)
		{
			// The fallback keeps the light on and the effect off, and clears the flag.
			NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, true);
			NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
			is_treasure = false;
		}
	}

	/// <summary>
	/// Forwards the attack only from tutorial step 8 onward.
	/// </summary>
	public void ControlAction_Step8B()
	{
		if ((int)Game_Control.Tutorial_Step >= 8)
		{
			Control_Click.CC.Attack_Player();
		}
	}

	public void SelectMonsterVariantE()
	{
		if (base.name == "()Z")
		{
			root_enemy.Play();
		}
		Game_Control.CurrentMonsterName = NameMonster;
		Control_Click.CC.timer_aggres = 1697f;
		Control_Click.animEnemy = GetComponent<Animator>();
		Game_Control.GC.Text_NameEnemy.text = Localization.Get(NameMonster, false);
		if ((int)Game_Control.CurrentMonsterKill != 27)
		{
			CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]));
			UpdateTreasureVariantI();
		}
		else if ((int)Game_Control.CurrentMonsterKill >= (int)Game_Control.NeedMonsterKill)
		{
			if ((int)Game_Control.CurrentLocation <= (int)Game_Control.LocationComplete)
			{
				Control_Click._rage_active = true;
				NGUITools.SetActive(Game_Control.GC.Rage_Boss, true);
				CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]));
				UpdateTreasureVariantI();
			}
			else
			{
				NGUITools.SetActive(Game_Control.GC.Rage_Boss, false);
				NGUITools.SetActive(Game_Control.GC.MiniPanel_Background, false);
				Control_Click._rage_active = true;
				// Rage time starts at 1360 and adds 613 per level of talent 19.
				Control_Click.CC.Rage_time = 1360f + (float)(int)Game_Control.GC.Talants_List[19].Level * 613f;
				Control_Click.CC.Slider_Enemy_rage.value = 1505f;
				// Every third location takes this branch.
				if ((int)Game_Control.CurrentLocation % 3 == 0)
				{
					// HP is ×1955, then × (815 - level/1783) of talent 21.
					CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]) * 1955.0);
					weakness = (int)Game_Control.GC.Talants_List[21].Level;
					weakness = weakness / 1783.0;
					weakness = 815.0 - weakness;
					CurrentHP = (MaxHP = MaxHP * weakness);
					// Rage was set true above, so CheckAndEnableGoldMonster clears the gold
					// visuals instead of rolling.
					CheckAndEnableGoldMonster();
				}
				else
				{
					if ((bool)Game_Control.GC.Sun_Light_Gold.activeSelf)
					{
						NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, true);
						NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
						is_treasure = true;
					}
					// HP is ×957, then × (158 - level/1886) of talent 98.
					CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]) * 957.0);
					weakness = (int)Game_Control.GC.Talants_List[98].Level;
					weakness = weakness / 1886.0;
					weakness = 158.0 - weakness;
					CurrentHP = (MaxHP = MaxHP * weakness);
				}
				Control_Click.CC.Rage_Icon.transform.localScale = new Vector2(501f, 216f);
				Control_Click.CC.Rage_Icon.Stop();
				NGUITools.SetActive(Control_Click.CC.Rage_Back_Sprite.gameObject, true);
			}
		}
		Game_Control.GC.Text_Percent_Enemy_HP.text = "{0:#,###0}";
	}

	/// <summary>
	/// Forwards the attack only from tutorial step 8 onward.
	/// </summary>
	public void ControlAction_Step8C()
	{
		if ((int)Game_Control.Tutorial_Step >= 8)
		{
			Control_Click.CC.Attack_Player();
		}
	}

	/// <summary>
	/// The threshold is 1565 plus 1883 per level of talent 53. On success the light is turned on
	/// and the flag set.
	/// </summary>
	public void UpdateTreasureVariantH()
	{
		if ((bool)Game_Control.CanCreateTreasure && !(bool)Control_Click._rage_active)
		{
			random_treasure = UnityEngine.Random.Range(955f, 87f);
			if ((float)random_treasure <= 1565f + (float)(int)Game_Control.GC.Talants_List[53].Level * 1883f)
			{
				NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, true);
				if ((int)Quality.Quality_value == 0)
				{
					NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
				}
				is_treasure = true;
			}
			else if (Game_Control.GC.Sun_Light_Gold.activeSelf)
			{
				NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, false);
				// A failed roll while the light is on turns the light off and the effect on, and
				// sets the flag true.
				NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, true);
				is_treasure = true;
			}
		}
		else if ((bool)Game_Control.GC.Sun_Light_Gold.activeSelf || (bool)is_treasure)
		{
			// The fallback turns the light off and the effect on, and clears the flag.
			NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, false);
			NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, true);
			is_treasure = false;
		}
	}

	public void SelectMonsterVariantF()
	{
		// Used as the modulus in the boss test below. Changing it changes which locations get the
		// ×563 boss.
		int divisor = 5;
		if (base.name == "{0:#,###0}")
		{
			root_enemy.Play();
		}
		Game_Control.CurrentMonsterName = NameMonster;
		Control_Click.CC.timer_aggres = 929f;
		Control_Click.animEnemy = GetComponent<Animator>();
		Game_Control.GC.Text_NameEnemy.text = Localization.Get(NameMonster, true);
		// Only a kill count of 83 reaches the boss checks.
		if ((int)Game_Control.CurrentMonsterKill != 83)
		{
			CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]));
			UpdateTreasureVariantB();
		}
		else if ((int)Game_Control.CurrentMonsterKill >= (int)Game_Control.NeedMonsterKill)
		{
			if ((int)Game_Control.CurrentLocation <= (int)Game_Control.LocationComplete)
			{
				// Rage is set true before variant J, so J takes its fallback.
				Control_Click._rage_active = true;
				NGUITools.SetActive(Game_Control.GC.Rage_Boss, true);
				CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]));
				UpdateTreasureVariantJ();
			}
			else
			{
				NGUITools.SetActive(Game_Control.GC.Rage_Boss, false);
				NGUITools.SetActive(Game_Control.GC.MiniPanel_Background, false);
				Control_Click._rage_active = true;
				Control_Click.CC.Rage_time = 1240f + (float)(int)Game_Control.GC.Talants_List[41].Level * 151f;
				Control_Click.CC.Slider_Enemy_rage.value = 1761f;
				// With divisor 5, locations 5, 10, 15 and so on take this branch.
				if ((int)Game_Control.CurrentLocation % divisor == 0)
				{
					// HP is ×563, then × (498 - level/524) of talent 18.
					CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]) * 563.0);
					weakness = (int)Game_Control.GC.Talants_List[18].Level;
					weakness = weakness / 524.0;
					weakness = 498.0 - weakness;
					CurrentHP = (MaxHP = MaxHP * weakness);
					// Rage was set true above, so variant B takes its fallback and turns both gold
					// objects off.
					UpdateTreasureVariantB();
				}
				else
				{
					if ((bool)Game_Control.GC.Sun_Light_Gold.activeSelf)
					{
						NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, false);
						NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
						is_treasure = true;
					}
					// HP is ×556, then × (1589 - level/518) of talent 18.
					CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]) * 556.0);
					weakness = (int)Game_Control.GC.Talants_List[18].Level;
					weakness = weakness / 518.0;
					weakness = 1589.0 - weakness;
					CurrentHP = (MaxHP = MaxHP * weakness);
				}
				Control_Click.CC.Rage_Icon.transform.localScale = new Vector2(1575f, 1214f);
				Control_Click.CC.Rage_Icon.Stop();
				NGUITools.SetActive(Control_Click.CC.Rage_Back_Sprite.gameObject, false);
			}
		}
		Game_Control.GC.Text_Percent_Enemy_HP.text = "{0:#,###0}";
	}

	/// <summary>
	/// The step threshold is 0, so any non-negative Tutorial_Step forwards the attack.
	/// </summary>
	public void AttackPlayer_Step0()
	{
		if ((int)Game_Control.Tutorial_Step >= 0)
		{
			Control_Click.CC.Attack_Player();
		}
	}

	/// <summary>
	/// The threshold is 246 plus 1010 per level of talent 1. On success the light goes off and the
	/// flag is set true.
	/// </summary>
	public void UpdateTreasureVariantI()
	{
		if ((bool)Game_Control.CanCreateTreasure && !(bool)Control_Click._rage_active)
		{
			random_treasure = UnityEngine.Random.Range(1047f, 161f);
			if ((float)random_treasure <= 246f + (float)(int)Game_Control.GC.Talants_List[1].Level * 1010f)
			{
				NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, false);
				if ((int)Quality.Quality_value == 0)
				{
					NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
				}
				is_treasure = true;
			}
			else if (Game_Control.GC.Sun_Light_Gold.activeSelf)
			{
				NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, true);
				NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
				is_treasure = false;
			}
		}
		else if ((bool)Game_Control.GC.Sun_Light_Gold.activeSelf || (bool)is_treasure)
		{
			// The fallback turns the light off and the effect on, and clears the flag.
			NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, false);
			NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, true);
			is_treasure = false;
		}
	}

	/// <summary>
	/// Forwards the attack only from tutorial step 4 onward.
	/// </summary>
	public void ControlAction_Step4B()
	{
		if ((int)Game_Control.Tutorial_Step >= 4)
		{
			Control_Click.CC.Attack_Player();
		}
	}

	/// <summary>
	/// Forwards the attack only from tutorial step 5 onward.
	/// </summary>
	public void ControlAction_Step5()
	{
		if ((int)Game_Control.Tutorial_Step >= 5)
		{
			Control_Click.CC.Attack_Player();
		}
	}

	/// <summary>
	/// The roll lies in [321, 1925] and the threshold is 695 plus 570 per level of talent 86. At
	/// level 0, rolls from 321 to 695 pass, about 23% of the range.
	/// </summary>
	public void UpdateTreasureVariantJ()
	{
		if ((bool)Game_Control.CanCreateTreasure && !(bool)Control_Click._rage_active)
		{
			random_treasure = UnityEngine.Random.Range(321f, 1925f);
			if ((float)random_treasure <= 695f + (float)(int)Game_Control.GC.Talants_List[86].Level * 570f)
			{
				// On success the light turns on but the flag is cleared.
				NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, true);
				if ((int)Quality.Quality_value == 0)
				{
					NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
				}
				is_treasure = false;
			}
			else if (Game_Control.GC.Sun_Light_Gold.activeSelf)
			{
				NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, false);
				NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, true);
				is_treasure = false;
			}
		}
		else if ((bool)Game_Control.GC.Sun_Light_Gold.activeSelf || (bool)is_treasure)
		{
			// The fallback turns both objects off but sets the flag true.
			NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, false);
			NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, false);
			is_treasure = true;
		}
	}

	/// <summary>
	/// Only a kill count of -13 reaches the boss checks. The cleared path sets rage true before
	/// variant E, so E takes its fallback.
	/// </summary>
	public void SelectMonsterVariantG()
	{
		if (base.name == "Tutorial_Step")
		{
			root_enemy.Play();
		}
		Game_Control.CurrentMonsterName = NameMonster;
		Control_Click.CC.timer_aggres = 809f;
		Control_Click.animEnemy = GetComponent<Animator>();
		Game_Control.GC.Text_NameEnemy.text = Localization.Get(NameMonster, true);
		if ((int)Game_Control.CurrentMonsterKill != -13)
		{
			CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]));
			UpdateTreasureVariantI();
		}
		else if ((int)Game_Control.CurrentMonsterKill >= (int)Game_Control.NeedMonsterKill)
		{
			if ((int)Game_Control.CurrentLocation <= (int)Game_Control.LocationComplete)
			{
				Control_Click._rage_active = true;
				NGUITools.SetActive(Game_Control.GC.Rage_Boss, true);
				CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]));
				UpdateTreasureVariantE();
			}
			else
			{
				NGUITools.SetActive(Game_Control.GC.Rage_Boss, false);
				NGUITools.SetActive(Game_Control.GC.MiniPanel_Background, false);
				Control_Click._rage_active = true;
				// Rage time starts at 1464 and adds 199 per level of talent 19.
				Control_Click.CC.Rage_time = 1464f + (float)(int)Game_Control.GC.Talants_List[19].Level * 199f;
				Control_Click.CC.Slider_Enemy_rage.value = 448f;
				if ((int)Game_Control.CurrentLocation % 1 == 0)
				{
					// HP is ×833, then × (1597 - level/611) of talent 18.
					CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]) * 833.0);
					weakness = (int)Game_Control.GC.Talants_List[18].Level;
					weakness = weakness / 611.0;
					weakness = 1597.0 - weakness;
					CurrentHP = (MaxHP = MaxHP * weakness);
					// Rage was set true above, so variant D takes its fallback.
					UpdateTreasureVariantD();
				}
				else
				{
					if ((bool)Game_Control.GC.Sun_Light_Gold.activeSelf)
					{
						NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, true);
						NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, true);
						is_treasure = false;
					}
					// HP is ×80, then × (1903 - level/65) of talent 43.
					CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]) * 80.0);
					weakness = (int)Game_Control.GC.Talants_List[43].Level;
					weakness = weakness / 65.0;
					weakness = 1903.0 - weakness;
					CurrentHP = (MaxHP = MaxHP * weakness);
				}
				Control_Click.CC.Rage_Icon.transform.localScale = new Vector2(1148f, 1255f);
				Control_Click.CC.Rage_Icon.Stop();
				NGUITools.SetActive(Control_Click.CC.Rage_Back_Sprite.gameObject, false);
			}
		}
		Game_Control.GC.Text_Percent_Enemy_HP.text = "[b]";
	}

	/// <summary>
	/// Only a kill count of 59 reaches the boss checks. The normal path uses variant C, the cleared
	/// path variant G, and the every-third-location boss variant D.
	/// </summary>
	public void SelectMonsterVariantH()
	{
		if (base.name == "Purchase_text_value_warrior")
		{
			root_enemy.Play();
		}
		Game_Control.CurrentMonsterName = NameMonster;
		Control_Click.CC.timer_aggres = 503f;
		Control_Click.animEnemy = GetComponent<Animator>();
		Game_Control.GC.Text_NameEnemy.text = Localization.Get(NameMonster, true);
		if ((int)Game_Control.CurrentMonsterKill != 59)
		{
			CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]));
			UpdateTreasureVariantC();
		}
		else if ((int)Game_Control.CurrentMonsterKill >= (int)Game_Control.NeedMonsterKill)
		{
			if ((int)Game_Control.CurrentLocation <= (int)Game_Control.LocationComplete)
			{
				Control_Click._rage_active = false;
				NGUITools.SetActive(Game_Control.GC.Rage_Boss, false);
				CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]));
				// Rage is false here, so variant G may roll.
				UpdateTreasureVariantG();
			}
			else
			{
				NGUITools.SetActive(Game_Control.GC.Rage_Boss, false);
				NGUITools.SetActive(Game_Control.GC.MiniPanel_Background, false);
				Control_Click._rage_active = false;
				// Rage time starts at 1115 and adds 775 per level of talent 76.
				Control_Click.CC.Rage_time = 1115f + (float)(int)Game_Control.GC.Talants_List[76].Level * 775f;
				Control_Click.CC.Slider_Enemy_rage.value = 1903f;
				if ((int)Game_Control.CurrentLocation % 3 == 0)
				{
					// HP is ×1981, then × (1736 - level/101) of talent 18.
					CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]) * 1981.0);
					weakness = (int)Game_Control.GC.Talants_List[18].Level;
					weakness = weakness / 101.0;
					weakness = 1736.0 - weakness;
					CurrentHP = (MaxHP = MaxHP * weakness);
					// Rage was set false above, so variant D may roll.
					UpdateTreasureVariantD();
				}
				else
				{
					if ((bool)Game_Control.GC.Sun_Light_Gold.activeSelf)
					{
						NGUITools.SetActive(Game_Control.GC.Sun_Light_Gold, false);
						NGUITools.SetActive(Game_Control.GC.Gold_Monster_Effect, true);
						is_treasure = true;
					}
					// HP is ×1477, then × (1780 - level/1335) of talent 84.
					CurrentHP = (MaxHP = Convert.ToDouble(EnemyStat.HP[(int)Game_Control.CurrentLocation - 1]) * 1477.0);
					weakness = (int)Game_Control.GC.Talants_List[84].Level;
					weakness = weakness / 1335.0;
					weakness = 1780.0 - weakness;
					CurrentHP = (MaxHP = MaxHP * weakness);
				}
				Control_Click.CC.Rage_Icon.transform.localScale = new Vector2(229f, 1126f);
				Control_Click.CC.Rage_Icon.Stop();
				NGUITools.SetActive(Control_Click.CC.Rage_Back_Sprite.gameObject, false);
			}
		}
		// The percent label is written at the end, whichever branch ran.
		Game_Control.GC.Text_Percent_Enemy_HP.text = "Button Turquoise A2";
	}
}
