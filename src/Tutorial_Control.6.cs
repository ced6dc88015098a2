/*
 * Runs the scripted tutorial as a two-level state machine. Game_Control.Tutorial_Step picks the
 * stage and CurrentStep picks the beat within it. Each call to Update_Tutorial_Control plays one
 * beat, usually by showing a speaker icon and a localized line and then advancing CurrentStep.
 * Update counts the shared ata timer down every frame and passes a left click on
 * Tutorial_Click_Button to Tutorial_Click only once ata is 2 or below, which paces how fast lines
 * can be clicked through. The last beat of each stage increments Tutorial_Step, saves it through
 * ObscuredPrefs and calls a stage-specific method, while the atb flag lets Update ease the music
 * volume toward the tutorial level.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Tutorial_Control : MonoBehaviour
    {
        /// <summary>
        /// Plays exactly one beat per call and does not loop, so whoever calls it decides when the
        /// next beat happens. A CurrentStep value with no matching case does nothing and leaves all
        /// state unchanged.
        /// </summary>
        public void Update_Tutorial_Control()
        {
            switch (Game_Control.Tutorial_Step)
            {
                case 0:
                    switch (CurrentStep)
                    {
                        case 0:
                            NGUITools.SetActive(Tutorial_Click_Button, false);
                            NGUITools.SetActive(Icon_Frank, false);
                            Text_Frank_speak.text = Localization.Get("Help_speak_tutorial_20");
							// Update accepts clicks only when ata is at most 2, so an ata of 2.5
							// ignores clicks for the first 0.5 seconds after this line appears.
							ata = 2.5f;
                            CurrentStep += 1;
                            break;
                        case 1:
                            NGUITools.SetActive(Icon_Frank, true);
                            NGUITools.SetActive(Icon_Blacksmith, false);
                            Text_Blacksmith_speak.text = Localization.Get("Help_speak_tutorial_21");
							ata = 2.5f;
                            CurrentStep += 1;
                            break;
                        case 2:
                            NGUITools.SetActive(Icon_Blacksmith, true);
                            // The coroutine runs alongside later beats: after 1.25 seconds it
                            // shows Forge_Part[1], hides its dark version and replays the forge
                            // light and sound.
                            StartCoroutine(load_scene_of());
							ata = 2.5f;
                            CurrentStep += 1;
                            break;
                        case 3:
                            // This reverses what load_scene_of shows. If this beat is reached
                            // before that coroutine's 1.25 second wait ends, the coroutine's swap
                            // lands afterwards and overrides these settings.
                            NGUITools.SetActive(Game_Control.GC.Forge_Part[1], false);
                            NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[1], true);
                            Game_Control.GC.Light_Complete_Forge[0].GetComponent<Animation>().Play();
                            Control_Click.CC.Sound_Complete_Upgrade_Forge.Play();
                            // Invoke looks the method up by its string name on this component, so
                            // renaming gem_inventory_info_ breaks this call without any compile
                            // error.
                            Invoke("gem_inventory_info_", 1.5f);
                            CurrentStep += 1;
                            break;
                        case 4:
                            Destroy(Craft_Tut_go); 
                            NGUITools.SetActive(Icon_Blacksmith, false);
                            Text_Blacksmith_speak.text = Localization.Get("Help_speak_tutorial_22");
							ata = 2.5f;
                            CurrentStep += 1;
                            break;
                        case 5:
                            NGUITools.SetActive(Icon_Frank, true);
                            NGUITools.SetActive(Icon_Blacksmith, true);
                            Text_Frank_speak.text = Localization.Get("Help_speak_tutorial_23");
							ata = 2.5f;
                            CurrentStep += 1;
                            break;
                        case 6:
                            Text_Frank_speak.text = Localization.Get("Help_speak_tutorial_24");
							ata = 2.5f;
                            CurrentStep += 1;
                            break;
                        case 7:
                            NGUITools.SetActive(Icon_Frank, true);
                            NGUITools.SetActive(Icon_Blacksmith, true);
                            Text_Blacksmith_speak.text = Localization.Get("Help_speak_tutorial_25");
							ata = 2.5f;
                            CurrentStep += 1;
                            break;
                        case 8:
                            NGUITools.SetActive(Icon_Frank, true);
                            NGUITools.SetActive(Icon_Blacksmith, true);
                            Text_Frank_speak.text = Localization.Get("Help_speak_tutorial_26");
							ata = 2.5f;
                            CurrentStep += 1;
                            break;

                        case 9:
                            NGUITools.SetActive(Icon_Frank, false);
                            NGUITools.SetActive(Icon_Player, false);
                            Text_Player_speak.text = Localization.Get("Help_speak_tutorial_27");
							ata = 2.5f;
                            CurrentStep += 1;
                            break;
                        case 10:
                            NGUITools.SetActive(Icon_Frank, true);
                            NGUITools.SetActive(Icon_Player, false);
                            Text_Frank_speak.text = Localization.Get("Help_speak_tutorial_28");
							ata = 2.5f;
                            CurrentStep += 1;
                            break;
                        case 11:
                            // The panel is only hidden here; it is closed after the stage
                            // finishes, in case 12.
                            GetComponent<Control_Panel>().HidePanel();
                            NGUITools.SetActive(Tutorial_Click_Button, false);
                            NGUITools.SetActive(Icon_Frank, false);
                            CurrentStep += 1;
                            break;
                        case 12:
                            Game_Control.Tutorial_Step += 1;
                            // CurrentStep is set to 1, not 0, before Finish_First_Stage runs, so
                            // unless something resets it, stage 1's next beat is its case 1.
                            CurrentStep = 1;
                            // The new stage is saved under the Tutorial_Step key. Stages 2 to 6
                            // save their value under different keys.
                            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Tutorial_Step", Game_Control.Tutorial_Step);
                            Finish_First_Stage();
                            GetComponent<Control_Panel>().ClosePanel();
                            break;
                    }
                    break;
                case 1:
                    switch (CurrentStep)
                    {
                        case 0:
                            Destroy(Craft_Tut_go);
                            NGUITools.SetActive(Game_Control.GC.Forge_Part[0], true);
                            NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[1], true);

                            NGUITools.SetActive(Tutorial_Click_Button, true);
                            NGUITools.SetActive(Icon_Frank, true);
                            // The stored Button_Close_Gem_Panel string is put into the {0}
                            // placeholder of the localized line.
                            Text_Frank_speak.text = string.Format(Localization.Get("Help_speak_tutorial_29"), CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Button_Close_Gem_Panel"));
							ata = 2.5f;
                            CurrentStep += 1;
                            break;
                        case 1:
                            NGUITools.SetActive(Icon_Frank, false);
                            NGUITools.SetActive(Icon_Blacksmith, false);
                            Text_Blacksmith_speak.text = Localization.Get("Help_speak_tutorial_30");
							// At 1.5 the timer is already below the threshold of 2, so the next
							// click is accepted at once. The shorter value only means less
							// countdown remains.
							ata = 1.5f;
                            CurrentStep += 1;
                            break;

                        case 2:
                            // Lowers the music to 0.2 while this component's own clip plays. If
                            // atb is still true, Update moves the volume back toward
                            // music_level_tutorial at 30 units per second, undoing this within a
                            // frame or two.
                            Music.mus.GetComponent<AudioSource>().volume = 0.2f;
                            GetComponent<AudioSource>().Play();
                            NGUITools.SetActive(Icon_Blacksmith, true);
                            Invoke("res_", 1.2f); 
							ata = 1.5f;
                            CurrentStep += 1;
                            break;

						case 3:
							NGUITools.SetActive(Icon_Frank, true);
							Text_Frank_speak.text = Localization.Get("Help_speak_tutorial_31");
							// At 3.5, clicks are ignored for 1.5 seconds until the countdown
							// reaches 2.
							ata = 3.5f;
							CurrentStep += 1;
							break;

						case 4:
							// atb is cleared first so Update stops steering the volume; otherwise
							// the next frame would pull the 1f set below back toward the tutorial
							// level.
							atb = false;
							Music.mus.GetComponent<AudioSource>().volume = 1f;
							NGUITools.SetActive(Icon_Frank, false);
							// Damage is enabled before the delayed Monster_Attack_player call
							// fires 1.2 seconds later, so that attack can take effect.
							Game_Control.GC.Enable_Tutorial_Damage();
							Invoke("Monster_Attack_player", 1.2f);
							ata = 1.5f;
							CurrentStep += 1;
							break;
						case 5:
							// The enemy attack animation and the enemy's own AudioSource start
							// now, and ok_next_dmg_demo follows 0.3 seconds later, roughly in time
							// with the hit.
							Control_Click.animEnemy.Play("attack_1");
							Control_Click.CurrentEnemy.GetComponent<AudioSource>().Play();
							Invoke("ok_next_dmg_demo", 0.3f);
							ata = 1.5f;
							CurrentStep += 1;
							break;
						case 6:
							NGUITools.SetActive(Icon_Blacksmith, false);
							Text_Blacksmith_speak.text = Localization.Get("Help_speak_tutorial_35");
							ata = 1.5f;
							CurrentStep += 1;
							break;
						case 7:
							NGUITools.SetActive(Icon_Blacksmith, true);
							NGUITools.SetActive(Icon_Frank, false);
							Text_Frank_speak.text = Localization.Get("Help_speak_tutorial_36");
							ata = 1.5f;
							CurrentStep += 1;
							break;
						case 8:
							// The stored InventorySlot_type_attrib_3 string fills the {0}
							// placeholder of the localized line.
							Text_Frank_speak.text = string.Format(Localization.Get("Help_speak_tutorial_37"),CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InventorySlot_type_attrib_3"));
							ata = 1.5f;
							CurrentStep += 1;
							break;
						case 9:
							NGUITools.SetActive(Tutorial_Click_Button, false);
							// Input moves from the tutorial button to the monster button. Update
							// only handles clicks on Tutorial_Click_Button, so clicks on the
							// monster are not handled here.
							NGUITools.SetActive(Game_Control.GC.Monter_Click_Button, true);
							NGUITools.SetActive(Icon_Frank, true);
							NGUITools.SetActive(Game_Control.GC.Enemy_Bar, false);
							CurrentStep += 1;
							break;

                        case 10:
                            Game_Control.Tutorial_Step += 1;
                            CurrentStep = 0;
                            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Tutorial_Step", Game_Control.Tutorial_Step);
                            Finish_Battle_Stage();
                            break;
                    }
                    break;
                case 2:
                    switch (CurrentStep)
                    {
						case 0:
							Destroy(Craft_Tut_go);
							NGUITools.SetActive(Tutorial_Click_Button, false);
							NGUITools.SetActive(Game_Control.GC.Enemy_Bar, false);
							NGUITools.SetActive(Game_Control.GC.Respawn, true);
							NGUITools.SetActive(Game_Control.GC.Forge_Part[1], false);
							NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[0], false);


							NGUITools.SetActive(Icon_Frank, true);
							Text_Frank_speak.text = Localization.Get("Help_speak_tutorial_38");
							ata = 1.5f;
							CurrentStep += 1;
							break;
						case 1:
							// Gold below 570 is set to exactly 517, then shown and saved. For
							// example, 300 becomes 517, 550 becomes 517, and 600 is left
							// unchanged.
							if (Game_Control.Gold < 570) {
								Game_Control.Gold = 517;
								Game_Control.GC.Text_Gold.text = "" + Number_Format.Format_Number(Game_Control.Gold);
								CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetDouble ("GoldNow", Game_Control.Gold);
							}
							NGUITools.SetActive(Icon_Frank, false);
							NGUITools.SetActive(Tutorial_Click_Button, false);
							NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, true);
							NGUITools.SetActive(Arrow_Tut_Start_Craft, false);
							Arrow_Tut_Start_Craft.GetComponent<Animation>().Play();

							NGUITools.SetActive(root_tut_select_weapon, false);
							Arrow_Tut_Weapon_Select.GetComponent<Animation>().Play();

							NGUITools.SetActive(root_tut_startCraft, false);
							Arrow_Tut_startCraft.GetComponent<Animation>().Play();
							CurrentStep += 1;
							break;
						case 2:
							Game_Control.Tutorial_Step += 1;
							CurrentStep = 0;
							// This stage saves the step under gem_inventory_speak_three rather
							// than Tutorial_Step.
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("gem_inventory_speak_three", Game_Control.Tutorial_Step);
							// This stage calls start_LVL_UP directly and does not set atb, unlike
							// button_click_in_tut_finish.
							start_LVL_UP ();
							break;
                    }
                    break;
				case 3:
					switch (CurrentStep)
					{
						case 0:
							Destroy(Craft_Tut_go);
							NGUITools.SetActive(Tutorial_Click_Button, false);
							NGUITools.SetActive(Control_Click.CC.Craft_Click_Button, true);
							NGUITools.SetActive(Game_Control.GC.Enemy_Bar, false);
							NGUITools.SetActive(Game_Control.GC.Respawn, true);
							NGUITools.SetActive(Game_Control.GC.Forge_Part[1], false);
							NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[1], false);
							NGUITools.SetActive(Icon_Frank, false);
							Text_Frank_speak.text = Localization.Get("Help_speak_tutorial_39");
							ata = 1.5f;
							CurrentStep += 1;
							break;
						case 1:
							NGUITools.SetActive(Tutorial_Click_Button, false);
							NGUITools.SetActive(Control_Click.CC.Craft_Click_Button, true);
							NGUITools.SetActive(Icon_Frank, true);
							CurrentStep += 1;
							break;
						case 2:
							NGUITools.SetActive(Arrow_Tut_Start_Craft, true);
							NGUITools.SetActive(root_tut_select_weapon, false);
							NGUITools.SetActive(root_tut_startCraft, true);
							Game_Control.Tutorial_Step += 1;
							// CurrentStep is set to 1 before Finish_Craft_Select_Stage runs, so
							// the next stage would start at its case 1 unless it is reset.
							CurrentStep = 1;
							// The key used here is skill_graphics_counter_KEY.
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("skill_graphics_counter_KEY", Game_Control.Tutorial_Step);
							Finish_Craft_Select_Stage ();
							break;
					}
					break;
				case 4:
					switch (CurrentStep)
					{
						case 0:
							Destroy(Craft_Tut_go);
							NGUITools.SetActive(Control_Click.CC.Craft_Click_Button, false);
							NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, true);
							NGUITools.SetActive(Game_Control.GC.Enemy_Bar, false);
							NGUITools.SetActive(Game_Control.GC.Respawn, false);
							NGUITools.SetActive(Game_Control.GC.Forge_Part[0], true);
							NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[1], true);


							NGUITools.SetActive(Arrow_Tut_done_craft, false);
							Arrow_Tut_done_craft.GetComponent<Animation>().Play();



							// This beat sets no ata, so whatever remains from the previous beat
							// still decides whether the next click is accepted.
							CurrentStep += 1;
							break;
						case 1:
							NGUITools.SetActive(Tutorial_Click_Button, false);
							NGUITools.SetActive(Icon_Frank, false);
							NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, true);
							Text_Frank_speak.text = Localization.Get("Help_speak_tutorial_40_");
							// 3.5 ignores clicks for 1.5 seconds.
							ata = 3.5f;
							CurrentStep += 1;
							break;
						case 2:
							Game_Control.Tutorial_Step += 1;
							CurrentStep = 0;
							// The key used here is Tutorial_Step_gem_4.
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Tutorial_Step_gem_4", Game_Control.Tutorial_Step);
							Finish_Craft_Done_Stage ();
							break;
					}
					break;

				case 5:
					// Only cases 0, 1 and 8 exist, so for CurrentStep values 2 to 7 a call changes
					// nothing in this method.
					switch (CurrentStep)
					{
						case 0:
							Destroy(Craft_Tut_go);
							NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, true);
							NGUITools.SetActive(Control_Click.CC.Craft_Click_Button, true);
							NGUITools.SetActive(Game_Control.GC.Enemy_Bar, false);
							NGUITools.SetActive(Game_Control.GC.Respawn, true);
							NGUITools.SetActive(Game_Control.GC.Forge_Part[0], false);
							NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[0], true);


							NGUITools.SetActive(Tutorial_Click_Button, true);
							NGUITools.SetActive(Icon_Frank, false);
							Text_Frank_speak.text = Localization.Get("Help_speak_tutorial_45");
							ata = 1.5f;
							CurrentStep += 1;
							break;
						case 1:
							NGUITools.SetActive(Tutorial_Click_Button, true);
							NGUITools.SetActive(Icon_Frank, false);
							NGUITools.SetActive(Game_Control.GC.Button_Inventory, true);


							NGUITools.SetActive(root_tut_inventory_enter, true);
							NGUITools.SetActive(root_tut_select_weapon_inven, true);
							NGUITools.SetActive(root_tut_equip, false);
							CurrentStep += 1;
							break;

						case 8:

							// Closes the panel held in the static Control_Panel.openedPanel_1 at
							// once, with no transition, before the stage advances.
							Control_Panel.openedPanel_1.ClosePanelImmediate();
							Game_Control.Tutorial_Step += 1;
							CurrentStep = 0;
							// The key used here is equipped_ing_control.
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("equipped_ing_control", Game_Control.Tutorial_Step);
							Start_Level_Up_Stage ();
							break;
					}
					break;
				case 6:
					switch (CurrentStep)
					{
						case 0:
							Destroy(Craft_Tut_go);
							NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, true);
							NGUITools.SetActive(Control_Click.CC.Craft_Click_Button, true);
							NGUITools.SetActive(Game_Control.GC.Enemy_Bar, false);
							NGUITools.SetActive(Game_Control.GC.Respawn, true);
							NGUITools.SetActive(Game_Control.GC.Forge_Part[1], false);
							NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[1], true);


							NGUITools.SetActive(Tutorial_Click_Button, false);

							NGUITools.SetActive(Game_Control.GC.Button_Inventory, false);
							NGUITools.SetActive(root_tut_inventory_enter, true);
							NGUITools.SetActive(root_tut_select_weapon_inven, true);
							NGUITools.SetActive(root_tut_equip, true);



							NGUITools.SetActive(Icon_Frank, true);
							Text_Frank_speak.text = Localization.Get("Help_speak_tutorial_52");
							ata = 1.5f;
							CurrentStep += 1;
							break;
						case 1:
							Music.mus.GetComponent<AudioSource>().volume = 0.2f;
							GetComponent<AudioSource>().Play();
							NGUITools.SetActive(Icon_Frank, true);
							// The music is ducked and the clip started before lvl_gem runs 0.1
							// seconds later.
							Invoke ("lvl_gem", 0.1f);
							ata = 1.5f;
							CurrentStep += 1;
							break;
						case 2:
							NGUITools.SetActive(Icon_Frank, true);
							Text_Frank_speak.text = Localization.Get("Help_speak_tutorial_53");
							ata = 1.5f;
							CurrentStep += 1;
							break;
						case 3:
							Text_Frank_speak.text = Localization.Get("Help_speak_tutorial_54");
							ata = 1.5f;
							CurrentStep += 1;
							break;
						case 4:
							Game_Control.Tutorial_Step += 1;
							// CurrentStep is set to 1, so stage 7 would start at its case 1 unless
							// it is reset elsewhere.
							CurrentStep = 1;
							// The key used here is Tutorial_Step_camera_static.
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Tutorial_Step_camera_static", Game_Control.Tutorial_Step);
							// Start_demo_camera fires 4 seconds later by string name. The icon and
							// tutorial button below are shown at once, so they are active during
							// that wait.
							Invoke("Start_demo_camera",4.0f);
							NGUITools.SetActive(Icon_Frank, true);
							NGUITools.SetActive(Tutorial_Click_Button, true);
							break;
					}
					break;
            }
        }


        /// <summary>
        /// Plays this component's AudioSource, waits 1.25 seconds, then reveals the forge part and
        /// replays the completion light and sound. Because it was started from this MonoBehaviour,
        /// disabling or destroying it stops the coroutine before the reveal.
        /// </summary>
        private IEnumerator load_scene_of()
        {
            GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(1.25f);
            NGUITools.SetActive(Game_Control.GC.Forge_Part[1], true);
            NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[1], false);
            Game_Control.GC.Light_Complete_Forge[0].GetComponent<Animation>().Play();
            Control_Click.CC.Sound_Complete_Upgrade_Forge.Play();
        }

        /// <summary>
        /// Runs every frame. It smooths the music volume while atb is set, counts ata down, and
        /// filters clicks before they reach Tutorial_Click.
        /// </summary>
        void Update()
        {
			if (atb) {
				// MoveTowards changes the volume by at most 30 times deltaTime each frame. At 60
				// fps that is a step of 0.5, so a change from 0.2 to 1 takes about two frames.
				Music.mus.GetComponent<AudioSource> ().volume = Mathf.MoveTowards(Music.mus.GetComponent<AudioSource> ().volume, Game_Control.GC.music_level_tutorial, 30.0f * Time.deltaTime);

			}
			if (ata>0f) {
				// ata can go slightly below zero on its last frame. The check below only compares
				// it with 2, so that does no harm.
				ata-=Time.deltaTime;
			}
			if (Input.GetMouseButtonDown (0)) {
				asz = Control_Click.CC.MainCamera.ScreenPointToRay (Input.mousePosition);
				// The ray starts from Control_Click.CC.MainCamera through the mouse position. Only
				// objects with colliders can be hit, and only the nearest hit is tested, so an
				// object with a collider in front of Tutorial_Click_Button blocks the click.
				if (Physics.Raycast (asz, out RayTutorial_Hit)) {
					if (RayTutorial_Hit.collider.gameObject == Tutorial_Click_Button) {
						// A click before ata falls to 2 is dropped, not queued, so the player has
						// to click again once the lockout ends.
						if (ata <= 2f) {
							Tutorial_Click ();
						}
					}
				}
			}
        }


		/// <summary>
		/// Sets atb again so Update brings the music back to the tutorial level, then starts the
		/// level-up flow.
		/// </summary>
		private void button_click_in_tut_finish()
		{
			atb = true;
			start_LVL_UP ();
		}
    }
