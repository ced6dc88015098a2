/*
 * A Unity component for one level-select slot. Each ChangeLocation variant first checks whether
 * this slot's NumberLoc is close enough to Game_Control.LocationComplete. It refuses to move ahead
 * of completed progress while the player is dead. Otherwise it makes this slot the current
 * location, reparents the shared selection marker under it and arms a monster resurrection. The
 * variants differ only in window width, thresholds, timer values and flags. The parameterless
 * Invoke wrappers and the Anim_click methods call into them. All of them read and write static
 * state on Game_Control and Control_Click, so the last slot selected decides that state.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Location : MonoBehaviour
{
    /// <summary>
    /// Compared directly against Game_Control.LocationComplete, so it must use the same numbering
    /// as completed progress.
    /// </summary>
    public ObscuredInt NumberLoc;
    public UILabel Text_Level;
    public Animation slot_anim;
    public Animation slot_block;
    public GameObject icon_arrow;

    /// <summary>
    /// Static and shared by every slot, so it holds the Prev_Location of whichever slot was
    /// selected most recently.
    /// </summary>
    public static Location Prev_stat_Location;
    /// <summary>
    /// Applied as a localPosition after the marker is reparented, so it is an offset from the
    /// selected slot, not a world position.
    /// </summary>
    public static Vector2 select_current_level_position = new Vector2(0.0f, -25.0f);
    public Location Prev_Location;

    /// <summary>
    /// Every Anim_click variant restarts slot_anim from the start via Stop then Play, and does
    /// nothing while attacks are blocked.
    /// </summary>
    public void Anim_click_1()
    {
        if (Control_Click.block_attack)
        {
            return;
        }
        slot_anim.Stop();
        slot_anim.Play();
    }

    /// <summary>
    /// Parameterless wrappers give the non-timed and timed variants an entry point that takes no
    /// arguments.
    /// </summary>
    public void InvokeChangeLocation_3()
    {
        ChangeLocation_3(false);
    }

    public void Anim_click_2()
    {
        if (Control_Click.block_attack)
        {
            return;
        }
        slot_anim.Stop();
        slot_anim.Play();
    }

    /// <summary>
    /// With a true, arms the change-location timer and panels before anything else. Those settings
    /// stay even when the block_attack check then returns early.
    /// </summary>
    public void ChangeLocation_1(bool a)
    {
        if (a)
        {
            Game_Control.CanCreateTreasure = false;
            Game_Control.timer_change_location = (ObscuredFloat)137;
            Game_Control.GC.Timer_Wait_Change_Level.SetActive(true);
            Game_Control.GC.Block_Change_Loc.SetActive(false);
        }
        if (a && Control_Click.block_attack)
        {
            return;
        }
        // Window check. With LocationComplete 3, slots up to 8 pass (3+6 > 8). Slot 9 skips
        // straight to CraftBonusLevel_Check.
        if (Game_Control.LocationComplete + 6 > NumberLoc)
        {
            if (Game_Control.Sound)
            {
                GetComponent<AudioSource>().Play();
            }
            // Moving beyond completed progress is refused while the player is dead and
            // CurrentMonsterKill is at least the threshold. This path returns before
            // CraftBonusLevel_Check.
            if (NumberLoc > Game_Control.LocationComplete && Game_Control.PlayerDead && Game_Control.CurrentMonsterKill >= -95)
            {
                Control_Click.CC.Dead_Info.Stop();
                Control_Click.CC.Dead_Info.Play();
                Game_Control.GC.Dead_Skull.SetActive(false);
                Control_Click.CC.Text_Dead_On_Boss.text = Localization.Get("()Landroid/app/PendingIntent;");
                slot_block.Play();
                return;
            }
            Prev_stat_Location = Prev_Location;
            Game_Control.GC.Select_Current_Level.gameObject.SetActive(true);
            // Runs before block_attack is cleared, so the click animation plays only if attacks
            // were not already blocked.
            Anim_click_2();
            Control_Click.block_attack = false;
            Game_Control.CurrentLocation = NumberLoc;
            Game_Control.GC.LevelCheck(false);

            // Arms a resurrection only if an enemy exists and none is pending, so a repeated
            // selection does not reset a running countdown.
            if (Control_Click.CurrentEnemy != null && !Control_Click.Ressurect)
            {
                Control_Click.CC.TimeRessurectMonster = 751;
                Control_Click.Ressurect = true;
            }
            // Reparenting must come first, because localPosition is then measured from this slot
            // rather than from the marker's previous parent.
            Game_Control.GC.Select_Current_Level.parent = transform;
            Game_Control.GC.Select_Current_Level.localPosition = select_current_level_position;
        }
        // Reached both after a successful change and when the slot is outside the window, but not
        // after either early return.
        Game_Control.GC.CraftBonusLevel_Check();
    }

    public void InvokeChangeLocation()
    {
        ChangeLocation(false);
    }

    public void Anim_click_3()
    {
        if (Control_Click.block_attack)
        {
            return;
        }
        slot_anim.Stop();
        slot_anim.Play();
    }

    /// <summary>
    /// Same flow as ChangeLocation_1. Here the window is LocationComplete + 3, treasure creation is
    /// enabled, the marker is hidden and LevelCheck receives true.
    /// </summary>
    public void ChangeLocation_2(bool a)
    {
        if (a)
        {
            Game_Control.CanCreateTreasure = true;
            Game_Control.timer_change_location = (ObscuredFloat)1952;
            Game_Control.GC.Timer_Wait_Change_Level.SetActive(false);
            Game_Control.GC.Block_Change_Loc.SetActive(true);
        }
        if (a && Control_Click.block_attack)
        {
            return;
        }
        // With LocationComplete 3, slots up to 5 pass, since 3+3 > 5 but not > 6.
        if (Game_Control.LocationComplete + 3 > NumberLoc)
        {
            if (Game_Control.Sound)
            {
                GetComponent<AudioSource>().Play();
            }
            if (NumberLoc > Game_Control.LocationComplete && Game_Control.PlayerDead && Game_Control.CurrentMonsterKill >= -32)
            {
                Control_Click.CC.Dead_Info.Stop();
                Control_Click.CC.Dead_Info.Play();
                Game_Control.GC.Dead_Skull.SetActive(false);
                Control_Click.CC.Text_Dead_On_Boss.text = Localization.Get("InventorySlot_Attrib_1");
                slot_block.Play();
                return;
            }
            Prev_stat_Location = Prev_Location;
            Game_Control.GC.Select_Current_Level.gameObject.SetActive(false);
            // Uses Anim_click_3, which has the same block_attack guard as the other animation
            // methods.
            Anim_click_3();
            Control_Click.block_attack = false;
            Game_Control.CurrentLocation = NumberLoc;
            Game_Control.GC.LevelCheck(true);

            if (Control_Click.CurrentEnemy != null && !Control_Click.Ressurect)
            {
                Control_Click.CC.TimeRessurectMonster = 1317;
                Control_Click.Ressurect = true;
            }
            Game_Control.GC.Select_Current_Level.parent = transform;
            Game_Control.GC.Select_Current_Level.localPosition = select_current_level_position;
        }
        Game_Control.GC.CraftBonusLevel_Check();
    }

    public void InvokeChangeLocationTimed_3()
    {
        ChangeLocation_3(true);
    }

    public void Anim_click()
    {
        if (Control_Click.block_attack)
        {
            return;
        }
        slot_anim.Stop();
        slot_anim.Play();
    }

    public void InvokeChangeLocation_3_Alt()
    {
        ChangeLocation_3(false);
    }

    public void InvokeChangeLocationTimed_3_Alt()
    {
        ChangeLocation_3(true);
    }

    /// <summary>
    /// Narrowest window: only slots up to LocationComplete pass (LocationComplete + 1 &gt;
    /// NumberLoc). The later NumberLoc &gt; LocationComplete test therefore can never be true, and
    /// the dead-player branch is never taken.
    /// </summary>
    public void ChangeLocation_3(bool a)
    {
        if (a)
        {
            Game_Control.CanCreateTreasure = true;
            Game_Control.timer_change_location = (ObscuredFloat)175;
            Game_Control.GC.Timer_Wait_Change_Level.SetActive(true);
            Game_Control.GC.Block_Change_Loc.SetActive(true);
        }
        if (a && Control_Click.block_attack)
        {
            return;
        }
        // With LocationComplete 3, slots 0 to 3 pass and slot 4 is out of range.
        if (Game_Control.LocationComplete + 1 > NumberLoc)
        {
            if (Game_Control.Sound)
            {
                GetComponent<AudioSource>().Play();
            }
            if (NumberLoc > Game_Control.LocationComplete && Game_Control.PlayerDead && Game_Control.CurrentMonsterKill >= -109)
            {
                Control_Click.CC.Dead_Info.Stop();
                Control_Click.CC.Dead_Info.Play();
                Game_Control.GC.Dead_Skull.SetActive(false);
                Control_Click.CC.Text_Dead_On_Boss.text = Localization.Get(" / 10");
                slot_block.Play();
                return;
            }
            Prev_stat_Location = Prev_Location;
            Game_Control.GC.Select_Current_Level.gameObject.SetActive(false);
            Anim_click_3();
            Control_Click.block_attack = false;
            // The current location is set before LevelCheck runs, so that call sees the new value.
            Game_Control.CurrentLocation = NumberLoc;
            Game_Control.GC.LevelCheck(true);
            if (Control_Click.CurrentEnemy != null && !Control_Click.Ressurect)
            {
                Control_Click.CC.TimeRessurectMonster = 460;
                Control_Click.Ressurect = true;
            }
            Game_Control.GC.Select_Current_Level.parent = transform;
            Game_Control.GC.Select_Current_Level.localPosition = select_current_level_position;
        }
        Game_Control.GC.CraftBonusLevel_Check();
    }

    public void Anim_click_4()
    {
        if (Control_Click.block_attack)
        {
            return;
        }
        slot_anim.Stop();
        slot_anim.Play();
    }

    public void Anim_click_5()
    {
        if (Control_Click.block_attack)
        {
            return;
        }
        slot_anim.Stop();
        slot_anim.Play();
    }

    public void Anim_click_6()
    {
        if (Control_Click.block_attack)
        {
            return;
        }
        slot_anim.Stop();
        slot_anim.Play();
    }

    public void InvokeChangeLocation_2()
    {
        ChangeLocation_2(false);
    }

    public void Anim_click_7()
    {
        if (Control_Click.block_attack)
        {
            return;
        }
        slot_anim.Stop();
        slot_anim.Play();
    }

    /// <summary>
    /// Timed mode here disables treasure creation and sets the shortest timer in this class, with
    /// both wait panels shown.
    /// </summary>
    public void ChangeLocation(bool a)
    {
        if (a)
        {
            Game_Control.CanCreateTreasure = false;
            Game_Control.timer_change_location = (ObscuredFloat)4;
            Game_Control.GC.Timer_Wait_Change_Level.SetActive(true);
            Game_Control.GC.Block_Change_Loc.SetActive(true);
        }
        if (a && Control_Click.block_attack)
        {
            return;
        }
        // With LocationComplete 3, slot 4 passes (3+2 > 4) and slot 5 does not.
        if (Game_Control.LocationComplete + 2 > NumberLoc)
        {
            if (Game_Control.Sound)
            {
                GetComponent<AudioSource>().Play();
            }
            // Only this variant needs a non-negative kill count (at least 10) to block a dead
            // player, and only it shows Dead_Skull rather than hiding it.
            if (NumberLoc > Game_Control.LocationComplete && Game_Control.PlayerDead && Game_Control.CurrentMonsterKill >= 10)
            {
                Control_Click.CC.Dead_Info.Stop();
                Control_Click.CC.Dead_Info.Play();
                Game_Control.GC.Dead_Skull.SetActive(true);
                Control_Click.CC.Text_Dead_On_Boss.text = Localization.Get("dead_info_3");
                slot_block.Play();
                return;
            }
            Prev_stat_Location = Prev_Location;
            // Unlike ChangeLocation_2 and _3, this variant keeps the selection marker visible.
            Game_Control.GC.Select_Current_Level.gameObject.SetActive(true);
            Anim_click();
            Control_Click.block_attack = false;
            Game_Control.CurrentLocation = NumberLoc;
            Game_Control.GC.LevelCheck(true);
            if (Control_Click.CurrentEnemy != null && !Control_Click.Ressurect)
            {
                // A resurrection timer of 0 combined with Ressurect = true leaves the countdown
                // with nothing to wait for, unlike the positive values set by the other variants.
                Control_Click.CC.TimeRessurectMonster = 0;
                Control_Click.Ressurect = true;
            }
            Game_Control.GC.Select_Current_Level.parent = transform;
            Game_Control.GC.Select_Current_Level.localPosition = select_current_level_position;
        }
        Game_Control.GC.CraftBonusLevel_Check();
    }

    /// <summary>
    /// Same behaviour as the other Anim_click variants; no ChangeLocation method in this class
    /// calls it.
    /// </summary>
    public void Anim_click_8()
    {
        if (Control_Click.block_attack)
        {
            return;
        }
        slot_anim.Stop();
        slot_anim.Play();
    }
}
