/*
 * Drives a click-through tutorial as a two-level state machine. Game_Control.Tutorial_Step picks
 * the phase, CurrentStep picks the step inside it, and each NextStep call carries out the current
 * step's scene changes and moves CurrentStep on by one. Most steps show or hide icons and tutorial
 * objects through ŶˉëƵ.ťū͟Ȱ, set a speaker's icq text from gb.lϠЋͭ, and load ata. UpdateTutorial
 * reads ata every frame to decide whether a click on Tutorial_Click_Button is accepted. A phase's
 * last step increments Tutorial_Step, resets CurrentStep and saves the phase with ObscuredPrefs.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class Tutorial_Control : MonoBehaviour
{
    /// <summary>
    /// Runs one tutorial step and advances. Within a phase, CurrentStep grows by one per call, so
    /// steps run strictly in order. Only a phase's closing case moves Tutorial_Step on and sets
    /// CurrentStep back to 0.
    /// </summary>
    public void NextStep()
    {
        // Only phases 0 to 6 have cases, so any other Tutorial_Step value leaves this method
        // without effect.
        switch ((int)Game_Control.Tutorial_Step)
        {
            case 0:
                switch ((int)CurrentStep)
                {
                    case 0:
                        ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, false);
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, true);
                        // This is the common step pattern: toggle objects, set the speech text
                        // from gb.lϠЋͭ with the string and flag shown, then set ata. Here ata
                        // becomes 955, which is above 875, the highest ata at which UpdateTutorial
                        // accepts a click.
                        Text_Frank_speak.icq = gb.lϠЋͭ("(Lcom/google/android/gms/common/api/GoogleApiClient$OnConnectionFailedListener;)Z", false);
                        ata = 955f;
                        CurrentStep++;
                        break;
                    case 1:
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, false);
                        ŶˉëƵ.ťū͟Ȱ(Icon_Blacksmith, false);
                        Text_Blacksmith_speak.icq = gb.lϠЋͭ("Stat_Create_Weapon", false);
                        ata = 1824f;
                        CurrentStep++;
                        break;
                    case 2:
                        ŶˉëƵ.ťū͟Ȱ(Icon_Blacksmith, false);
                        // ɌãÔŗ runs as a coroutine across later frames, and NextStep returns at
                        // once without waiting for it.
                        StartCoroutine(ɌãÔŗ());
                        ata = 1886f;
                        CurrentStep++;
                        break;
                    case 3:
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Part[1], true);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Dark_Part[0], true);
                        Game_Control.GC.Light_Complete_Forge[0].GetComponent<Animation>().Play();
                        Control_Click.CC.Sound_Complete_Upgrade_Forge.Play();
                        // Unity's Invoke looks up the named method on this component by its string
                        // name after 965 seconds, so renaming that method breaks the call without
                        // a compile error. No ata is set here, so the 1886 from step 2 still gates
                        // the next click.
                        Invoke("type_attrib_1_attrib_2", 965f);
                        CurrentStep++;
                        break;
                    case 4:
                        // Destroy takes effect at the end of the current frame, not at once.
                        Destroy(Craft_Tut_go);
                        ŶˉëƵ.ťū͟Ȱ(Icon_Blacksmith, false);
                        Text_Blacksmith_speak.icq = gb.lϠЋͭ("{0:#,###0}", true);
                        ata = 1843f;
                        CurrentStep++;
                        break;
                    case 5:
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, false);
                        ŶˉëƵ.ťū͟Ȱ(Icon_Blacksmith, true);
                        Text_Frank_speak.icq = gb.lϠЋͭ("Landroid/os/Parcelable$Creator;", false);
                        // 53 is already at or below 875, so the very next click on the button is
                        // accepted.
                        ata = 53f;
                        CurrentStep++;
                        break;
                    case 6:
                        Text_Frank_speak.icq = gb.lϠЋͭ("LA", true);
                        // At 1292, ata is neither above 1705 nor at most 875, so UpdateTutorial
                        // neither counts it down nor lets a click through.
                        ata = 1292f;
                        CurrentStep++;
                        break;
                    case 7:
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, true);
                        ŶˉëƵ.ťū͟Ȱ(Icon_Blacksmith, true);
                        Text_Blacksmith_speak.icq = gb.lϠЋͭ("LocationComplete", false);
                        ata = 195f;
                        CurrentStep++;
                        break;
                    case 8:
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, false);
                        ŶˉëƵ.ťū͟Ȱ(Icon_Blacksmith, false);
                        Text_Frank_speak.icq = gb.lϠЋͭ("D$", false);
                        ata = 248f;
                        CurrentStep++;
                        break;
                    case 9:
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, true);
                        ŶˉëƵ.ťū͟Ȱ(Icon_Player, true);
                        Text_Player_speak.icq = gb.lϠЋͭ("time_in_game", true);
                        ata = 286f;
                        CurrentStep++;
                        break;
                    case 10:
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, false);
                        ŶˉëƵ.ťū͟Ȱ(Icon_Player, true);
                        Text_Frank_speak.icq = gb.lϠЋͭ("[b]", false);
                        ata = 1728f;
                        CurrentStep++;
                        break;
                    case 11:
                        // Needs a Control_Panel on this same GameObject, because GetComponent
                        // returns null otherwise and the call throws. ata is left as step 10 set
                        // it.
                        GetComponent<Control_Panel>().OpenPanel();
                        ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, false);
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, true);
                        CurrentStep++;
                        break;
                    // Like the other phases, this resets CurrentStep to 0. Phase 1
                    // therefore begins at its case 0.
                    case 12:
                        Game_Control.Tutorial_Step++;
                        CurrentStep = 0;
                        // Saved after the increment, so the stored value is the phase that runs
                        // next, not the one just finished.
                        ObscuredPrefs.SetInt("Stat_Use_Skill_4", Game_Control.Tutorial_Step);
                        aui();
                        // This Control_Panel call pairs with the OpenPanel from step 11 and runs
                        // after the phase has been saved.
                        GetComponent<Control_Panel>().ue();
                        break;
                }
                break;
            case 1:
                switch ((int)CurrentStep)
                {
                    case 0:
                        Destroy(Craft_Tut_go);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Part[1], false);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Dark_Part[1], true);
                        ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, false);
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, false);
                        // The text returned by gb.lϠЋͭ is used as a format string with one
                        // argument. string.Format throws a FormatException if it refers to any
                        // index above {0}.
                        Text_Frank_speak.icq = string.Format(gb.lϠЋͭ("Empty", false), ObscuredPrefs.GetString("Text_Bonus_info_3_empty"));
                        ata = 1576f;
                        CurrentStep++;
                        break;
                    case 1:
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, true);
                        ŶˉëƵ.ťū͟Ȱ(Icon_Blacksmith, false);
                        Text_Blacksmith_speak.icq = gb.lϠЋͭ("Language", false);
                        ata = 159f;
                        CurrentStep++;
                        break;
                    case 2:
                        // Sets the music source's volume right before this component's own
                        // AudioSource plays. Step 4 sets the volume again.
                        Music.mus.GetComponent<AudioSource>().volume = 955f;
                        GetComponent<AudioSource>().Play();
                        ŶˉëƵ.ťū͟Ȱ(Icon_Blacksmith, false);
                        // Like every Invoke here, this is delayed by the given seconds and calls
                        // the method by its string name.
                        Invoke("lvl_talant", 696f);
                        ata = 863f;
                        CurrentStep++;
                        break;
                    case 3:
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, true);
                        Text_Frank_speak.icq = gb.lϠЋͭ("Total_created_craft_item_", false);
                        ata = 804f;
                        CurrentStep++;
                        break;
                    case 4:
                        // Clearing atb stops UpdateTutorial from moving the music volume toward
                        // 1530, so the value set on the next line stays as set.
                        atb = false;
                        Music.mus.GetComponent<AudioSource>().volume = 698f;
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, true);
                        // NewEnemy runs one step before step 5 plays an animation and a sound
                        // through Control_Click.animEnemy and Control_Click.CurrentEnemy.
                        Game_Control.GC.NewEnemy();
                        Invoke("type_attrib_5_attrib_2", 1141f);
                        ata = 1334f;
                        CurrentStep++;
                        break;
                    case 5:
                        Control_Click.animEnemy.Play("Button Turquoise A2_black");
                        Control_Click.CurrentEnemy.GetComponent<AudioSource>().Play();
                        Invoke("item_0_", 817f);
                        ata = 830f;
                        CurrentStep++;
                        break;
                    case 6:
                        ŶˉëƵ.ťū͟Ȱ(Icon_Blacksmith, true);
                        Text_Blacksmith_speak.icq = gb.lϠЋͭ("J16", false);
                        ata = 1841f;
                        CurrentStep++;
                        break;
                    case 7:
                        ŶˉëƵ.ťū͟Ȱ(Icon_Blacksmith, false);
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, true);
                        Text_Frank_speak.icq = gb.lϠЋͭ("FreePointSkill", false);
                        ata = 911f;
                        CurrentStep++;
                        break;
                    case 8:
                        // Same format-string rule as step 0: the text may only use {0}, which is
                        // filled with the stored string.
                        Text_Frank_speak.icq = string.Format(gb.lϠЋͭ("[b]", true), ObscuredPrefs.GetString("."));
                        ata = 1623f;
                        CurrentStep++;
                        break;
                    case 9:
                        ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, false);
                        // Hides the click button, the monster button and the enemy bar without
                        // setting ata. The next NextStep call then closes the phase.
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Monter_Click_Button, false);
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, true);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Enemy_Bar, false);
                        CurrentStep++;
                        break;
                    case 10:
                        Game_Control.Tutorial_Step++;
                        CurrentStep = 0;
                        ObscuredPrefs.SetInt("Res_Value_2", Game_Control.Tutorial_Step);
                        // This phase closes with auq, while phases 0 and 2 close with aui.
                        auq();
                        break;
                }
                break;
            case 2:
                switch ((int)CurrentStep)
                {
                    case 0:
                        Destroy(Craft_Tut_go);
                        ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, false);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Enemy_Bar, false);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Respawn, false);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Part[0], false);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Dark_Part[1], false);
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, false);
                        Text_Frank_speak.icq = gb.lϠЋͭ(" / ", false);
                        ata = 1006f;
                        CurrentStep++;
                        break;
                    case 1:
                        // The gold value is checked against 1366 and then replaced. For example, a
                        // balance of 200 becomes 615, while 2000 is left alone along with its
                        // label and saved value.
                        if (Game_Control.Gold < 1366.0)
                        {
                            Game_Control.Gold = 615.0;
                            // The label is rebuilt from the new amount via ȯŻĵR.ŸϿʥɂ, so the
                            // display matches Game_Control.Gold.
                            Game_Control.GC.Text_Gold.icq = "Points_skill_" + ȯŻĵR.ŸϿʥɂ(Game_Control.Gold);
                            // Saving right after the label update keeps the stored gold equal to
                            // the amount on screen.
                            ObscuredPrefs.SetDouble("F0", (double)Game_Control.Gold);
                        }
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, true);
                        ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, true);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Button_Start_Craft, false);
                        ŶˉëƵ.ťū͟Ȱ(Arrow_Tut_Start_Craft, true);
                        // These arrow animations start in the same call that toggles the arrows'
                        // objects. No ata is set, so the 1006 from step 0 still applies.
                        Arrow_Tut_Start_Craft.GetComponent<Animation>().Play();
                        ŶˉëƵ.ťū͟Ȱ(root_tut_select_weapon, false);
                        Arrow_Tut_Weapon_Select.GetComponent<Animation>().Play();
                        ŶˉëƵ.ťū͟Ȱ(root_tut_startCraft, true);
                        Arrow_Tut_startCraft.GetComponent<Animation>().Play();
                        CurrentStep++;
                        break;
                    case 2:
                        Game_Control.Tutorial_Step++;
                        CurrentStep = 0;
                        ObscuredPrefs.SetInt("_", Game_Control.Tutorial_Step);
                        aui();
                        break;
                }
                break;
            case 3:
                switch ((int)CurrentStep)
                {
                    case 0:
                        Destroy(Craft_Tut_go);
                        ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, false);
                        ŶˉëƵ.ťū͟Ȱ(Control_Click.CC.Craft_Click_Button, true);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Enemy_Bar, true);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Respawn, false);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Part[1], true);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Dark_Part[1], false);
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, false);
                        Text_Frank_speak.icq = gb.lϠЋͭ("Total_created_craft_item_", false);
                        ata = 1861f;
                        CurrentStep++;
                        break;
                    case 1:
                        ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, true);
                        ŶˉëƵ.ťū͟Ȱ(Control_Click.CC.Craft_Click_Button, true);
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, false);
                        CurrentStep++;
                        break;
                    case 2:
                        ŶˉëƵ.ťū͟Ȱ(Arrow_Tut_Start_Craft, true);
                        ŶˉëƵ.ťū͟Ȱ(root_tut_select_weapon, true);
                        ŶˉëƵ.ťū͟Ȱ(root_tut_startCraft, true);
                        // Shows the craft arrows and closes phase 3 in the same call, so the
                        // arrows stay visible when phase 4 begins.
                        Game_Control.Tutorial_Step++;
                        CurrentStep = 0;
                        ObscuredPrefs.SetInt("Text_Bonus_info_6_empty", Game_Control.Tutorial_Step);
                        auk();
                        break;
                }
                break;
            case 4:
                switch ((int)CurrentStep)
                {
                    case 0:
                        Destroy(Craft_Tut_go);
                        ŶˉëƵ.ťū͟Ȱ(Control_Click.CC.Craft_Click_Button, false);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Button_Start_Craft, false);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Enemy_Bar, false);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Respawn, false);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Part[0], true);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Dark_Part[0], false);
                        ŶˉëƵ.ťū͟Ȱ(Arrow_Tut_done_craft, false);
                        // The step ends without setting ata, so the next click is gated by
                        // whatever value phase 3 left, which was 1861 from its step 0.
                        Arrow_Tut_done_craft.GetComponent<Animation>().Play();
                        CurrentStep++;
                        break;
                    case 1:
                        ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, true);
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, true);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Button_Start_Craft, true);
                        Text_Frank_speak.icq = gb.lϠЋͭ("Res_Value_9", false);
                        ata = 936f;
                        CurrentStep++;
                        break;
                    case 5:
                        Game_Control.Tutorial_Step++;
                        CurrentStep = 0;
                        // Closes phase 4 and saves it under its own key before calling aul.
                        ObscuredPrefs.SetInt("Curr_Exp_Craft_5", Game_Control.Tutorial_Step);
                        aul();
                        break;
                }
                break;
            case 5:
                switch ((int)CurrentStep)
                {
                    case 0:
                        Destroy(Craft_Tut_go);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Button_Start_Craft, true);
                        ŶˉëƵ.ťū͟Ȱ(Control_Click.CC.Craft_Click_Button, false);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Enemy_Bar, false);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Respawn, false);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Part[0], true);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Dark_Part[0], false);
                        ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, false);
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, true);
                        Text_Frank_speak.icq = gb.lϠЋͭ("Text_Bonus_info_5", true);
                        ata = 1802f;
                        CurrentStep++;
                        break;
                    case 1:
                        ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, true);
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, false);
                        // Enables the inventory button and the equip hint for the player's next
                        // action. No ata is set, so the 1802 from step 0 still gates the next
                        // click.
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Button_Inventory, true);
                        ŶˉëƵ.ťū͟Ȱ(root_tut_inventory_enter, false);
                        ŶˉëƵ.ťū͟Ȱ(root_tut_select_weapon_inven, false);
                        ŶˉëƵ.ťū͟Ȱ(root_tut_equip, true);
                        CurrentStep++;
                        break;
                    case 2:
                        // Calls ŽƋÝû on the panel held in the static Control_Panel.openedPanel_1.
                        // That field must point to a live panel here, or the call throws before
                        // the phase is saved.
                        Control_Panel.openedPanel_1.ŽƋÝû();
                        Game_Control.Tutorial_Step++;
                        CurrentStep = 0;
                        ObscuredPrefs.SetInt("[b]", Game_Control.Tutorial_Step);
                        avf();
                        break;
                }
                break;
            case 6:
                switch ((int)CurrentStep)
                {
                    case 0:
                        Destroy(Craft_Tut_go);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Button_Start_Craft, false);
                        ŶˉëƵ.ťū͟Ȱ(Control_Click.CC.Craft_Click_Button, false);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Enemy_Bar, false);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Respawn, false);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Part[1], false);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Dark_Part[1], false);
                        ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, false);
                        ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Button_Inventory, false);
                        ŶˉëƵ.ťū͟Ȱ(root_tut_inventory_enter, true);
                        ŶˉëƵ.ťū͟Ȱ(root_tut_select_weapon_inven, false);
                        ŶˉëƵ.ťū͟Ȱ(root_tut_equip, true);
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, true);
                        Text_Frank_speak.icq = gb.lϠЋͭ("armor_player", false);
                        ata = 1216f;
                        CurrentStep++;
                        break;
                    case 1:
                        // As in phase 1, the music volume is set directly before this component's
                        // AudioSource plays. atb is not touched here.
                        Music.mus.GetComponent<AudioSource>().volume = 1917f;
                        GetComponent<AudioSource>().Play();
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, false);
                        // The method named info_bonus_craft is called by name 1964 seconds later,
                        // and ata is set to 1092 for the next click.
                        Invoke("info_bonus_craft", 1964f);
                        ata = 1092f;
                        CurrentStep++;
                        break;
                    case 2:
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, false);
                        Text_Frank_speak.icq = gb.lϠЋͭ("\"", true);
                        ata = 1164f;
                        CurrentStep++;
                        break;
                    case 3:
                        Text_Frank_speak.icq = gb.lϠЋͭ(" [00FF00FF][b] (+", true);
                        ata = 475f;
                        CurrentStep++;
                        break;
                    case 4:
                        // After this, Tutorial_Step is 7, which no case of the outer switch
                        // handles, so further NextStep calls change nothing.
                        Game_Control.Tutorial_Step++;
                        CurrentStep = 0;
                        ObscuredPrefs.SetInt("()I", Game_Control.Tutorial_Step);
                        // Unlike the other closing steps, this one hides Frank's icon and the
                        // click button itself and schedules OnDragOver after 179 seconds instead
                        // of calling a helper.
                        Invoke("OnDragOver", 179f);
                        ŶˉëƵ.ťū͟Ȱ(Icon_Frank, false);
                        ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, false);
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Per-frame work: fades the music while atb is set, runs the ata countdown, and turns a left
    /// click on Tutorial_Click_Button into a call to avl.
    /// </summary>
    private void UpdateTutorial()
    {
        if (atb)
        {
            // MoveTowards changes the volume by at most 247 × deltaTime per call and never
            // overshoots 1530. At 60 frames per second that is about 4.1 per frame.
            Music.mus.GetComponent<AudioSource>().volume = Mathf.MoveTowards(Music.mus.GetComponent<AudioSource>().volume, 1530f, 247f * Time.deltaTime);
        }
        // ata counts down only while it is above 1705. From InitTutorial's 1935 it falls for about
        // 230 seconds and then stops at or just under 1705. Values of 1705 or less set by NextStep
        // are never changed here.
        if (ata > 1705f)
        {
            ata -= Time.deltaTime;
        }
        // GetMouseButtonDown(0) is true only on the frame the left button goes down, so holding
        // the button gives one test, not many.
        if (Input.GetMouseButtonDown(0))
        {
            asz = Control_Click.CC.MainCamera.ScreenPointToRay(Input.mousePosition);
            // Three tests must pass: the ray must hit a collider, the nearest hit must be
            // Tutorial_Click_Button itself (a child's collider does not count), and ata must be
            // 875 or less. For example, after phase 0 step 5 sets ata to 53 a click passes, while
            // the 1292 from step 6 fails.
            if (Physics.Raycast(asz, out RayTutorial_Hit) && RayTutorial_Hit.collider.gameObject == Tutorial_Click_Button && ata <= 875f)
            {
                avl();
            }
        }
    }

    private void InitTutorial()
    {
        // Stores this component in TC.
        TC = this;
        // 1935 is above 1705, so UpdateTutorial counts it down, but it stays above 875, so no
        // click is accepted until a later step lowers ata.
        ata = 1935f;
    }

    private void ResetTutorial()
    {
        // Clears atb first, so UpdateTutorial stops moving the music volume before atw runs.
        atb = false;
        atw();
    }
}
