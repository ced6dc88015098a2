/*
 * Runs the player's skills. UseSkill and StopSkill take a skill number from 1 to 9 and pass it to
 * that skill's routine. Most use routines count and save the use, then raise a static active flag
 * that other classes can read without a reference. Some also spend mana, start a cooldown, damage
 * the current enemy, or trigger stat and craft recalculation. Awake sets the SC singleton and
 * restores saved state. Update regenerates one mana point per 60-second countdown, then refreshes
 * the MP display, saves it and re-checks every slot's mana.
 */
using UnityEngine;

public partial class Skill_Control : MonoBehaviour
{
  /// <summary>
  /// Singleton reference, assigned in Awake, so it is null until this component has awoken.
  /// </summary>
  public static Skill_Control SC;
  public Skill_Slots[] Slots_Panel;
  public UILabel[] Text_Timer_Active;
  public UILabel[] Text_Timer_Restore;
  public UISprite Icon_skill_mercenary_talants;
  public GameObject Skill_Setup_Part_3;
  public UILabel Text_Name_Skill_In_Setup;
  public UILabel Text_Info_Skill_In_Setup;
  /// <summary>
  /// Per-skill arrays indexed by skill number minus one; Skill_3_Use reads index 2 for skill 3.
  /// </summary>
  public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat[] Time_Active_Skill;
  public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat[] Timer_Restore_Skill;
  public UISprite Button_Select_Skill;
  /// <summary>
  /// Static flags, set true by the matching use routine and false by the matching stop routine;
  /// only Skill_9_Active is saved and loaded.
  /// </summary>
  public static CodeStage.AntiCheat.ObscuredTypes.ObscuredBool Skill_9_Active;
  public static CodeStage.AntiCheat.ObscuredTypes.ObscuredBool Skill_8_Active;
  public static CodeStage.AntiCheat.ObscuredTypes.ObscuredBool Skill_7_Active;
  public static CodeStage.AntiCheat.ObscuredTypes.ObscuredBool Skill_6_Active;
  public static CodeStage.AntiCheat.ObscuredTypes.ObscuredBool Skill_5_Active;
  public static CodeStage.AntiCheat.ObscuredTypes.ObscuredBool Skill_4_Active;
  public static CodeStage.AntiCheat.ObscuredTypes.ObscuredBool Skill_1_Active;
  public static CodeStage.AntiCheat.ObscuredTypes.ObscuredBool Skill_2_Active;
  public GameObject Skill_9_go_Activated;
  /// <summary>
  /// Holds 20 while skill 5 is active and 0 otherwise; Awake also resets it to 0.
  /// </summary>
  public static CodeStage.AntiCheat.ObscuredTypes.ObscuredInt Skill_5_percent;
  public Skill_Active[] Skill_act;
  /// <summary>
  /// Seconds left until the next mana point; loaded in Awake with a default of 60 and counted down
  /// in Update.
  /// </summary>
  public static CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat timer_restore_mp;
  public Color mana_enought_col;
  public Color mana_not_enought_col;

