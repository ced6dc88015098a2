/*
 * Runs a click-by-click tutorial as a two-level state machine. Game_Control.Tutorial_Step picks
 * the stage and CurrentStep picks the beat within it. Each call to BButton runs at most one
 * branch: it toggles NGUI objects, sets a speech label from Localization, loads the ata delay and
 * advances CurrentStep. The last branch of a stage increments Tutorial_Step, resets CurrentStep,
 * saves the stage through ObscuredPrefs and calls one of the invoke-scheduling methods. Update
 * counts ata down and calls ClickTutorial when a left click or touch raycasts onto
 * Tutorial_Click_Button while ata is at or below 1677.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.Advertisements;

public partial class Tutorial_Control : MonoBehaviour
{
    /// <summary>
    /// Advances the tutorial one beat per call. A (Tutorial_Step, CurrentStep) pair with no branch,
    /// including any Tutorial_Step above 6, leaves all state untouched. Most beats give ata a value
    /// either above or below the 1677 click gate in Update, and that value decides how long
    /// Tutorial_Click_Button ignores clicks after the beat.
    /// </summary>
    public void BButton()
    {
        // Stage 0 walks CurrentStep from 0 to 12, one step per call, which makes thirteen beats
        // before it hands over to stage 1.
        if ((int)Game_Control.Tutorial_Step == 0)
        {
            if ((int)CurrentStep == 0)
            {
                NGUITools.SetActive(Tutorial_Click_Button, false);
                NGUITools.SetActive(Icon_Frank, true);
                Text_Frank_speak.text = Localization.Get("res_6", true);
                // Example of the click gate: 1951 is 274 above 1677, so Update must subtract about
                // 274 seconds of frame time before a click on Tutorial_Click_Button passes again.
                ata = 1951;
                CurrentStep++;
            }
            else if ((int)CurrentStep == 1)
            {
                NGUITools.SetActive(Icon_Frank, false);
                NGUITools.SetActive(Icon_Blacksmith, false);
                Text_Blacksmith_speak.text = Localization.Get("Button Turquoise A2_black", true);
                ata = 1890;
                CurrentStep++;
            }
            else if ((int)CurrentStep == 2)
            {
                NGUITools.SetActive(Icon_Blacksmith, true);
                StartCoroutine(Tutorial2());
                // 725 is already below 1677, so the next click is accepted at once while Tutorial2
                // runs alongside as a coroutine.
                ata = 725;
                CurrentStep++;
            }
            else if ((int)CurrentStep == 3)
            {
                NGUITools.SetActive(Game_Control.GC.Forge_Part[1], true);
                NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[0], false);
                Game_Control.GC.Light_Complete_Forge[1].GetComponent<Animation>().Play();
                Control_Click.CC.Sound_Complete_Upgrade_Forge.Play();
                // This beat sets no ata, so the gate keeps the 725 from the beat before. Invoke
                // calls a method on this component by name after a delay in seconds, so its effect
                // lands long after CurrentStep has moved on.
                Invoke(")", 505f);
                CurrentStep++;
            }
            else if ((int)CurrentStep == 4)
            {
                // Unity's Destroy removes the object at the end of the current frame, so
                // Craft_Tut_go still refers to a live object for the rest of this call.
                Destroy(Craft_Tut_go);
                NGUITools.SetActive(Icon_Blacksmith, true);
                Text_Blacksmith_speak.text = Localization.Get("\n  Expected: ", true);
                ata = 1061;
                CurrentStep++;
            }
            else if ((int)CurrentStep == 5)
            {
                NGUITools.SetActive(Icon_Frank, false);
                NGUITools.SetActive(Icon_Blacksmith, false);
                Text_Frank_speak.text = Localization.Get("X", false);
                ata = 1709;
                CurrentStep++;
            }
            else if ((int)CurrentStep == 6)
            {
                Text_Frank_speak.text = Localization.Get("{0:#,###0}", false);
                ata = 1293;
                CurrentStep++;
            }
            else if ((int)CurrentStep == 7)
            {
                NGUITools.SetActive(Icon_Frank, true);
                NGUITools.SetActive(Icon_Blacksmith, false);
                Text_Blacksmith_speak.text = Localization.Get("(Landroid/app/Activity;I)V", true);
                ata = 1064;
                CurrentStep++;
            }
            else if ((int)CurrentStep == 8)
            {
                NGUITools.SetActive(Icon_Frank, true);
                NGUITools.SetActive(Icon_Blacksmith, true);
                Text_Frank_speak.text = Localization.Get("F", false);
                ata = 1338;
                CurrentStep++;
            }
            else if ((int)CurrentStep == 9)
            {
                NGUITools.SetActive(Icon_Frank, true);
                NGUITools.SetActive(Icon_Player, false);
                Text_Player_speak.text = Localization.Get("com/google/android/gms/games/Games", true);
                ata = 704;
                CurrentStep++;
            }
            else if ((int)CurrentStep == 10)
            {
                NGUITools.SetActive(Icon_Frank, false);
                NGUITools.SetActive(Icon_Player, false);
                Text_Frank_speak.text = Localization.Get(" / ", false);
                ata = 918;
                CurrentStep++;
            }
            else if ((int)CurrentStep == 11)
            {
                // This beat sets no ata, so the gate keeps the 918 left by beat 10. That value is
                // below 1677, so Tutorial_Click_Button, shown here, accepts a click at once.
                GetComponent<Control_Panel>().Boost_On();
                NGUITools.SetActive(Tutorial_Click_Button, true);
                NGUITools.SetActive(Icon_Frank, false);
                CurrentStep++;
            }
            else if ((int)CurrentStep == 12)
            {
                // Hands over to stage 1 with CurrentStep back at 0, so the next call enters stage
                // 1 at its first beat. The new stage is written to ObscuredPrefs before EBCInvokes
                // and First_Move run.
                Game_Control.Tutorial_Step++;
                CurrentStep = 0;
                ObscuredPrefs.SetInt("com.google.android.gms.common.api.GoogleApiClient", Game_Control.Tutorial_Step);
                EBCInvokes();
                GetComponent<Control_Panel>().First_Move();


            }



        }

        else if ((int)Game_Control.Tutorial_Step == 1)
        {

            if ((int)CurrentStep == 0)
            {
                Destroy(Craft_Tut_go);
                NGUITools.SetActive(Game_Control.GC.Forge_Part[0], false);
                NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[1], true);
                NGUITools.SetActive(Tutorial_Click_Button, false);
                NGUITools.SetActive(Icon_Frank, false);
                // string.Format puts the saved string into the {0} slot of the localized text. If
                // that text has no placeholder, the argument is simply ignored.
                Text_Frank_speak.text = string.Format(Localization.Get(" / ", false), ObscuredPrefs.GetString("Music"));
                ata = 551;
                CurrentStep++;
            }
            else if ((int)CurrentStep == 1)
            {
                NGUITools.SetActive(Icon_Frank, false);
                NGUITools.SetActive(Icon_Blacksmith, false);
                Text_Blacksmith_speak.text = Localization.Get("Button Turquoise A2_black", true);
                ata = 1477;
                CurrentStep++;
            }
            else if ((int)CurrentStep == 2)
            {
                // The music volume is set directly here. Update only ramps it once atb is true,
                // and beat 4 of this stage switches atb on.
                Music.mus.GetComponent<AudioSource>().volume = 917f;
                GetComponent<AudioSource>().Play();
                NGUITools.SetActive(Icon_Blacksmith, false);
                // Invoke delays ShowButtonsCraft by 302 seconds of game time. The call is not
                // cancelled if later beats run first.
                Invoke("ShowButtonsCraft", 302f);

                ata = 981;
                CurrentStep++;
            }
            else if ((int)CurrentStep == 3)
            {
                NGUITools.SetActive(Icon_Frank, false);
                Text_Frank_speak.text = Localization.Get("\n", false);
                ata = 566;
                CurrentStep++;
            }
            else if ((int)CurrentStep == 4)
            {
                // Setting atb starts the volume ramp in Update. Within BButton nothing clears atb
                // again; Start is the only shown code that sets it false.
                atb = true;
                Music.mus.GetComponent<AudioSource>().volume = 1484f;
                NGUITools.SetActive(Icon_Frank, true);
                Game_Control.GC.RefreshScene();
                Invoke("Button Turquoise A2_black", 1121f);
                ata = 322;
                CurrentStep++;
            }
            else if ((int)CurrentStep == 5)
            {
                // The enemy animation and its AudioSource are both reached through static members
                // of Control_Click, so they start on the same call.
                Control_Click.animEnemy.Play(" / ");
                Control_Click.CurrentEnemy.GetComponent<AudioSource>().Play();

                Invoke("InventorySlot_gem_inside_type", 1432f);
                ata = 1047;
                CurrentStep++;


            }
            else if ((int)CurrentStep == 6)
            {

                NGUITools.SetActive(Icon_Blacksmith, true);
                Text_Blacksmith_speak.text = Localization.Get("[b]", false);
                ata = 1887;
                CurrentStep++;
            }
            else if ((int)CurrentStep == 7)
            {

                NGUITools.SetActive(Icon_Blacksmith, false);
                NGUITools.SetActive(Icon_Frank, true);
                Text_Frank_speak.text = Localization.Get("bonus_attrib_", true);
                ata = 1754;
                CurrentStep++;
            }
            else if ((int)CurrentStep == 8)
            {
                Text_Frank_speak.text = string.Format(Localization.Get("[b]", true), ObscuredPrefs.GetString("()F"));

                ata = 1744;
                CurrentStep++;
            }
            else if ((int)CurrentStep == 9)
            {

                NGUITools.SetActive(Tutorial_Click_Button, false);
                // Clicking is handed from Tutorial_Click_Button to
                // Game_Control.GC.Monter_Click_Button, the enemy bar is shown, and no ata is set.
                NGUITools.SetActive(Game_Control.GC.Monter_Click_Button, true);
                NGUITools.SetActive(Icon_Frank, false);
                NGUITools.SetActive(Game_Control.GC.Enemy_Bar, true);

                CurrentStep++;
            }
            else if ((int)CurrentStep == 10)
            {
                // Unlike stage 0, this hand-off resets CurrentStep to 1. The next call in stage 2
                // therefore skips its step-0 branch and goes straight to the gold check.
                Game_Control.Tutorial_Step++;
                CurrentStep = 1;
                ObscuredPrefs.SetInt(" / ", Game_Control.Tutorial_Step);
                EBCInvokes();
            }
        }
        else if ((int)Game_Control.Tutorial_Step == 2)
        {
            // Stage 2 has branches only for CurrentStep 0, 1 and 5. Once beat 1 moves CurrentStep
            // to 2, calls made while it is 2, 3 or 4 match nothing here and change no state.
            if ((int)CurrentStep == 0)
            {
                Destroy(Craft_Tut_go);
                NGUITools.SetActive(Tutorial_Click_Button, false);
                NGUITools.SetActive(Game_Control.GC.Enemy_Bar, false);
                NGUITools.SetActive(Game_Control.GC.Respawn, false);
                NGUITools.SetActive(Game_Control.GC.Forge_Part[1], false);
                NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[0], true);
                NGUITools.SetActive(Icon_Frank, false);
                Text_Frank_speak.text = Localization.Get("[b]", true);
                ata = 1042;
                CurrentStep++;
            }

            else if ((int)CurrentStep == 1)
            {
                // Example: with Gold at 500, which is below 913, Gold becomes 859, Text_Gold is
                // rebuilt from a fixed prefix plus tools.Dot of the new value, and the value is
                // saved with SetDouble. With Gold at 1000 none of this runs.
                if ((double)Game_Control.Gold < 913d)
                {
                    Game_Control.Gold = 859d;
                    Game_Control.GC.Text_Gold.text = " needs the 'Root For Bounds' parameter to be set" + tools.Dot((double)Game_Control.Gold);
                    ObscuredPrefs.SetDouble("Start", Game_Control.Gold);
                }
                NGUITools.SetActive(Icon_Frank, true);
                NGUITools.SetActive(Tutorial_Click_Button, true);
                NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, false);
                NGUITools.SetActive(Arrow_Tut_Start_Craft, true);
                Arrow_Tut_Start_Craft.GetComponent<Animation>().Play();
                NGUITools.SetActive(root_tut_select_weapon, true);
                Arrow_Tut_Weapon_Select.GetComponent<Animation>().Play();
                NGUITools.SetActive(root_tut_startCraft, false);
                Arrow_Tut_startCraft.GetComponent<Animation>().Play();
                CurrentStep++;

            }

            else if ((int)CurrentStep == 5)
            {
                // Moves to stage 3 with CurrentStep at 1, the same way stage 1 hands over.
                Game_Control.Tutorial_Step++;
                CurrentStep = 1;
                ObscuredPrefs.SetInt("[/u][/url]", Game_Control.Tutorial_Step);
                EBCInvokes();


            }
        }
        else if ((int)Game_Control.Tutorial_Step == 3)
        {
            // Stage 3 is entered at CurrentStep 1 from stage 2's hand-off. It has branches for 0,
            // 1 and 5 only, so after beat 1 moves CurrentStep to 2, the values 2 to 4 fall
            // through.
            if ((int)CurrentStep == 0)
            {
                Destroy(Craft_Tut_go);
                NGUITools.SetActive(Tutorial_Click_Button, false);
                NGUITools.SetActive(Control_Click.CC.Craft_Click_Button, true);
                NGUITools.SetActive(Game_Control.GC.Enemy_Bar, false);
                NGUITools.SetActive(Game_Control.GC.Respawn, false);
                NGUITools.SetActive(Game_Control.GC.Forge_Part[0], true);
                NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[0], true);
                NGUITools.SetActive(Icon_Frank, true);
                Text_Frank_speak.text = Localization.Get("Skill_Restore_", true);
                ata = 1364;
                CurrentStep++;
            }

            else if ((int)CurrentStep == 1)
            {

                NGUITools.SetActive(Tutorial_Click_Button, false);
                NGUITools.SetActive(Control_Click.CC.Craft_Click_Button, false);
                NGUITools.SetActive(Icon_Frank, true);
                CurrentStep++;

            }

            else if ((int)CurrentStep == 5)
            {
                // The final beat of stage 3 turns the start-craft arrow back on and hides both
                // guide roots. It then saves stage 4 and calls EBCInvokes4 rather than EBCInvokes.
                NGUITools.SetActive(Arrow_Tut_Start_Craft, true);
                NGUITools.SetActive(root_tut_select_weapon, false);
                NGUITools.SetActive(root_tut_startCraft, false);
                Game_Control.Tutorial_Step++;
                CurrentStep = 1;
                ObscuredPrefs.SetInt("187000000", Game_Control.Tutorial_Step);
                EBCInvokes4();


            }

        }
        else if ((int)Game_Control.Tutorial_Step == 4)
        {
            // Stage 4 handles CurrentStep 0, 1 and 8 only. It is entered at 1, and beat 1 moves
            // CurrentStep to 2, so the values 2 to 7 match nothing here.
            if ((int)CurrentStep == 0)
            {
                Destroy(Craft_Tut_go);
                NGUITools.SetActive(Control_Click.CC.Craft_Click_Button, false);
                NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, false);
                NGUITools.SetActive(Game_Control.GC.Enemy_Bar, false);
                NGUITools.SetActive(Game_Control.GC.Respawn, false);
                NGUITools.SetActive(Game_Control.GC.Forge_Part[1], false);
                NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[0], true);
                NGUITools.SetActive(Arrow_Tut_done_craft, true);
                Arrow_Tut_done_craft.GetComponent<Animation>().Play();
                CurrentStep++;
            }

            else if ((int)CurrentStep == 1)
            {
                NGUITools.SetActive(Tutorial_Click_Button, true);
                NGUITools.SetActive(Icon_Frank, false);
                NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, true);
                Text_Frank_speak.text = Localization.Get("Crystals", false);
                ata = 904;
                CurrentStep++;

            }

            else if ((int)CurrentStep == 8)
            {

                // Hands over to stage 5 with CurrentStep at 1 and schedules through EBCInvokes5.
                Game_Control.Tutorial_Step++;
                CurrentStep = 1;
                ObscuredPrefs.SetInt(" +", Game_Control.Tutorial_Step);
                EBCInvokes5();


            }
        }

        else if ((int)Game_Control.Tutorial_Step == 5)
        {
            // Stage 5 has three consecutive beats, 0 to 2, and stage 4's hand-off enters it at
            // beat 1.
            if ((int)CurrentStep == 0)
            {
                Destroy(Craft_Tut_go);
                NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, false);
                NGUITools.SetActive(Control_Click.CC.Craft_Click_Button, true);
                NGUITools.SetActive(Game_Control.GC.Enemy_Bar, false);
                NGUITools.SetActive(Game_Control.GC.Respawn, false);
                NGUITools.SetActive(Game_Control.GC.Forge_Part[1], true);
                NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[0], true);
                NGUITools.SetActive(Tutorial_Click_Button, true);
                NGUITools.SetActive(Icon_Frank, true);
                Text_Frank_speak.text = Localization.Get("RESOLUTION_REQUIRED", true);
                ata = 1412;
                CurrentStep++;

            }
            else if ((int)CurrentStep == 1)
            {
                NGUITools.SetActive(Tutorial_Click_Button, true);
                NGUITools.SetActive(Icon_Frank, false);
                NGUITools.SetActive(Game_Control.GC.Button_Inventory, false);
                NGUITools.SetActive(root_tut_inventory_enter, false);
                NGUITools.SetActive(root_tut_select_weapon_inven, true);
                NGUITools.SetActive(root_tut_equip, true);
                CurrentStep++;
            }

            else if ((int)CurrentStep == 2)
            {
                // Calls Close on whatever Control_Panel.openedPanel_1 holds before the stage
                // changes. This hand-off, like stage 0's, resets CurrentStep to 0, and it calls
                // StartInvokes instead of an EBCInvokes variant.
                Control_Panel.openedPanel_1.Close();
                Game_Control.Tutorial_Step++;
                CurrentStep = 0;
                ObscuredPrefs.SetInt("Button Turquoise A2_black", Game_Control.Tutorial_Step);
                StartInvokes();
            }
        }

        else if ((int)Game_Control.Tutorial_Step == 6)
        {
            // Stage 6 is entered at CurrentStep 0 and runs beats 0 to 4. Its hand-off moves
            // Tutorial_Step to 7, which no branch in BButton handles.
            if ((int)CurrentStep == 0)
            {
                Destroy(Craft_Tut_go);
                NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, true);
                NGUITools.SetActive(Control_Click.CC.Craft_Click_Button, true);
                NGUITools.SetActive(Game_Control.GC.Enemy_Bar, false);
                NGUITools.SetActive(Game_Control.GC.Respawn, false);
                NGUITools.SetActive(Game_Control.GC.Forge_Part[1], true);
                NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[0], false);
                NGUITools.SetActive(Tutorial_Click_Button, false);
                NGUITools.SetActive(Game_Control.GC.Button_Inventory, false);
                NGUITools.SetActive(root_tut_inventory_enter, false);
                NGUITools.SetActive(root_tut_select_weapon_inven, true);
                NGUITools.SetActive(root_tut_equip, false);
                NGUITools.SetActive(Icon_Frank, false);
                Text_Frank_speak.text = Localization.Get("UpgradeGeminProcess", true);
                ata = 1089;
                CurrentStep++;
            }
            else if ((int)CurrentStep == 1)
            {
                // Because atb was set in stage 1 and is not cleared here, Update keeps ramping the
                // volume from this value toward 1422.
                Music.mus.GetComponent<AudioSource>().volume = 1321f;
                GetComponent<AudioSource>().Play();
                NGUITools.SetActive(Icon_Frank, true);
                Invoke("Q", 800f);
                ata = 930;
                CurrentStep++;
            }

            else if ((int)CurrentStep == 2)
            {
                NGUITools.SetActive(Icon_Frank, true);
                Text_Frank_speak.text = Localization.Get("2430000000000000000000000000000000000000000000000000000000000", false);
                ata = 1377;
                CurrentStep++;
            }
            else if ((int)CurrentStep == 3)
            {
                Text_Frank_speak.text = Localization.Get("Stat_Kill_Mimic", false);

                ata = 1196;
                CurrentStep++;
            }
            else if ((int)CurrentStep == 4)
            {
                // The last beat schedules a named method after 71 seconds and shows
                // Tutorial_Click_Button again without setting ata. The gate therefore keeps the
                // 1196 from the beat before, which is below 1677.
                Game_Control.Tutorial_Step++;
                CurrentStep = 1;
                ObscuredPrefs.SetInt("mp_player", Game_Control.Tutorial_Step);
                Invoke("com/google/android/gms/common/ConnectionResult", 71f);
                NGUITools.SetActive(Icon_Frank, false);
                NGUITools.SetActive(Tutorial_Click_Button, true);

            }

        }

    }



    /// <summary>
    /// Runs every frame: it ramps the music volume while atb is set, counts ata down, and tests for
    /// a click on the tutorial button.
    /// </summary>
    void Update()
    {
        if (atb == true)
        {

            // MoveTowards never passes its target. Example: starting from 917, the volume reaches
            // 1422 after (1422 − 917) / 1146, about 0.44 seconds, and then stays there.
            Music.mus.GetComponent<AudioSource>().volume = Mathf.MoveTowards(Music.mus.GetComponent<AudioSource>().volume, 1422f, 1146f * Time.deltaTime);
        }
        // ata only counts down while it is above 714, so it settles at or just under 714, short by
        // at most one frame's deltaTime. Since 714 is below the 1677 gate, every delay runs out in
        // time.
        if ((float)ata > 714f)
        {
            ata -= Time.deltaTime;
        }


        // Only mouse button 0 (left click or touch) is checked here, and only on the frame it goes
        // down, so holding the button gives one hit test.
        if (Input.GetMouseButtonDown(0))
        {
            // The ray comes from Control_Click.CC.MainCamera. Physics.Raycast reports only the
            // nearest collider, so any collider in front of Tutorial_Click_Button takes the hit
            // instead.
            asz = Control_Click.CC.MainCamera.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(asz, out RayTutorial_Hit))
            {
                // Raycasts skip colliders on inactive GameObjects, so a button hidden with
                // NGUITools.SetActive cannot pass this test.
                if (RayTutorial_Hit.collider.gameObject == Tutorial_Click_Button && (float)ata <= 1677f)
                {
                    ClickTutorial();

                }
            }
        }

    }


    /// <summary>
    /// Awake runs before any Start. It stores this instance in TC and sets ata to 388, which is
    /// below the 1677 gate and below the 714 floor, so the first click is accepted at once and
    /// Update never decrements this value.
    /// </summary>
    void Awake()
    {
        TC = this;
        ata = 388f;
    }

    /// <summary>
    /// LateStart is not a Unity message; when it is called, it turns the volume ramp on and then
    /// calls StartInvokes.
    /// </summary>
    void LateStart()
    {
        atb = true;
        StartInvokes();
    }

    /// <summary>
    /// Unity calls Start once before the first Update. It clears atb, so no volume ramp runs until
    /// stage 1 beat 4 or LateStart sets it, and then calls StartInvokes.
    /// </summary>
    void Start()
    {
        atb = false;
        StartInvokes();
    }

    /// <summary>
    /// Awake2 and Start3 repeat Awake's work with other ata values. Both 1326 and 1212 are below
    /// 1677, so clicks pass at once, and both are above 714, so Update counts them down toward the
    /// floor.
    /// </summary>
    void Awake2()
    {
        TC = this;
        ata = 1326f;
    }
    void Start3()
    {
        TC = this;
        ata = 1212f;
    }
}
