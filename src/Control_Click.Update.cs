/*
 * Runs the main per-frame combat and crafting loop for the clicker screen, with one-time layout
 * changes on Awake for a few aspect ratios. Update ticks several independent timers: feedback
 * prompt, tap rate limit, enemy rage, monster respawn, enemy attack, and the auto-monster,
 * auto-craft and skill repeat timers. Taps and auto timers both go through Monster_Click and
 * Craft_Click, and the boolean flags tell which path called them. Passive craft progress and DPS
 * damage build up with Time.deltaTime. Full bars lead to craft or upgrade completion and to
 * MonsterKilled. Most steps pause while pause_agress is true.
 */
using UnityEngine;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Control_Click : MonoBehaviour
{
    /// <summary>
    /// Resets the pause flag, caches particle main modules and publishes this instance through CC.
    /// It then repositions effects and UI for a few exact screen ratios.
    /// </summary>
    void Awake()
    {
        pause_agress = false;
               
        // Starts at index 1, so MoneyFall[0] gets no cached main module here.
        for (int i = 1; i < MoneyFall.Length; i++) // -- звездочки --
        {
            Particle_main_module[i] = MoneyFall[i].main;
        }

        CC = this;

        // Rounds the width-to-height ratio times 1403 to a whole number. For example, 1080x1920
        // gives 0.5625 * 1403 = 789.19, which rounds to 789 and matches no branch, so the scene
        // layout stays as built.
        var a = Math.Round((float)Screen.width / (float)Screen.height * 1403);

        if (a == 792)
        {
            for (int i = 1; i < MoneyFall.Length; i++)
            {
                MoneyFall[i].transform.position = new Vector3(175, 923, 660);
            }
        }
        else if (a == 1086)
        {
            foreach (ParticleSystem Swipe in MoneyFall)
            {
                Swipe.transform.position = new Vector3(1569, 801, 1888);
            }

            Action_Bar.localScale = new Vector2(1940, 1591);
            Action_Bar.localPosition = new Vector2(1859, 1955);

            // Clears the sprite's anchors so the anchor system will not pull the button back over
            // the manual scale and position set just below.
            Button_Inventory.GetComponent<UISprite>().SetAnchor((Transform)null);
            Button_Inventory.GetComponent<UISprite>().ResetAndUpdateAnchors();

            Button_Inventory.localScale = new Vector2(93, 1773);
            Button_Inventory.localPosition = new Vector2(656, 1491);
        }
        else if (a== 760)
        {
            foreach (ParticleSystem Swipe in MoneyFall)
            {
                Swipe.transform.position = new Vector3(1387, 1250, 493);
            }
        }
        else if (a == 1387)
        {
            foreach (ParticleSystem Swipe in MoneyFall)
            {
                Swipe.transform.position = new Vector3(1740, 316, 980);
            }
        }
        else if (a == 1287)
        {
            for (int i = 1; i < MoneyFall.Length; i++)
            {
                MoneyFall[i].transform.position = new Vector3(349, 777, 1758);
            }
        }
        else if (a == 657)
        {
            foreach (ParticleSystem Swipe in MoneyFall)
            {
                Swipe.transform.position = new Vector3(462, 801, 492);
            }
        }
    }

    /// <summary>
    /// Each step below reads or writes shared fields, so their order within a frame matters. Damage
    /// is applied after auto clicks and respawn, and skill 2 runs last.
    /// </summary>
    void Update()
    {
        // Feedback

        if (launch_bool_feedback == true)
        {
            // Counts down to the feedback prompt. If a first-level panel is open when the time
            // runs out, the prompt waits one more second and checks again.
            if (timer_feedback > 0)
            {
                timer_feedback = timer_feedback - Time.deltaTime;
            }
            else
            {
                if (Control_Panel.openedPanel_1 == null)
                {

                    ShowFeedBack();
                }
                else
                {
                    timer_feedback = 1;
                }

            }
        }

        // CheckClick
        if (timer_checkClick >= 0)
        {
            // Every second or so the tap budget refills to 20, so taps whose raycast hits
            // something are capped at about 20 per window.
            timer_checkClick = timer_checkClick - Time.deltaTime;
        }
        else
        {
            timer_checkClick = 1;
            checkClick = 20;
        }


        if (Control_Panel._block_click == false)
        {
            int i = 0;
            while (i < Input.touchCount)
            {

                // Only new touches with index 0 or 1 are handled, so a third finger is ignored.
                if ((Input.GetTouch(i).phase.Equals(TouchPhase.Began))&&(i<2))
                {
                    // Construct a ray from the current touch coordinates
                    rb = MainCamera.ScreenPointToRay(Input.GetTouch(i).position);
                    // hit keeps the hit point that Craft_Click later uses to place the hit
                    // effect.
                    if (Physics.Raycast(rb, out hit) && (checkClick > 0))
                    {
                        // A monster tap counts only while the enemy is alive and attacks are not
                        // blocked.
                        if (hit.collider.gameObject == Monster_Click_Button)
                        {

                            if ((CurrentEnemy.CurrentHP > 0) && (block_attack == false))
                            {
                                Monster_Click(false, false);
                            }
                        }
                        else if (hit.collider.gameObject == Craft_Click_Button) // Crafty
                        {
                            // A craft tap counts only while the bar is below Need_Craft and a
                            // craft, forge upgrade or gem upgrade is running.
                            if (Current_progress < Need_Craft) // Шкала крафта не заполнена
                            {
                                if ((Game_Control.UpgradeForgeinProcess == true) || (Game_Control.CraftInProcess == true) || (Game_Control.UpgradeGeminProcess == true))
                                {
                                    Craft_Click(false, false);
                                }
                            }

                        }
                        // The budget drops for any raycast hit, even on objects other than the two
                        // buttons.
                        checkClick--;
                    }

                }

                i++;
            }
        }






        if ((_rage_active == true) && (Game_Control.Tutorial_Step >= 7))
        {
            if (Rage_time > 0)
            {
                if (pause_agress == false)
                {
                    Rage_time = Rage_time - Time.deltaTime;
                }

                // The slider shows the remaining rage time against a maximum of 4.5 s plus 0.5 s
                // per level of talent 19. At level 3 the maximum is 6 s, so 3 s left shows 0.5.
                Slider_Enemy_rage.value = Rage_time / (4.5f + Game_Control.GC.Talants_List[19].Level * 0.5f);
                if (Rage_time <= 0)
                {
                    // When rage fires, the next enemy attack is 1.5 s away.
                    timer_aggres = 1.5f;

                    for (int k = 0; k < CurrentEnemy.Rage_visual_objects.Length; k++)
                    {
                        CurrentEnemy.Rage_visual_objects[k].SetActive(true);
                    }

                    for (int j = 0; j < CurrentEnemy.Part_Sprite_Enemy.Length; j++)
                    {
                        CurrentEnemy.Part_Sprite_Enemy[j].color = CurrentEnemy.Color_Rage;
                    }

                    MainCamera.GetComponent<Animation>().Play();

                    if (Game_Control.vibro)
                    {
                        Handheld.Vibrate();
                    }

                    // Clearing _rage_active makes this block run only once. RAGE_ACTIVATED turns
                    // off the aggression branch that requires rage to be inactive.
                    _rage_active = false;
                    RAGE_ACTIVATED = true;

                    Rage_Icon.Play();
                    Rage_Back_Sprite.gameObject.SetActive(true);
                    Rage_Back_Sprite.Play();

                    if (Game_Control.Sound == true)
                    {
                        Rage_Back_Sprite.GetComponent<AudioSource>().Play();
                    }
                }
            }
        }




        // Воскресить монстра
        if (Ressurect == true)
        {
            // If the tutorial condition fails, Ressurect stays true and the timer stays negative,
            // so the condition is checked again every frame until it passes.
            if (TimeRessurectMonster >= 0)
            {
                TimeRessurectMonster = TimeRessurectMonster - Time.deltaTime;
            }
            else
            {
                // Respawns are allowed once the tutorial reaches step 7, or at step 1 while fewer
                // than 6 monsters have been killed.
                if ((Game_Control.Tutorial_Step >= 7) || ((Game_Control.Tutorial_Step == 1) && (Game_Control.CurrentMonsterKill < 6)))
                {
                    Game_Control.GC.NewEnemy();
                    TimeRessurectMonster = 0.6f;
                    Ressurect = false;
                }
            }
        }





        // Таймер агрессии монстров
        if (Game_Control.Tutorial_Step >= 7)
        {
            // This countdown stops while the game is paused.
            if (timer_aggres >= 0) // timer_aggres
            {
                if (pause_agress == false)
                {
                    timer_aggres = timer_aggres - Time.deltaTime;
                }
            }
            else if ((Rage_time > 1) && (!RAGE_ACTIVATED)) // не активен режим ярости
            {
                // This branch runs when more than 1 s of rage remains and rage has not fired. It
                // reads CurrentEnemy without a null check.
                if ((CurrentEnemy.CurrentHP > 0) && (Game_Control.Player_HP_Current > 0))
                {
                    if (!Skill_Control.Skill_8_Active) // если переключение на монстра
                    {
                        animEnemy.Play("Enemy_Attack");
                    }
                    CurrentEnemy.GetComponent<AudioSource>().Play();
                }
            }
            else if ((CurrentEnemy != null) && (CurrentEnemy.CurrentHP > 0) && (Game_Control.Player_HP_Current > 0))
            {
                // Skill 8 suppresses only the attack animation. The enemy's attack sound still
                // plays.
                if (!Skill_Control.Skill_8_Active) // если переключение на монстра
                {
                    animEnemy.Play("Enemy_Attack");
                }

                CurrentEnemy.GetComponent<AudioSource>().Play();
            }
        }


        // Кнопка назад
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // Escape closes the innermost open panel first, the second level before the first.
            if (Control_Panel.openedPanel_2 != null)
            {
                Control_Panel.openedPanel_2.ClosePanel();
            }
            else if (Control_Panel.openedPanel_1 != null)
            {
                Control_Panel.openedPanel_1.ClosePanel();
            }
            else
            {
                Panel_ExitGame.GetComponent<Control_Panel>().OpenPanel();
                // Recording the exit panel's close button as the first-level panel lets the next
                // Escape close it.
                Control_Panel.openedPanel_1 = Button_Close_ExitGame;
            }
        }




        // Passive crafting needs talent 10 above level 0 and a visible craft progress bar. Hiding
        // the bar on completion keeps the completion branches from running again.
        if ((pause_agress == false) && (Game_Control.GC.Talants_List[10].Level > 0) && (Game_Control.GC.Craft_Progress_gameobject.activeSelf == true))
        {
            if ((Current_progress < Need_Craft) && ((Game_Control.UpgradeForgeinProcess == true) || (Game_Control.CraftInProcess == true) || (Game_Control.UpgradeGeminProcess == true)))
            {
                // срез автоматически прогресса
                // Кузня
                if ((int)Game_Control.Value_Donate_Blacksmith_Pack != 0)
                {
                    if (Game_Control.PlayerDead == false)
                    {
                        // The rate is talent level * 0.5 per second, multiplied by (pack value +
                        // 1). At level 4 with pack value 1 that is 4 * 0.5 * 2 = 4 progress per
                        // second.
                        Current_progress = Current_progress + ((Game_Control.GC.Talants_List[10].Level * 0.5) * ((int)Game_Control.Value_Donate_Blacksmith_Pack + 1) * Time.deltaTime); // повышение урона от кузнеца
                    }
                    else if (Game_Control.PlayerDead == true)
                    {
                        // With the player dead the rate drops to level * 0.25 * (pack value +
                        // 0.5). At level 4 with pack value 1 that is 1.5 per second.
                        Current_progress = Current_progress + ((Game_Control.GC.Talants_List[10].Level * 0.25) * ((int)Game_Control.Value_Donate_Blacksmith_Pack + 0.5) * Time.deltaTime); // повышение урона от кузнеца
                    }
                }
                else
                {
                    if (Game_Control.PlayerDead == false)
                    {
                        // Without a pack, level 4 gives 2 per second while alive and 1 per second
                        // while dead.
                        Current_progress = Current_progress + ((Game_Control.GC.Talants_List[10].Level * 0.5) * Time.deltaTime); // повышение урона от кузнеца
                    }
                    else if (Game_Control.PlayerDead == true)
                    {
                        Current_progress = Current_progress + ((Game_Control.GC.Talants_List[10].Level * 0.25) * Time.deltaTime); // повышение урона от кузнеца
                    }
                }

                Slider_Craft.value = (float)Current_progress / (float)Need_Craft;
                // The {0:#,###0} format prints whole numbers with group separators, so 12345.6
                // shows as 12,346.
                Text_Craft_Progress.text = "[b]" + string.Format("{0:#,###0}", Current_progress) + " / " + string.Format("{0:#,###0}", Need_Craft) + " (" + string.Format("{0:#,###0}", (Current_progress / Need_Craft) * 100) + "%)";
            }
            else if (Game_Control.CraftInProcess == true)
            {
                // A finished craft does not complete by itself. It hides the bar, shows the done
                // button and saves.
                Game_Control.GC.Craft_Progress_gameobject.SetActive(false);
                Game_Control.GC.Button_DoneCraft.SetActive(true);
                Game_Control.GC.Save();
            }
            else if (Game_Control.UpgradeForgeinProcess == true) // Кузня
            {
                CompleteUpgradeForge();
            }
            else if (Game_Control.UpgradeGeminProcess == true)
            {
                CompleteUpgradeGem();
            }
        }








        if (Game_Control.AutoMonster_activate == true)
        {
            if (timer_auto_monster > 0)
            {
                timer_auto_monster = timer_auto_monster - Time.deltaTime;
            }
            else
            {
                // The timer is reloaded before the check, so a blocked or paused tick is skipped,
                // not retried on the next frame.
                timer_auto_monster = default_timer_auto_monster;

                if ((CurrentEnemy.CurrentHP > 0) && (block_attack == false) && (pause_agress == false))
                {
                    Monster_Click(true, false);
                }
            }
        }





        if (Game_Control.AutoCraft_activate == true)
        {
            if (timer_auto_craft > 0)
            {
                timer_auto_craft = timer_auto_craft - Time.deltaTime;
            }
            else
            {
                // Like the monster timer, a tick that fails the conditions is lost until the next
                // interval.
                timer_auto_craft = default_timer_auto_craft;

                if ((Current_progress < Need_Craft) && (pause_agress == false)) // Шкала крафта не заполнена
                {
                    if ((Game_Control.UpgradeForgeinProcess == true) || (Game_Control.CraftInProcess == true) || (Game_Control.UpgradeGeminProcess == true))
                    {
                        Craft_Click(true, false);
                    }
                }
            }
        }





        // Урон
        if ((Ressurect == false) && (pause_agress == false) && (Game_Control.PlayerDead == false) && (CurrentEnemy != null))
        {
            // DPS is per second, so scaling it by deltaTime keeps damage independent of frame
            // rate. HP is clamped at 0 so the slider and percent never go negative.
            CurrentEnemy.CurrentHP = CurrentEnemy.CurrentHP - DPS * Time.deltaTime;
            if (CurrentEnemy.CurrentHP < 0) { CurrentEnemy.CurrentHP = 0; }
            Game_Control.GC.Slider_Enemy_hp.value = (float)(CurrentEnemy.CurrentHP / CurrentEnemy.MaxHP);

            if (CurrentEnemy.CurrentHP > 0)
            {
                if (Skill_Control.Skill_1_Active) // Скилл 1
                {
                    if (time_skill_1 > 0)
                    {
                        time_skill_1 = time_skill_1 - Time.deltaTime;
                    }
                    else
                    {
                        time_skill_1 = 0.1f;
                        // While skill 1 is active, an extra monster click fires every 0.1 s,
                        // passing true for both the auto and skill flags.
                        Monster_Click(true, true);
                    }
                }


                if (CurrentEnemy.CurrentHP < 0) { CurrentEnemy.CurrentHP = 0; }
                // Shows the remaining HP as a whole percentage, so 250 of 1000 HP shows 25%.
                Game_Control.GC.Text_Percent_Enemy_HP.text =  "[b]" + string.Format("{0:#,###0}", (CurrentEnemy.CurrentHP / CurrentEnemy.MaxHP) * 100) + "%";
            }
            else
            {
                // Reached once HP hits 0. The clamp above means the kill is handled in the same
                // frame as the last damage.
                MonsterKilled();
            }
        }



        // Скилл 2

        if (Skill_Control.Skill_2_Active) // Скилл активен
        {
            // The timer is reloaded only when a click actually happens. While paused or with the
            // bar full it stays at or below zero, and a click fires on the first frame the
            // conditions hold again.
            if (time_skill_2 > 0)
            {
                time_skill_2 = time_skill_2 - Time.deltaTime;
            }
            else
            {
                if ((Current_progress < Need_Craft) && (pause_agress == false)) // Шкала крафта не заполнена
                {
                    if ((Game_Control.UpgradeForgeinProcess == true) || (Game_Control.CraftInProcess == true) || (Game_Control.UpgradeGeminProcess == true))
                    {
                        time_skill_2 = 0.1f;
                        Craft_Click(true, true);
                    }
                }
            }
        }
    }
}
