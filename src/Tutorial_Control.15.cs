/*
 * Runs the tutorial as a two-level state machine: the outer switch picks a stage from
 * Game_Control.Tutorial_Step and the inner switch picks a step from CurrentStep. Each call runs
 * one step's actions, which set dialogue text, pass go flags for icons and scene objects, and
 * usually assign ata, then increments CurrentStep. The last case of a stage increments
 * Tutorial_Step, resets CurrentStep, saves the new stage with ObscuredPrefs.SetInt and starts the
 * next phase through a direct call or an Invoke. The order of calls comes entirely from these two
 * counters, which other code also reads.
 */
using System;
using System.Text;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class Tutorial_Control : MonoBehaviour
{
	/// <summary>
	/// Example: with Tutorial_Step 0 and CurrentStep 5, one call shows the Frank line and sets ata
	/// to 1644. It then leaves CurrentStep at 6, so the next call runs case 6.
	/// </summary>
	public void avb()
	{
		// Tutorial_Step values outside 0 to 6 match no case, so the call has no effect.
		switch (Game_Control.Tutorial_Step)
		{
		case 0:
			// Stage 0 has consecutive cases 0 to 12, so thirteen calls take it from its first line
			// to its end.
			switch (CurrentStep)
			{
			case 0:
				ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, go: false);
				ŶˉëƵ.ťū͟Ȱ(Icon_Frank, go: true);
				Text_Frank_speak.icq = gb.lϠЋͭ("[b]", true);
				// Steps that show a line assign ata, while steps such as 3, 11 and 12 here leave
				// the previous value in place.
				ata = 380f;
				CurrentStep++;
				break;
			case 1:
				ŶˉëƵ.ťū͟Ȱ(Icon_Frank, go: true);
				ŶˉëƵ.ťū͟Ȱ(Icon_Blacksmith, go: false);
				Text_Blacksmith_speak.icq = gb.lϠЋͭ("stopAutoManage", false);
				ata = 1094f;
				CurrentStep++;
				break;
			case 2:
				ŶˉëƵ.ťū͟Ȱ(Icon_Blacksmith, go: true);
				// StartCoroutine returns at once, so CurrentStep is already 3 while the coroutine
				// keeps running over later frames.
				StartCoroutine(ˠƸϣÆ());
				ata = 788f;
				CurrentStep++;
				break;
			case 3:
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Part[1], go: true);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Dark_Part[0], go: false);
				Game_Control.GC.Light_Complete_Forge[1].GetComponent<Animation>().Play();
				Control_Click.CC.Sound_Complete_Upgrade_Forge.Play();
				// Invoke calls the named method on this component after the given delay in
				// seconds. The step counter does not wait for it.
				Invoke("28000", 1849f);
				CurrentStep++;
				break;
			case 4:
				// Unity's Destroy removes the object at the end of the frame. The case 0 of each
				// later stage also destroys Craft_Tut_go.
				UnityEngine.Object.Destroy(Craft_Tut_go);
				ŶˉëƵ.ťū͟Ȱ(Icon_Blacksmith, go: true);
				Text_Blacksmith_speak.icq = gb.lϠЋͭ("[/sub]", false);
				ata = 742f;
				CurrentStep++;
				break;
			case 5:
				ŶˉëƵ.ťū͟Ȱ(Icon_Frank, go: false);
				ŶˉëƵ.ťū͟Ȱ(Icon_Blacksmith, go: true);
				Text_Frank_speak.icq = gb.lϠЋͭ("Stat_Create_Necklace", true);
				ata = 1644f;
				CurrentStep++;
				break;
			case 6:
				Text_Frank_speak.icq = gb.lϠЋͭ("CraftInProcess", true);
				ata = 1563f;
				CurrentStep++;
				break;
			case 7:
				ŶˉëƵ.ťū͟Ȱ(Icon_Frank, go: false);
				ŶˉëƵ.ťū͟Ȱ(Icon_Blacksmith, go: true);
				Text_Blacksmith_speak.icq = gb.lϠЋͭ(" [FF6666FF][b] (-", false);
				ata = 154f;
				CurrentStep++;
				break;
			case 8:
				ŶˉëƵ.ťū͟Ȱ(Icon_Frank, go: true);
				ŶˉëƵ.ťū͟Ȱ(Icon_Blacksmith, go: false);
				Text_Frank_speak.icq = gb.lϠЋͭ("OnDrag", false);
				ata = 1436f;
				CurrentStep++;
				break;
			case 9:
				ŶˉëƵ.ťū͟Ȱ(Icon_Frank, go: false);
				ŶˉëƵ.ťū͟Ȱ(Icon_Player, go: true);
				Text_Player_speak.icq = gb.lϠЋͭ("InventorySlot_isHell", false);
				ata = 234f;
				CurrentStep++;
				break;
			case 10:
				ŶˉëƵ.ťū͟Ȱ(Icon_Frank, go: true);
				ŶˉëƵ.ťū͟Ȱ(Icon_Player, go: true);
				Text_Frank_speak.icq = gb.lϠЋͭ("Button Turquoise A2", false);
				ata = 143f;
				CurrentStep++;
				break;
			case 11:
				// Calls ug before the click button is shown. Step 12 later calls ue on the same
				// component, after the stage is saved.
				GetComponent<Control_Panel>().ug();
				ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, go: true);
				ŶˉëƵ.ťū͟Ȱ(Icon_Frank, go: false);
				CurrentStep++;
				break;
			case 12:
				// Tutorial_Step is incremented before SetInt, so the stored value is the new
				// stage. Example: 0 becomes 1 and 1 is saved, and with CurrentStep at 0 the next
				// call runs stage 1, case 0.
				Game_Control.Tutorial_Step++;
				CurrentStep = 0;
				ObscuredPrefs.SetInt("Text_Current_Level_Merc", Game_Control.Tutorial_Step);
				atd();
				GetComponent<Control_Panel>().ue();
				break;
			}
			break;
		case 1:
			switch (CurrentStep)
			{
			case 0:
				UnityEngine.Object.Destroy(Craft_Tut_go);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Part[0], go: true);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Dark_Part[1], go: false);
				ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, go: false);
				ŶˉëƵ.ťū͟Ȱ(Icon_Frank, go: true);
				// string.Format places the string that ObscuredPrefs holds under this key into the
				// {0} placeholder of the text. Step 8 reads the same key again.
				Text_Frank_speak.icq = string.Format(gb.lϠЋͭ("d!", true), ObscuredPrefs.GetString("[b]"));
				ata = 1658f;
				CurrentStep++;
				break;
			case 1:
				ŶˉëƵ.ťū͟Ȱ(Icon_Frank, go: true);
				ŶˉëƵ.ťū͟Ȱ(Icon_Blacksmith, go: true);
				Text_Blacksmith_speak.icq = gb.lϠЋͭ(" / ", true);
				ata = 1787f;
				CurrentStep++;
				break;
			case 2:
				// The music volume set here stays in force until step 4 assigns a new value, which
				// happens when atb is cleared.
				Music.mus.GetComponent<AudioSource>().volume = 1140f;
				GetComponent<AudioSource>().Play();
				ŶˉëƵ.ťū͟Ȱ(Icon_Blacksmith, go: false);
				Invoke("Curr_Exp_Craft_10", 1525f);
				ata = 1567f;
				CurrentStep++;
				break;
			case 3:
				ŶˉëƵ.ťū͟Ȱ(Icon_Frank, go: false);
				Text_Frank_speak.icq = gb.lϠЋͭ("\\n", false);
				ata = 1045f;
				CurrentStep++;
				break;
			case 4:
				atb = false;
				Music.mus.GetComponent<AudioSource>().volume = 216f;
				ŶˉëƵ.ťū͟Ȱ(Icon_Frank, go: true);
				Game_Control.GC.yr();
				Invoke("Stat_Gem_bonus_gold", 73f);
				ata = 1719f;
				CurrentStep++;
				break;
			case 5:
				// Plays the named clip on the enemy's animation, then plays the current enemy's
				// AudioSource.
				Control_Click.animEnemy.Play("Timer_1_Update_Merc_Default");
				Control_Click.CurrentEnemy.GetComponent<AudioSource>().Play();
				Invoke("_", 971f);
				ata = 1437f;
				CurrentStep++;
				break;
			case 6:
				ŶˉëƵ.ťū͟Ȱ(Icon_Blacksmith, go: true);
				Text_Blacksmith_speak.icq = gb.lϠЋͭ("Delete_All", true);
				ata = 1044f;
				CurrentStep++;
				break;
			case 7:
				ŶˉëƵ.ťū͟Ȱ(Icon_Blacksmith, go: false);
				ŶˉëƵ.ťū͟Ȱ(Icon_Frank, go: true);
				Text_Frank_speak.icq = gb.lϠЋͭ("x1", true);
				ata = 1863f;
				CurrentStep++;
				break;
			case 8:
				Text_Frank_speak.icq = string.Format(gb.lϠЋͭ(" [00FF00FF][b] (+", false), ObscuredPrefs.GetString("[b]"));
				ata = 1234f;
				CurrentStep++;
				break;
			case 9:
				ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, go: false);
				// Step 9 sets no text and no ata. It only passes go: false for four objects before
				// the stage closes.
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Monter_Click_Button, go: false);
				ŶˉëƵ.ťū͟Ȱ(Icon_Frank, go: false);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Enemy_Bar, go: false);
				CurrentStep++;
				break;
			case 10:
				Game_Control.Tutorial_Step++;
				CurrentStep = 0;
				ObscuredPrefs.SetInt("Button Turquoise A2", Game_Control.Tutorial_Step);
				// After saving, stage 1 hands over to aul.
				aul();
				break;
			}
			break;
		case 2:
			switch (CurrentStep)
			{
			// Stage 2 handles only steps 0 and 8. After step 0, CurrentStep is 1, and calls with
			// CurrentStep from 1 to 7 do nothing here, so the closing case runs only once
			// CurrentStep holds 8.
			case 0:
				UnityEngine.Object.Destroy(Craft_Tut_go);
				ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, go: true);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Enemy_Bar, go: false);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Respawn, go: false);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Part[1], go: true);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Dark_Part[0], go: true);
				ŶˉëƵ.ťū͟Ȱ(Icon_Frank, go: true);
				Text_Frank_speak.icq = gb.lϠЋͭ("lvl_gem", false);
				ata = 1567f;
				CurrentStep++;
				break;
			case 8:
				Game_Control.Tutorial_Step++;
				// The reset is to 1, not 0. The first call in stage 3 therefore runs case 1 and
				// skips that stage's case 0.
				CurrentStep = 1;
				ObscuredPrefs.SetInt("getChurnProbability", Game_Control.Tutorial_Step);
				atw();
				break;
			}
			break;
		case 3:
			switch (CurrentStep)
			{
			case 0:
				UnityEngine.Object.Destroy(Craft_Tut_go);
				ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, go: true);
				ŶˉëƵ.ťū͟Ȱ(Control_Click.CC.Craft_Click_Button, go: true);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Enemy_Bar, go: false);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Respawn, go: false);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Part[1], go: true);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Dark_Part[1], go: true);
				ŶˉëƵ.ťū͟Ȱ(Icon_Frank, go: false);
				Text_Frank_speak.icq = gb.lϠЋͭ("Purchase_text_value_auto_craft", true);
				ata = 1816f;
				CurrentStep++;
				break;
			case 1:
				ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, go: true);
				ŶˉëƵ.ťū͟Ȱ(Control_Click.CC.Craft_Click_Button, go: false);
				ŶˉëƵ.ťū͟Ȱ(Icon_Frank, go: true);
				CurrentStep++;
				break;
			// After case 1, CurrentStep is 2, and cases 2 and 3 do nothing, so this closing case
			// needs CurrentStep to hold 4.
			case 4:
				ŶˉëƵ.ťū͟Ȱ(Arrow_Tut_Start_Craft, go: false);
				ŶˉëƵ.ťū͟Ȱ(root_tut_select_weapon, go: true);
				ŶˉëƵ.ťū͟Ȱ(root_tut_startCraft, go: false);
				Game_Control.Tutorial_Step++;
				// This reset is also to 1, so stage 4 begins at its case 1.
				CurrentStep = 1;
				ObscuredPrefs.SetInt("[b]", Game_Control.Tutorial_Step);
				avl();
				break;
			}
			break;
		case 4:
			switch (CurrentStep)
			{
			case 0:
				UnityEngine.Object.Destroy(Craft_Tut_go);
				ŶˉëƵ.ťū͟Ȱ(Control_Click.CC.Craft_Click_Button, go: true);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Button_Start_Craft, go: true);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Enemy_Bar, go: false);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Respawn, go: false);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Part[0], go: false);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Dark_Part[0], go: false);
				ŶˉëƵ.ťū͟Ȱ(Arrow_Tut_done_craft, go: false);
				// Animation.Play with no argument plays the component's default clip. Here it
				// follows the go: false call on the same arrow.
				Arrow_Tut_done_craft.GetComponent<Animation>().Play();
				CurrentStep++;
				break;
			case 1:
				ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, go: true);
				ŶˉëƵ.ťū͟Ȱ(Icon_Frank, go: true);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Button_Start_Craft, go: false);
				Text_Frank_speak.icq = gb.lϠЋͭ("type_attrib_10_attrib_1", false);
				ata = 1385f;
				CurrentStep++;
				break;
			// After case 1, CurrentStep is 2, and steps 2 to 6 match nothing. This case needs
			// CurrentStep to hold 7.
			case 7:
				Game_Control.Tutorial_Step++;
				// This reset is to 0, so stage 5 begins at case 0.
				CurrentStep = 0;
				ObscuredPrefs.SetInt("string.Format(", Game_Control.Tutorial_Step);
				auq();
				break;
			}
			break;
		case 5:
			// Stage 5 has only cases 0 and 1, and neither advances Tutorial_Step. After case 1,
			// CurrentStep is 2, which matches no case, so later calls have no effect in this
			// method.
			switch (CurrentStep)
			{
			case 0:
				UnityEngine.Object.Destroy(Craft_Tut_go);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Button_Start_Craft, go: true);
				ŶˉëƵ.ťū͟Ȱ(Control_Click.CC.Craft_Click_Button, go: false);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Enemy_Bar, go: false);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Respawn, go: false);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Part[0], go: true);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Dark_Part[1], go: false);
				ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, go: false);
				ŶˉëƵ.ťū͟Ȱ(Icon_Frank, go: true);
				Text_Frank_speak.icq = gb.lϠЋͭ("Delete_All_Inactive", false);
				ata = 1059f;
				CurrentStep++;
				break;
			case 1:
				ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, go: false);
				ŶˉëƵ.ťū͟Ȱ(Icon_Frank, go: false);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Button_Inventory, go: true);
				ŶˉëƵ.ťū͟Ȱ(root_tut_inventory_enter, go: false);
				ŶˉëƵ.ťū͟Ȱ(root_tut_select_weapon_inven, go: false);
				// Of the three tutorial roots, only root_tut_equip gets go: true here. Stage 6's
				// case 0 passes true for all three.
				ŶˉëƵ.ťū͟Ȱ(root_tut_equip, go: true);
				CurrentStep++;
				break;
			}
			break;
		case 6:
			switch (CurrentStep)
			{
			case 0:
				UnityEngine.Object.Destroy(Craft_Tut_go);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Button_Start_Craft, go: false);
				ŶˉëƵ.ťū͟Ȱ(Control_Click.CC.Craft_Click_Button, go: false);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Enemy_Bar, go: true);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Respawn, go: false);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Part[1], go: true);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Forge_Dark_Part[0], go: true);
				ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, go: true);
				ŶˉëƵ.ťū͟Ȱ(Game_Control.GC.Button_Inventory, go: false);
				ŶˉëƵ.ťū͟Ȱ(root_tut_inventory_enter, go: true);
				ŶˉëƵ.ťū͟Ȱ(root_tut_select_weapon_inven, go: true);
				ŶˉëƵ.ťū͟Ȱ(root_tut_equip, go: true);
				ŶˉëƵ.ťū͟Ȱ(Icon_Frank, go: false);
				Text_Frank_speak.icq = gb.lϠЋͭ("Button Turquoise A2_black", false);
				ata = 622f;
				CurrentStep++;
				break;
			case 1:
				// As in stage 1, step 2, this sets the music volume, plays this object's
				// AudioSource and schedules a delayed Invoke.
				Music.mus.GetComponent<AudioSource>().volume = 699f;
				GetComponent<AudioSource>().Play();
				ŶˉëƵ.ťū͟Ȱ(Icon_Frank, go: false);
				Invoke("{0:#,###0}", 1956f);
				ata = 1432f;
				CurrentStep++;
				break;
			case 2:
				ŶˉëƵ.ťū͟Ȱ(Icon_Frank, go: true);
				// Uses the same text key as step 0, but passes true as the second argument.
				Text_Frank_speak.icq = gb.lϠЋͭ("Button Turquoise A2_black", true);
				ata = 712f;
				CurrentStep++;
				break;
			case 3:
				Text_Frank_speak.icq = gb.lϠЋͭ("hp_player", false);
				ata = 763f;
				CurrentStep++;
				break;
			case 4:
				// Raises Tutorial_Step to 7, which has no case here, so later calls do nothing in
				// this method. Unlike the other closing cases, this one starts the next phase only
				// through a delayed Invoke and passes go: true for Frank and the click button.
				Game_Control.Tutorial_Step++;
				CurrentStep = 1;
				ObscuredPrefs.SetInt("[b]", Game_Control.Tutorial_Step);
				Invoke("Res_Value_1", 224f);
				ŶˉëƵ.ťū͟Ȱ(Icon_Frank, go: true);
				ŶˉëƵ.ťū͟Ȱ(Tutorial_Click_Button, go: true);
				break;
			}
			break;
		}
	}
}
