/*
 * Opens and closes UI panels, with a shared flag that makes clicks wait while a panel animates.
 * OpenPanel shows Target, or the parent of Target_link when Target is null, and plays the open
 * animation. It records the panel in one of two open-panel slots, sets _windows_animated and
 * _block_click, and schedules Turn_off_anim after 0.2 seconds. ClosePanel plays the close
 * animation, schedules LateClosePanel and clears the newer slot. Cleanup depends on this object's
 * name, so each button or backdrop runs its own branch.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Control_Panel : MonoBehaviour {

	public static Vector2 position_window_open = new Vector2(0, 0);
	/// <summary>
	/// Far off-screen spot where Close_Donate parks a hidden panel.
	/// </summary>
	public static Vector2 position_window_close = new Vector2(-5000, -5000);

	// for close panel // нажатие на кнопку ЗАКРЫТЬ
	public void ClosePanel() {
		// Clicks during an animation are ignored, so a second click in the 0.2 seconds cannot
		// start another close.
		if (!_windows_animated) {
			if (name == "Button_Close_Craft_Panel" || name == "BlackBack_Craft_Panel") {
				Game_Control.GC.Craft_tab_folder.gameObject.SetActive (false);
				Game_Control.GC.Select_Craft_Light.gameObject.SetActive (false);
				Game_Control.GC.Select_Craft_Light.transform.parent = transform.parent;
			} else if (name == "Button_Close_Skill_Panel" || name == "BlackBack_Skill_Panel") {
				Game_Control.GC.Select_Skill_Talants.gameObject.SetActive (false);
				Game_Control.GC.Select_Skill_Talants.transform.parent = transform.parent;
				Game_Control.GC.Text_Name_SelectedTalant.text = Game_Control.GC.Text_Info_Next_Level.text = Game_Control.GC.Text_Info_SelectedTalant.text = string.Empty;
				Game_Control.GC.Button_Upgrade_Talant.normalSprite = "Button Turquoise A2_black";
				// With no talent selected, the upgrade button is blackened and its collider
				// disabled, so it cannot be clicked.
				Game_Control.GC.Button_Upgrade_Talant.GetComponent<BoxCollider> ().enabled = false;
			} else if (name == "Button_Close_inventory" || name == "BlackBack_inventory" || name == "BlackBack_Gem_Panel" || name == "Button_Close_Gem_Panel") {

				if (name == "BlackBack_Gem_Panel" || name == "Button_Close_Gem_Panel") {
					if (Game_Control.GC.Upgrade_Gem_Folder.activeSelf) {
						Game_Control.GC.Upgrade_Gem_Folder.SetActive (false);
					}
				}

				Game_Control.GC.Unselect ();
			}

			// Closing the craft result panel at tutorial step 4 moves the tutorial forward.
			if (Target.name == "Panel_DoneCraft" && Game_Control.Tutorial_Step == 4) {
				Tutorial_Control.TC.Tutorial_Step ();
			}

			Target.GetComponent<Animation> ().Play ("an_ClosePanel");
			Invoke("LateClosePanel", 0.2f);
			_windows_animated = true;

			// if exist 2 panel 
			if (openedPanel_2 != null) {
				openedPanel_2 = null;
			} else if (openedPanel_1 != null) {
				openedPanel_1 = null;
			}
		}
	}

	// close panel from code
	public void ClosePanel2() {

		// Unlike ClosePanel, this skips the animation guard and the name-based cleanup, and it
		// never clears openedPanel_1.
		if (openedPanel_2 != null) {
			openedPanel_2 = null;
		}

		// skip other code
		Target.GetComponent<Animation> ().Play ("an_ClosePanel");
		Invoke("LateClosePanel", 0.2f);
	}

	public void OpenPanel() { // открыть окно

		// neobhodimo zavershit hodbyu
		if (Game_Control.Tutorial_Step < 7 && Target != null && Target.name == "Panel_Cancel_Craft") {
			// Before tutorial step 7 the cancel-craft panel cannot open.
			return;
		}

		if (!_windows_animated) {

			if (openedPanel_1 != null) {
				// A third open while both slots are filled overwrites openedPanel_2.
				openedPanel_2 = Target_Close;
			} else {
				openedPanel_1 = Target_Close;
			}

			if (Target != null) {
				
				if (name == "Button_Inventory") {
					Game_Control.GC.Panel_Scroll_Warehouse.gameObject.SetActive (false);
					// Current HP is floored for display, so 57.8 of 100 shows as 57 and 100.
					Game_Control.GC.Text_Player_HP.text = string.Format(Localization.Get("hp_player", true), System.Math.Floor ((double)Game_Control.Player_HP_Current), Game_Control.Player_HP_Max);
					Invoke ("LateOpenPanel_Inventory", 0.11f);
				}

				if (Target.name == "Panel_Cancel_Craft") {
					// Only one return group is shown: craft comes before forge upgrade, and gem is
					// the fallback.
					if (Game_Control.CraftInProcess) {
						Game_Control.GC.Return_res_go.SetActive (true);
						Game_Control.GC.Return_forge_go.SetActive (false);
						Game_Control.GC.Return_gem_go.SetActive (false);
					} else if (Game_Control.UpgradeForgeinProcess) {
						Game_Control.GC.Return_forge_go.SetActive (true);
						Game_Control.GC.Return_res_go.SetActive (false);
						Game_Control.GC.Return_gem_go.SetActive (false);
					} else {
						Game_Control.GC.Return_forge_go.SetActive (false);
						Game_Control.GC.Return_res_go.SetActive (false);
						Game_Control.GC.Return_gem_go.SetActive (true);
					}
				}

				Target.gameObject.SetActive (true);
				Target.transform.position = position_window_open;
				Target.GetComponent<Animation> ().Play ("an_OpenPanel");
			} else {
				// The parent is activated, but Target_link itself is moved and animated.
				Target_link.transform.parent.gameObject.SetActive (true);
				Target_link.transform.position = position_window_open;
				Target_link.GetComponent<Animation> ().Play ("an_OpenPanel");
			}

			if (name == "Button_DoneCraft") { // накладываем чертежи в ковочку
				if (Game_Control.Tutorial_Step == 4) {
					Tutorial_Control.TC.Arrow_Tut_done_craft.SetActive (false);
				}

				Control_Click.CC.CompleteCraft ();
				Game_Control.GC.Button_DoneCraft.SetActive (false);
			}
			else if (name == "Button_Cancel_Craft") { // проверяем нажимать и нет отмену
				Game_Control.GC.CheckResources_CancelCraft ();
			}
			else if (name == "Button_Cancel_Upgrade_Gem") {// проверяем нажимать и нет отмену
				Game_Control.GC.Check_gem_value_return_cancel();
			}
			else if (name == "Button_Mail") {
				gameObject.SetActive(false);
			}
			else if (name == "Button_Skills" && current_tab_name_skills == "SubPanel_Merc" && Mercenary_Upgrade.MU.Znak_Upgrade_Merc.activeSelf) { // убираем восклицательный знак о новых точках
				if (Game_Control.GC.Znak_Complete_Merc_train.activeSelf) {
					Game_Control.GC.Znak_Complete_Merc_train.SetActive (false);
				}
				// The mercenary upgrade mark stays while at least one free skill point remains.
				if (Game_Control.FreePointSkill < 1) {
					Mercenary_Upgrade.MU.Znak_Upgrade_Merc.SetActive (false);
				}
			}

			_windows_animated = _block_click = true;
			Invoke("Turn_off_anim", 0.2f); // plohoe reshenie
			// block agress camera				
			Control_Click.pause_agress = true; 
		}
	}

	// close donate windows from button
	public void Close_Donate () {
		if (is_root_close) {
			Control_Click.pause_agress = false;
		}
		// Hides the panel at once with no animation and no change to the open-panel slots.
		_block_click = true;
		Target.gameObject.SetActive (false);
		Target.transform.localPosition = position_window_close;
		TurnOff_Pause ();
	}

	public void TurnOff_Pause () {
		// Sets _windows_animated to true, so ClosePanel and OpenPanel do nothing until the flag is
		// cleared again.
		_windows_animated = true;
	}
}
