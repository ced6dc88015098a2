/*
 * Runs a scripted tutorial as a two-level state machine. The saved stage,
 * Game_Control.Tutorial_Step, picks a block, and CurrentStep picks the action inside it. Each call
 * to Tutorial_Step does one action: it swaps the visible speaker icon, sets localized dialogue,
 * toggles buttons and guide arrows, or plays sounds and animations. It then moves CurrentStep on,
 * so the next call does the following action. The last action of each stage raises Tutorial_Step,
 * resets CurrentStep to 0 and saves the stage to ObscuredPrefs; in every stage except 6 it then
 * calls Tutorial_Step again so the next stage's first action runs at once.
 */
using UnityEngine;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Tutorial_Control : MonoBehaviour
{
    /// <summary>
    /// Neither switch has a default, so a call whose stage or inner step has no case does nothing.
    /// After stage 6 ends Tutorial_Step is 7, and every later call falls through. CurrentStep is
    /// raised inside each case, so calling this twice runs two different steps and never repeats
    /// one.
    /// </summary>
    public void Tutorial_Step()
    {
        // The stage is written under the "Tutorial_Step" key each time it changes, so its value
        // comes from Game_Control rather than from this component.
        switch (Game_Control.Tutorial_Step)
        {
            // Stage 0 has thirteen inner steps, 0 to 12.
            case 0:
                switch (CurrentStep)
                {
                    /// <summary>
                    /// Frank 가 말함
                    /// </summary>
                    case 0:
                         
                        // The tutorial click button is turned on here and stays on through the
                        // dialogue steps until step 11 turns it off.
                        NGUITools.SetActive(Tutorial_Click_Button, true);
                        NGUITools.SetActive(Icon_Frank, true);
                        Text_Frank_speak.text = Localization.Get("tutorial_1_1", true);
        
                        // Steps that show a dialogue line set StepTimer to 0.5. The worried-sound
                        // beats use 2.0, and steps that start a coroutine or chain an Invoke use
                        // 100.
                        StepTimer = 0.5f;
                        CurrentStep++;
                        break;

                    /// <summary>
                    /// Blacksmith 등장
                    /// </summary>
                    case 1:
                        NGUITools.SetActive(Icon_Frank, false);
                        NGUITools.SetActive(Icon_Blacksmith, true);
                        Text_Blacksmith_speak.text = Localization.Get("tutorial_1_2", true);

                        StepTimer = 0.5f;
                        CurrentStep++;
                        break;

                    case 2:
                        NGUITools.SetActive(Icon_Blacksmith, false);
                        // StartCoroutine returns straight away, so CurrentStep is already 3 before
                        // Tutorial_Upgrade_Forge does any work.
                        StartCoroutine(Tutorial_Upgrade_Forge());
                        StepTimer = 100;
                        CurrentStep++;
                        break;

                    case 3:
                        // These are forge slot 0 and its dark overlay. The first step of every
                        // later stage turns the same two objects on again.
                        NGUITools.SetActive(Game_Control.GC.Forge_Part[0], true);
                        NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[0], true);
                        Game_Control.GC.Light_Complete_Forge[0].GetComponent<Animation>().Play();
                        Control_Click.CC.Sound_Complete_Upgrade_Forge.Play();
                        // Invoke finds the method by its string name after 1.5 seconds, so
                        // renaming Tutorial_Step would silently stop this chain. CurrentStep is
                        // raised below before the delayed call arrives, so that call runs case 4.
                        Invoke("Tutorial_Step", 1.5f);
                        CurrentStep++;
                        break;

                    case 4:
                        // Each later stage's step 0 starts with the same Destroy call.
                        Destroy(Craft_Tut_go);
                        NGUITools.SetActive(Icon_Blacksmith, true);
                        Text_Blacksmith_speak.text = Localization.Get("tutorial_1_3", true);

  
                        StepTimer = 0.5f;
                        CurrentStep++;
                        break;

                    case 5:
                        NGUITools.SetActive(Icon_Frank, true);
                        NGUITools.SetActive(Icon_Blacksmith, false);
            
                        Text_Frank_speak.text = Localization.Get("tutorial_1_4", true);
                
                        StepTimer = 0.5f;
                        CurrentStep++;
                        break;

                    case 6:
                        Text_Frank_speak.text = Localization.Get("tutorial_1_5", true);
                        StepTimer = 0.5f;
                        CurrentStep++;
                        break;

                    case 7:
                        NGUITools.SetActive(Icon_Frank, false);
                        NGUITools.SetActive(Icon_Blacksmith, true);
                        Text_Blacksmith_speak.text = Localization.Get("tutorial_1_6", true);

                        StepTimer = 0.5f;
                        CurrentStep++;
                        break;

                    case 8:
                        NGUITools.SetActive(Icon_Frank, true);
                        NGUITools.SetActive(Icon_Blacksmith, false);
                        Text_Frank_speak.text = Localization.Get("tutorial_1_7", true);
                        StepTimer = 0.5f;
                        CurrentStep++;
                        break;

                    case 9:
                        NGUITools.SetActive(Icon_Frank, false);
                        NGUITools.SetActive(Icon_Player, true);
                        Text_Player_speak.text = Localization.Get("tutorial_1_8", true);
                        StepTimer = 0.5f;
                        CurrentStep++;
                        break;

                    case 10:
                        NGUITools.SetActive(Icon_Frank, true);
                        NGUITools.SetActive(Icon_Player, false);
                        Text_Frank_speak.text = Localization.Get("tutorial_1_9", true);
                        StepTimer = 0.5f;
                        CurrentStep++;
                        break;

                    case 11:
                        // The panel on this GameObject is opened here and closed only at the end
                        // of step 12, after the recursive call has already run stage 1's step 0.
                        GetComponent<Control_Panel>().OpenPanel();
                        NGUITools.SetActive(Tutorial_Click_Button, false);
                        NGUITools.SetActive(Icon_Frank, false);
                        CurrentStep++;
                        break;

                    case 12:

                        // CurrentStep is 12 at this point and has to be reset before the recursive
                        // call. Left at 12, it would reach stage 1, which has no case 12, and
                        // nothing would run.
                        Game_Control.Tutorial_Step++;
                        CurrentStep = 0;
                        // Saving comes before the recursive call, so the stored stage already
                        // reads 1 while stage 1's first step runs.
                        ObscuredPrefs.SetInt("Tutorial_Step", Game_Control.Tutorial_Step);
                        Tutorial_Step();
                        GetComponent<Control_Panel>().ClosePanel();
                        break;
                }
                break;


            // Stage 1 covers dialogue, an enemy arriving and attacking, and then the player's
            // first tap on the enemy.
            case 1:
                switch (CurrentStep)
                {
                    case 0:
                        Destroy(Craft_Tut_go);
                        NGUITools.SetActive(Game_Control.GC.Forge_Part[0], true);
                        NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[0], true);
                        NGUITools.SetActive(Tutorial_Click_Button, true);
                        NGUITools.SetActive(Icon_Frank, true);
                        // string.Format puts the name saved under "PlayerName" into the localized
                        // line.
                        Text_Frank_speak.text = string.Format(Localization.Get("tutorial_2_1", true), ObscuredPrefs.GetString("PlayerName"));

                        StepTimer = 0.5f;
                        CurrentStep++;
                        break;

                    /// <summary>
                    /// Blacksmith 등장
                    /// </summary>
                    case 1:
                        NGUITools.SetActive(Icon_Frank, false);
                        NGUITools.SetActive(Icon_Blacksmith, true);
                        Text_Blacksmith_speak.text = Localization.Get("tutorial_2_2", true);

                        StepTimer = 0.5f;
                        CurrentStep++;
                        break;

                    case 2:
                        // The music is lowered to 0.25 while this object's own AudioSource plays,
                        // and step 4 brings it back to 0.75.
                        Music.mus.GetComponent<AudioSource>().volume = 0.25f;
                        GetComponent<AudioSource>().Play();
                        NGUITools.SetActive(Icon_Blacksmith, false);
                        // WorriedFrank is invoked by name after 2 seconds, the same delay as the
                        // 2.0 StepTimer set on this step.
                        Invoke("WorriedFrank", 2.0f);
                        StepTimer = 2.0f;
                        CurrentStep++;
                        break;

                    case 3:
                        NGUITools.SetActive(Icon_Frank, true);
                        Text_Frank_speak.text = Localization.Get("tutorial_2_3", true);
                        StepTimer = 0.5f;
                        CurrentStep++;
                        break;

                    case 4:
                        // Fade_Music is cleared in the same step that sets the music volume back.
                        Fade_Music = false;
                        Music.mus.GetComponent<AudioSource>().volume = 0.75f;
                        NGUITools.SetActive(Icon_Frank, false);
                        // Once the enemy exists, two timed steps follow. 1.5 seconds later step 5
                        // plays its attack, and 1.5 seconds after that step 6 shows the
                        // blacksmith. Both steps set StepTimer to 100.
                        Game_Control.GC.NewEnemy();
                        Invoke("Tutorial_Step", 1.5f);
                        StepTimer = 100;
                        CurrentStep++;
                        break;

                    case 5:
                        // Uses Control_Click's static animEnemy and CurrentEnemy, which must
                        // already be set when this runs 1.5 seconds after NewEnemy.
                        Control_Click.animEnemy.Play("Enemy_Attack");
                        Control_Click.CurrentEnemy.GetComponent<AudioSource>().Play();
                        Invoke("Tutorial_Step", 1.5f);
                        StepTimer = 100;
                        CurrentStep++;
                        break;

                    case 6:
                        NGUITools.SetActive(Icon_Blacksmith, true);
                        Text_Blacksmith_speak.text = Localization.Get("tutorial_2_4", true);
                        StepTimer = 0.5f;
                        CurrentStep++;
                        break;

                    case 7:
                        NGUITools.SetActive(Icon_Blacksmith, false);
                        NGUITools.SetActive(Icon_Frank, true);
                        Text_Frank_speak.text = Localization.Get("tutorial_2_5", true);
                        StepTimer = 0.5f;
                        CurrentStep++;
                        break;

                    /// <summary>
                    /// Frank
                    /// </summary>
                    case 8:
                        Text_Frank_speak.text = string.Format(Localization.Get("tutorial_2_6", true), ObscuredPrefs.GetString("PlayerName"));
                        StepTimer = 0.5f;
                        CurrentStep++;
                        break;

                    /// <summary>
                    /// 적을 직접 터치
                    /// </summary>
                    case 9:
                        // The tutorial click button is swapped for the monster click button and
                        // the enemy bar is shown. Unlike the dialogue steps, this step sets no
                        // StepTimer.
                        NGUITools.SetActive(Tutorial_Click_Button, false);
                        NGUITools.SetActive(Game_Control.GC.Monter_Click_Button, true);
                        NGUITools.SetActive(Icon_Frank, false);
                        NGUITools.SetActive(Game_Control.GC.Enemy_Bar, true);
                        CurrentStep++;
                        break;

                    case 10:
                        // Nothing is hidden here; stage 2's step 0 turns off Enemy_Bar and Respawn
                        // itself.
                        Game_Control.Tutorial_Step++;
                        CurrentStep = 0;
                        ObscuredPrefs.SetInt("Tutorial_Step", Game_Control.Tutorial_Step);
                        Tutorial_Step();
                        break;
                }
                break;


            case 2:
                switch (CurrentStep)
                {
                    case 0:
                        // Stage 2's first step sets its own scene: enemy bar and respawn off,
                        // forge slot 0 and its overlay on. It does not depend on what stage 1 left
                        // active.
                        Destroy(Craft_Tut_go);
                        NGUITools.SetActive(Tutorial_Click_Button, true);
                        NGUITools.SetActive(Game_Control.GC.Enemy_Bar, false);
                        NGUITools.SetActive(Game_Control.GC.Respawn, false);
                        NGUITools.SetActive(Game_Control.GC.Forge_Part[0], true);
                        NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[0], true);
                        NGUITools.SetActive(Icon_Frank, true);
                        Text_Frank_speak.text = Localization.Get("tutorial_3_1", true);
                        StepTimer = 0.5f;
                        CurrentStep++;
                        break;

                    case 1:
                        // Gold is raised to at least 6. For example, 2 becomes 6 and 10 stays 10.
                        // The label and the saved "Gold" value are updated in the same block so
                        // all three match.
                        if (Game_Control.Gold < 6)
                        {
                            Game_Control.Gold = 6;
                            Game_Control.GC.Text_Gold.text = "[b]" + Info_out.FormatNumber(Game_Control.Gold);
                            ObscuredPrefs.SetDouble("Gold", Game_Control.Gold);
                        }

                        NGUITools.SetActive(Icon_Frank, false);
                        NGUITools.SetActive(Tutorial_Click_Button, false);
                        // The craft start button is shown with three guide arrows. Stage 3's last
                        // step turns off these same three arrow objects.
                        NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, true);

                        NGUITools.SetActive(Arrow_Tut_Start_Craft, true);
                        Arrow_Tut_Start_Craft.GetComponent<Animation>().Play();
                        NGUITools.SetActive(root_tut_select_weapon, true);
                        Arrow_Tut_Weapon_Select.GetComponent<Animation>().Play();

                        NGUITools.SetActive(root_tut_startCraft, true);
                        Arrow_Tut_startCraft.GetComponent<Animation>().Play();

                        CurrentStep++;
                        break;

                    case 2:
                        Game_Control.Tutorial_Step++;
                        CurrentStep = 0;
                        ObscuredPrefs.SetInt("Tutorial_Step", Game_Control.Tutorial_Step);
                        Tutorial_Step();
                        break;
                }
                break;


            case 3:
                switch (CurrentStep)
                {
                    case 0:
                        Destroy(Craft_Tut_go);
                        NGUITools.SetActive(Tutorial_Click_Button, true);
                        // Craft_Click_Button is kept off while Frank's line shows and is turned on
                        // in step 1 when the tutorial click button goes away.
                        NGUITools.SetActive(Control_Click.CC.Craft_Click_Button, false);
                        NGUITools.SetActive(Game_Control.GC.Enemy_Bar, false);
                        NGUITools.SetActive(Game_Control.GC.Respawn, false);
                        NGUITools.SetActive(Game_Control.GC.Forge_Part[0], true);
                        NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[0], true);
                        NGUITools.SetActive(Icon_Frank, true);
                        Text_Frank_speak.text = Localization.Get("tutorial_4_1", true);
                        StepTimer = 0.5f;
                        CurrentStep++;
                        break;

                    case 1:
                        NGUITools.SetActive(Tutorial_Click_Button, false);
                        // Like stage 1's tap step, this one hands control to a game button and
                        // sets no StepTimer.
                        NGUITools.SetActive(Control_Click.CC.Craft_Click_Button, true);
                        NGUITools.SetActive(Icon_Frank, false);
                        CurrentStep++;
                        break;

                    case 2:

                        // These are the arrows that stage 2's step 1 turned on.
                        NGUITools.SetActive(Arrow_Tut_Start_Craft, false);
                        NGUITools.SetActive(root_tut_select_weapon, false);
                        NGUITools.SetActive(root_tut_startCraft, false);

                        Game_Control.Tutorial_Step++;
                        CurrentStep = 0;
                        ObscuredPrefs.SetInt("Tutorial_Step", Game_Control.Tutorial_Step);
                        Tutorial_Step();
                        break;
                }
                break;


            case 4:
                switch (CurrentStep)
                {
                    case 0:
                        Destroy(Craft_Tut_go);
                        NGUITools.SetActive(Control_Click.CC.Craft_Click_Button, false);
                        NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, false);
                        NGUITools.SetActive(Game_Control.GC.Enemy_Bar, false);
                        NGUITools.SetActive(Game_Control.GC.Respawn, false);
                        NGUITools.SetActive(Game_Control.GC.Forge_Part[0], true);
                        NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[0], true);
                        // Unlike the other stages, step 0 here shows no dialogue and no tutorial
                        // click button, only the done-craft arrow and its animation. Frank appears
                        // in step 1.
                        NGUITools.SetActive(Arrow_Tut_done_craft,true);
                        Arrow_Tut_done_craft.GetComponent<Animation>().Play();
                        CurrentStep++;
                        break;

                    case 1:
                        NGUITools.SetActive(Tutorial_Click_Button, true);
                        NGUITools.SetActive(Icon_Frank, true);
                        NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, false);
                        Text_Frank_speak.text = Localization.Get("tutorial_5_1", true);
                        StepTimer = 0.5f;
                        CurrentStep++;
                        break;

                    case 2:
                        Game_Control.Tutorial_Step++;
                        CurrentStep = 0;
                        ObscuredPrefs.SetInt("Tutorial_Step", Game_Control.Tutorial_Step);
                        Tutorial_Step();
                        break;
                }
                break;

            case 5:
                switch (CurrentStep)
                {
                    case 0:
                        Destroy(Craft_Tut_go);
                        NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, false);
                        NGUITools.SetActive(Control_Click.CC.Craft_Click_Button, false);
                        NGUITools.SetActive(Game_Control.GC.Enemy_Bar, false);
                        NGUITools.SetActive(Game_Control.GC.Respawn, false);
                        NGUITools.SetActive(Game_Control.GC.Forge_Part[0], true);
                        NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[0], true);
                        NGUITools.SetActive(Tutorial_Click_Button, true);
                        NGUITools.SetActive(Icon_Frank, true);
                        Text_Frank_speak.text = Localization.Get("tutorial_5_1", true);
                        StepTimer = 0.5f;
                        CurrentStep++;
                        break;

                    case 1:
                        NGUITools.SetActive(Tutorial_Click_Button, false);
                        NGUITools.SetActive(Icon_Frank, false);

                        // The inventory button and its three guide arrows are turned on, and stage
                        // 6's step 0 turns all four off.
                        NGUITools.SetActive(Game_Control.GC.Button_Inventory, true);
                        NGUITools.SetActive(root_tut_inventory_enter, true);
                        NGUITools.SetActive(root_tut_select_weapon_inven,true);
                        NGUITools.SetActive(root_tut_equip, true);
                        CurrentStep++;
                        break;

                    case 2:
                        // openedPanel_1 is a static field on Control_Panel, so this closes
                        // whichever panel is stored there, not necessarily the one on this
                        // GameObject.
                        Control_Panel.openedPanel_1.ClosePanel();

                        Game_Control.Tutorial_Step++;
                        CurrentStep = 0;
                        ObscuredPrefs.SetInt("Tutorial_Step", Game_Control.Tutorial_Step);
                        Tutorial_Step();
                        break;
                }
                break;


            case 6:
                switch (CurrentStep)
                {
                    case 0:
                        Destroy(Craft_Tut_go);
                        NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, false);
                        NGUITools.SetActive(Control_Click.CC.Craft_Click_Button, false);
                        NGUITools.SetActive(Game_Control.GC.Enemy_Bar, false);
                        NGUITools.SetActive(Game_Control.GC.Respawn, false);
                        NGUITools.SetActive(Game_Control.GC.Forge_Part[0], true);
                        NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[0], true);
                        NGUITools.SetActive(Tutorial_Click_Button, true);

                        NGUITools.SetActive(Game_Control.GC.Button_Inventory, false);
                        NGUITools.SetActive(root_tut_inventory_enter, false);
                        NGUITools.SetActive(root_tut_select_weapon_inven, false);
                        NGUITools.SetActive(root_tut_equip, false);

                        NGUITools.SetActive(Icon_Frank, true);
                        Text_Frank_speak.text = Localization.Get("tutorial_6_1", true);
                        StepTimer = 0.5f;
                        CurrentStep++;
                        break;

                    case 1:
                        // This is the same lowered-music and WorriedFrank beat as stage 1's step
                        // 2, with the same 2 second delay.
                        Music.mus.GetComponent<AudioSource>().volume = 0.25f;
                        GetComponent<AudioSource>().Play();
                        NGUITools.SetActive(Icon_Frank, false);
                        Invoke("WorriedFrank", 2.0f);
                        StepTimer = 2.0f;
                        CurrentStep++;
                        break;

                    case 2:
                        NGUITools.SetActive(Icon_Frank, true);
                        Text_Frank_speak.text = Localization.Get("tutorial_6_2", true);
                        StepTimer = 0.5f;
                        CurrentStep++;
                        break;

                    case 3:
                        Text_Frank_speak.text = Localization.Get("tutorial_6_3", true);
                        StepTimer = 0.5f;
                        CurrentStep++;
                        break;

                    case 4:
                        // The last stage does not call itself. Tutorial_Step becomes 7, which has
                        // no case, and Wtf is invoked by name after one second instead.
                        Game_Control.Tutorial_Step++;
                        CurrentStep = 0;
                        ObscuredPrefs.SetInt("Tutorial_Step", Game_Control.Tutorial_Step);
                        Invoke("Wtf", 1.0f);
                        // Frank and the tutorial click button are hidden in this same call, one
                        // second before Wtf runs.
                        NGUITools.SetActive(Icon_Frank, false);
                        NGUITools.SetActive(Tutorial_Click_Button, false);
                        break;
                }
                break;
        }
    }

    void Awake()
    {
        // TC holds this instance as a static reference. Awake runs before any Start in the scene,
        // so other scripts can use it from their Start on.
        TC = this;
        // StepTimer starts at 191 until the first step gives it a new value.
        StepTimer = 191;
    }
}