  private void Skill_5_Use()
  {
    // The use counter is incremented and then written under a key matching its name, so the saved
    // count always equals the in-memory one after a use.
    ++Statistic.Stat_Use_Skill_5;
    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Stat_Use_Skill_5", (int) Statistic.Stat_Use_Skill_5);
    Skill_5_Active = (CodeStage.AntiCheat.ObscuredTypes.ObscuredBool) true;
    Skill_5_percent = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt) 20;
  }

  public void Skill_1_Use()
  {
    ++Statistic.Stat_Use_Skill_1;
    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Stat_Use_Skill_1", (int) Statistic.Stat_Use_Skill_1);
    Skill_1_Active = (CodeStage.AntiCheat.ObscuredTypes.ObscuredBool) true;
    // Besides raising the flag, sets Control_Click's time_skill_1 to 0.1.
    Control_Click.CC.time_skill_1 = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat) 0.1f;
  }

  private void Skill_6_Use()
  {
    ++Statistic.Stat_Use_Skill_6;
    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Stat_Use_Skill_6", (int) Statistic.Stat_Use_Skill_6);
    Skill_6_Active = (CodeStage.AntiCheat.ObscuredTypes.ObscuredBool) true;
  }

  private void Skill_3_Use()
  {
    // Runs only with a living target; with no enemy or HP at or below zero, nothing happens: no
    // mana is spent, no use is counted and no cooldown starts.
    if ((Object) Control_Click.CurrentEnemy != (Object) null && (double) Control_Click.CurrentEnemy.CurrentHP > 0.0)
    {
      ++Statistic.Stat_Use_Skill_3;
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Stat_Use_Skill_3", (int) Statistic.Stat_Use_Skill_3);
      // Costs 20 MP, and the slider shows current over max, e.g. 50 of 100 becomes 30 of 100 and a
      // slider value of 0.3.
      Game_Control.Player_MP_Current = (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble) ((double) Game_Control.Player_MP_Current - 20.0);
      Game_Control.GC.Player_MP_Slider.value = (float) (double) Game_Control.Player_MP_Current / (float) (double) Game_Control.Player_MP_Max;
      Game_Control.GC.Text_Percent_Player_MP.text = "[b]" + string.Format("{0:#,###0}", (object) string.Concat((object) Game_Control.Player_MP_Current, (object) " / ", (object) Game_Control.Player_MP_Max));
      Game_Control.GC.Text_Player_MP.text = string.Format(Localization.Get("mp_player", true), (object) Game_Control.Player_MP_Current, (object) Game_Control.Player_MP_Max);
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetDouble("Player_MP_Current", (double) Game_Control.Player_MP_Current);
      // Shows slot 2's restore-timer label, loads its Skill_Active with this skill's restore time,
      // and enables that script.
      NGUITools.SetActive(this.Slots_Panel[2].GetComponent<Skill_Active>().Text_Timer_Restore.gameObject, true);
      this.Slots_Panel[2].Skill_active_scripts.Timer_Restore = this.Timer_Restore_Skill[2];
      this.Slots_Panel[2].Skill_active_scripts.enabled = true;
      Enemy currentEnemy = Control_Click.CurrentEnemy;
      // Deals the click damage times 100, e.g. Damage 15 removes 1500 HP; nothing here clamps HP
      // at zero.
      currentEnemy.CurrentHP = (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble) ((double) currentEnemy.CurrentHP - (double) Control_Click.Damage * 100.0);
    }
  }

  public void Skill_5_Stop()
  {
    Skill_5_Active = (CodeStage.AntiCheat.ObscuredTypes.ObscuredBool) false;
    Skill_5_percent = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt) 0;
  }

  private void Update()
  {
    // While paused or at full mana, Update exits before the countdown, so the timer does not tick
    // in either state.
    if ((bool) Control_Click.pause_agress || (double) Game_Control.Player_MP_Current >= (double) Game_Control.Player_MP_Max)
      return;
    if ((double) (float) Skill_Control.timer_restore_mp > 0.0)
    {
      // The countdown runs on frame time, so regeneration follows real seconds whatever the frame
      // rate.
      Skill_Control.timer_restore_mp = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat) ((float) Skill_Control.timer_restore_mp - Time.deltaTime);
    }
    else
    {
      // Once the timer reaches zero or below, it restarts at 60 and exactly one point is added, so
      // at most one point is gained per frame.
      Skill_Control.timer_restore_mp = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat) 60f;
      Game_Control.Player_MP_Current = (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble) ((double) Game_Control.Player_MP_Current + 1.0);
      // Caps MP at the maximum, e.g. a max of 100 with 100.5 current becomes 100.
      if ((double) Game_Control.Player_MP_Current > (double) Game_Control.Player_MP_Max)
        Game_Control.Player_MP_Current = Game_Control.Player_MP_Max;
      Game_Control.GC.Player_MP_Slider.value = (float) (double) Game_Control.Player_MP_Current / (float) (double) Game_Control.Player_MP_Max;
      Game_Control.GC.Text_Percent_Player_MP.text = "[b]" + string.Format("{0:#,###0}", (object) string.Concat((object) Game_Control.Player_MP_Current, (object) " / ", (object) Game_Control.Player_MP_Max));
      Game_Control.GC.Text_Player_MP.text = string.Format(Localization.Get("mp_player", true), (object) Game_Control.Player_MP_Current, (object) Game_Control.Player_MP_Max);
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetDouble("Player_MP_Current", (double) Game_Control.Player_MP_Current);
      // The saved timer on this path is always the freshly reset 60.
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("timer_restore_mp", (float) Skill_Control.timer_restore_mp);
      // MP has just changed, so each slot re-evaluates whether its skill is affordable.
      this.StartCheckManaCost();
    }
  }

  public void Skill_7_Stop()
  {
    Skill_7_Active = (CodeStage.AntiCheat.ObscuredTypes.ObscuredBool) false;
    // Clearing the flag and then calling CheckBonusCraft mirrors Skill_7_Use, so a craft-bonus
    // check follows every change of the flag.
    Game_Control.GC.CheckBonusCraft();
  }

  public void Skill_2_Stop()
  {
    Skill_2_Active = (CodeStage.AntiCheat.ObscuredTypes.ObscuredBool) false;
  }

  public void Skill_4_Stop()
  {
    Skill_4_Active = (CodeStage.AntiCheat.ObscuredTypes.ObscuredBool) false;
    // Skill_4_Use and Skill_4_Stop both flip the flag and then call CheckStats with the same
    // arguments, so stats are recalculated on every change.
    Game_Control.GC.CheckStats(false, (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble) 0.0, (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt) 0);
  }

  private void Skill_2_Use()
  {
    ++Statistic.Stat_Use_Skill_2;
    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Stat_Use_Skill_2", (int) Statistic.Stat_Use_Skill_2);
    Skill_2_Active = (CodeStage.AntiCheat.ObscuredTypes.ObscuredBool) true;
    Control_Click.CC.time_skill_2 = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat) 0.1f;
  }

  private void Skill_8_Use()
  {
    ++Statistic.Stat_Use_Skill_8;
    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Stat_Use_Skill_8", (int) Statistic.Stat_Use_Skill_8);
    Skill_8_Active = (CodeStage.AntiCheat.ObscuredTypes.ObscuredBool) true;
  }

  public void StartCheckManaCost()
  {
    // Calls CheckMana on every slot in the panel; an empty array makes this a no-op.
    for (int index = 0; index < this.Slots_Panel.Length; ++index)
      this.Slots_Panel[index].CheckMana();
  }

  private void Skill_4_Use()
  {
    ++Statistic.Stat_Use_Skill_4;
    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Stat_Use_Skill_4", (int) Statistic.Stat_Use_Skill_4);
    Skill_4_Active = (CodeStage.AntiCheat.ObscuredTypes.ObscuredBool) true;
    Game_Control.GC.CheckStats(false, (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble) 0.0, (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt) 0);
  }

  private void Skill_7_Use()
  {
    ++Statistic.Stat_Use_Skill_7;
    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Stat_Use_Skill_7", (int) Statistic.Stat_Use_Skill_7);
    Skill_7_Active = (CodeStage.AntiCheat.ObscuredTypes.ObscuredBool) true;
    Game_Control.GC.CheckBonusCraft();
  }

  /// <summary>
  /// Numbers outside 1 to 9 match no case and do nothing.
  /// </summary>
  public void UseSkill(CodeStage.AntiCheat.ObscuredTypes.ObscuredInt skill)
  {
    switch ((int) skill)
    {
      case 1:
        this.Skill_1_Use();
        break;
      case 2:
        this.Skill_2_Use();
        break;
      case 3:
        this.Skill_3_Use();
        break;
      case 4:
        this.Skill_4_Use();
        break;
      case 5:
        this.Skill_5_Use();
        break;
      case 6:
        this.Skill_6_Use();
        break;
      case 7:
        this.Skill_7_Use();
        break;
      case 8:
        this.Skill_8_Use();
        break;
      case 9:
        this.Skill_9_Use();
        break;
    }
  }

  public void Skill_6_Stop()
  {
    Skill_6_Active = (CodeStage.AntiCheat.ObscuredTypes.ObscuredBool) false;
  }

  public void Skill_8_Stop()
  {
    Skill_8_Active = (CodeStage.AntiCheat.ObscuredTypes.ObscuredBool) false;
  }

  /// <summary>
  /// Skill_3_Use sets no active flag, so there is no state here to clear.
  /// </summary>
  public void Skill_3_Stop()
  {
  }

  private void Awake()
  {
    // Assigned before the saved state is read, so SC is available as soon as Awake has run.
    Skill_Control.SC = this;
    // Reloads whether skill 9 was already used and, if so, shows its activated indicator again.
    Skill_Control.Skill_9_Active = (CodeStage.AntiCheat.ObscuredTypes.ObscuredBool) CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetBool("Skill_9_Active", false);
    if ((bool) Skill_Control.Skill_9_Active)
      NGUITools.SetActive(this.Skill_9_go_Activated, true);
    // Restores the mana countdown, or uses 60 seconds when nothing was saved.
    Skill_Control.timer_restore_mp = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat) CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetFloat("timer_restore_mp", 60f);
    Skill_Control.Skill_5_percent = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt) 0;
  }

  private void Skill_9_Use()
  {
    // Skill 9 can be used once: when its flag is already true the call returns without spending
    // anything, and because the flag is saved this still holds after a restart.
    if ((bool) Skill_Control.Skill_9_Active)
      return;
    ++Statistic.Stat_Use_Skill_9;
    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Stat_Use_Skill_9", (int) Statistic.Stat_Use_Skill_9);
    // Costs 90 MP, with the same display refresh and save as skill 3.
    Game_Control.Player_MP_Current = (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble) ((double) Game_Control.Player_MP_Current - 90.0);
    Game_Control.GC.Player_MP_Slider.value = (float) (double) Game_Control.Player_MP_Current / (float) (double) Game_Control.Player_MP_Max;
    Game_Control.GC.Text_Percent_Player_MP.text = "[b]" + string.Format("{0:#,###0}", (object) string.Concat((object) Game_Control.Player_MP_Current, (object) " / ", (object) Game_Control.Player_MP_Max));
    Game_Control.GC.Text_Player_MP.text = string.Format(Localization.Get("mp_player", true), (object) Game_Control.Player_MP_Current, (object) Game_Control.Player_MP_Max);
    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetDouble("Player_MP_Current", (double) Game_Control.Player_MP_Current);
    Skill_Control.Skill_9_Active = (CodeStage.AntiCheat.ObscuredTypes.ObscuredBool) true;
    // Saved immediately so Awake can restore the used state on the next run.
    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetBool("Skill_9_Active", true);
    NGUITools.SetActive(this.Skill_9_go_Activated, true);
  }

  public void StopSkill(CodeStage.AntiCheat.ObscuredTypes.ObscuredInt skill)
  {
    // A skill of -1 returns at once; other numbers outside 1 to 9 pass through the switch without
    // effect.
    if ((int) skill == -1)
      return;
    switch ((int) skill)
    {
      case 1:
        this.Skill_1_Stop();
        break;
      case 2:
        this.Skill_2_Stop();
        break;
      case 3:
        this.Skill_3_Stop();
        break;
      case 4:
        this.Skill_4_Stop();
        break;
      case 5:
        this.Skill_5_Stop();
        break;
      case 6:
        this.Skill_6_Stop();
        break;
      case 7:
        this.Skill_7_Stop();
        break;
      case 8:
        this.Skill_8_Stop();
        break;
      case 9:
        this.Skill_9_Stop();
        break;
    }
  }

  public void Skill_1_Stop()
  {
    Skill_1_Active = (CodeStage.AntiCheat.ObscuredTypes.ObscuredBool) false;
  }

  /// <summary>
  /// Skill 9's flag and saved value stay true because nothing here clears them.
  /// </summary>
  public void Skill_9_Stop()
  {
  }
}
