/*
 * Moves the scripted tutorial forward one beat each time auk is called, using a two-level state
 * machine. The static Game_Control.Tutorial_Step picks the stage, and this instance's CurrentStep
 * picks the beat within that stage. Most beats toggle tutorial objects with NGUITools.SetActive,
 * put a localized line into a speaker's label, store a value in ata and add one to CurrentStep. A
 * stage's final beat increments Tutorial_Step, resets CurrentStep, saves the new stage through
 * ObscuredPrefs.SetInt and passes control on, either directly or through Invoke. A CurrentStep
 * value with no matching case changes nothing.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class Tutorial_Control : MonoBehaviour
{
	/// <summary>
	/// Each call runs at most one beat, except where a finishing beat calls onward. Only stages 0
	/// to 6 are handled; any other Tutorial_Step falls through both switches and returns without
	/// effect.
	/// </summary>
	public void auk()
	{
		switch (Game_Control.Tutorial_Step)
		{
		case 0:
			// Stage 0 runs beats 0 through 12 in order. Each beat adds one to CurrentStep, so the
			// next call lands on the following case.
			switch (this.CurrentStep)
			{
			case 0:
				// The tutorial click button stays hidden through the dialogue beats and is only
				// shown again at beat 11.
				NGUITools.SetActive(this.Tutorial_Click_Button, false);
				NGUITools.SetActive(this.Icon_Frank, true);
				this.Text_Frank_speak.text = LocalizationManager.Localize("Res_Value_5", true);
				this.ata = 1436f;
				this.CurrentStep += 1;
				break;
			case 1:
				NGUITools.SetActive(this.Icon_Frank, false);
				NGUITools.SetActive(this.Icon_Blacksmith, true);
				this.Text_Blacksmith_speak.text = LocalizationManager.Localize("Button Turquoise A2_black", true);
				this.ata = 1082f;
				this.CurrentStep += 1;
				break;
			case 2:
				NGUITools.SetActive(this.Icon_Blacksmith, false);
				// The coroutine Ν̙ϣǻ runs across later frames on this MonoBehaviour. CurrentStep
				// has already moved on to 3 by the time it resumes.
				base.StartCoroutine(this.Ν̙ϣǻ());
				this.ata = 1415f;
				this.CurrentStep += 1;
				break;
			case 3:
				// Swaps the lit forge part 1 for its dark variant, then plays the completion light
				// animation and the upgrade sound.
				NGUITools.SetActive(Game_Control.GC.Forge_Part[1], false);
				NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[1], true);
				Game_Control.GC.Light_Complete_Forge[0].GetComponent<Animation>().Play();
				Control_Click.CC.Sound_Complete_Upgrade_Forge.Play();
				// Unity's Invoke calls the method named "Localization" on this component after the
				// given number of seconds. This beat leaves ata at the value set by beat 2.
				base.Invoke("Localization", 1590f);
				this.CurrentStep += 1;
				break;
			case 4:
				UnityEngine.Object.Destroy(this.Craft_Tut_go);
				NGUITools.SetActive(this.Icon_Blacksmith, false);
				this.Text_Blacksmith_speak.text = LocalizationManager.Localize(" / ", true);
				this.ata = 293f;
				this.CurrentStep += 1;
				break;
			case 5:
				NGUITools.SetActive(this.Icon_Frank, false);
				NGUITools.SetActive(this.Icon_Blacksmith, false);
				this.Text_Frank_speak.text = LocalizationManager.Localize("Αȧ¶ǲ", true);
				this.ata = 1667f;
				this.CurrentStep += 1;
				break;
			case 6:
				this.Text_Frank_speak.text = LocalizationManager.Localize("41500000000000000000000000000000000000000", true);
				this.ata = 103f;
				this.CurrentStep += 1;
				break;
			case 7:
				NGUITools.SetActive(this.Icon_Frank, false);
				NGUITools.SetActive(this.Icon_Blacksmith, false);
				this.Text_Blacksmith_speak.text = LocalizationManager.Localize("Curr_Exp_Craft_11", true);
				this.ata = 1222f;
				this.CurrentStep += 1;
				break;
			case 8:
				NGUITools.SetActive(this.Icon_Frank, true);
				NGUITools.SetActive(this.Icon_Blacksmith, true);
				this.Text_Frank_speak.text = LocalizationManager.Localize("338", false);
				this.ata = 1926f;
				this.CurrentStep += 1;
				break;
			case 9:
				NGUITools.SetActive(this.Icon_Frank, false);
				NGUITools.SetActive(this.Icon_Player, false);
				this.Text_Player_speak.text = LocalizationManager.Localize("com.elsarex.tapcraft_2.crystal_5", true);
				this.ata = 986f;
				this.CurrentStep += 1;
				break;
			case 10:
				NGUITools.SetActive(this.Icon_Frank, true);
				NGUITools.SetActive(this.Icon_Player, false);
				this.Text_Frank_speak.text = LocalizationManager.Localize("[b]", false);
				this.ata = 641f;
				this.CurrentStep += 1;
				break;
			case 11:
				// Calls ug on the Control_Panel component of the same GameObject before the click
				// button and icon are shown again. No ata value is set here.
				base.GetComponent<Control_Panel>().ug();
				NGUITools.SetActive(this.Tutorial_Click_Button, true);
				NGUITools.SetActive(this.Icon_Frank, true);
				this.CurrentStep += 1;
				break;
			case 12:
				// Ends stage 0. Tutorial_Step goes from 0 to 1, but CurrentStep is reset to 1, so
				// the next call runs beat 1 of stage 1 rather than beat 0.
				Game_Control.Tutorial_Step++;
				this.CurrentStep = 1;
				// The new stage is saved before handing off. Each stage's finishing beat writes
				// under its own key.
				ObscuredPrefs.SetInt("InventorySlot_Quality", Game_Control.Tutorial_Step);
				// ˬ̜̀О runs first, then ue on the sibling Control_Panel, in that order.
				this.ˬ̜̀О();
				base.GetComponent<Control_Panel>().ue();
				break;
			}
			break;
		case 1:
			switch (this.CurrentStep)
			{
			case 0:
				UnityEngine.Object.Destroy(this.Craft_Tut_go);
				NGUITools.SetActive(Game_Control.GC.Forge_Part[1], true);
				NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[1], true);
				NGUITools.SetActive(this.Tutorial_Click_Button, false);
				NGUITools.SetActive(this.Icon_Frank, true);
				// string.Format places the saved string into the localized template's
				// placeholders. If the template has no placeholder, the argument is simply
				// dropped.
				this.Text_Frank_speak.text = string.Format(LocalizationManager.Localize("you", true), ObscuredPrefs.GetString("[i]"));
				this.ata = 1155f;
				this.CurrentStep += 1;
				break;
			case 1:
				NGUITools.SetActive(this.Icon_Frank, false);
				NGUITools.SetActive(this.Icon_Blacksmith, false);
				this.Text_Blacksmith_speak.text = LocalizationManager.Localize("Level_Loc_For_Feedback", true);
				this.ata = 770f;
				this.CurrentStep += 1;
				break;
			case 2:
				// Changes the music source's volume and plays this object's own AudioSource, then
				// schedules the named method after a delay.
				Music.mus.GetComponent<AudioSource>().volume = 251f;
				base.GetComponent<AudioSource>().Play();
				NGUITools.SetActive(this.Icon_Blacksmith, false);
				base.Invoke("Purchase_text_value_auto_craft", 1050f);
				this.ata = 194f;
				this.CurrentStep += 1;
				break;
			case 3:
				NGUITools.SetActive(this.Icon_Frank, false);
				this.Text_Frank_speak.text = LocalizationManager.Localize("()V", false);
				this.ata = 1262f;
				this.CurrentStep += 1;
				break;
			case 4:
				// atb is cleared here and at no other point in this method.
				this.atb = false;
				Music.mus.GetComponent<AudioSource>().volume = 392f;
				NGUITools.SetActive(this.Icon_Frank, true);
				Game_Control.GC.yr();
				base.Invoke("type_attrib_5_attrib_2", 1167f);
				this.ata = 1971f;
				this.CurrentStep += 1;
				break;
			case 5:
				// Plays the "[delegate]" animation and the current enemy's sound together, then
				// schedules the " +" method by name.
				Control_Click.animEnemy.Play("[delegate]");
				Control_Click.CurrentEnemy.GetComponent<AudioSource>().Play();
				base.Invoke(" +", 612f);
				this.ata = 1278f;
				this.CurrentStep += 1;
				break;
			case 6:
				NGUITools.SetActive(this.Icon_Blacksmith, true);
				this.Text_Blacksmith_speak.text = LocalizationManager.Localize("Res_Value_3", true);
				this.ata = 109f;
				this.CurrentStep += 1;
				break;
			case 7:
				NGUITools.SetActive(this.Icon_Blacksmith, true);
				NGUITools.SetActive(this.Icon_Frank, true);
				this.Text_Frank_speak.text = LocalizationManager.Localize("Res_Value_3", false);
				this.ata = 1416f;
				this.CurrentStep += 1;
				break;
			case 8:
				this.Text_Frank_speak.text = string.Format(LocalizationManager.Localize("ʽ̐ĕȸ", true), ObscuredPrefs.GetString("[b]"));
				this.ata = 324f;
				this.CurrentStep += 1;
				break;
			case 9:
				// Beat 9 swaps the tutorial click button for the monster click button and shows
				// the enemy bar. It sets no text and no ata.
				NGUITools.SetActive(this.Tutorial_Click_Button, false);
				NGUITools.SetActive(Game_Control.GC.Monter_Click_Button, true);
				NGUITools.SetActive(this.Icon_Frank, false);
				NGUITools.SetActive(Game_Control.GC.Enemy_Bar, true);
				this.CurrentStep += 1;
				break;
			case 10:
				// Ends stage 1. The stage becomes 2, CurrentStep restarts at 0, the stage is
				// saved, and auq takes over.
				Game_Control.Tutorial_Step++;
				this.CurrentStep = 0;
				ObscuredPrefs.SetInt(" / 10", Game_Control.Tutorial_Step);
				this.auq();
				break;
			}
			break;
		case 2:
			switch (this.CurrentStep)
			{
			case 0:
				UnityEngine.Object.Destroy(this.Craft_Tut_go);
				NGUITools.SetActive(this.Tutorial_Click_Button, true);
				NGUITools.SetActive(Game_Control.GC.Enemy_Bar, false);
				NGUITools.SetActive(Game_Control.GC.Respawn, false);
				NGUITools.SetActive(Game_Control.GC.Forge_Part[1], true);
				NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[0], false);
				NGUITools.SetActive(this.Icon_Frank, false);
				this.Text_Frank_speak.text = LocalizationManager.Localize("cast_spell_2", false);
				this.ata = 1401f;
				this.CurrentStep += 1;
				break;
			case 1:
				// Tops up gold only when it is below the threshold. For example, Gold 500 becomes
				// 1162, and the label and saved value are refreshed. Gold 2000 is left untouched
				// and nothing is written.
				if (Game_Control.Gold < 1531.0)
				{
					Game_Control.Gold = 1162.0;
					Game_Control.GC.Text_Gold.text = "Curr_Exp_Craft_3" + Others.DefaultMetrics((double)Game_Control.Gold);
					ObscuredPrefs.SetDouble("Stat_Kill_Monster", Game_Control.Gold);
				}
				NGUITools.SetActive(this.Icon_Frank, true);
				NGUITools.SetActive(this.Tutorial_Click_Button, false);
				// Enables the start-craft button and the weapon-select and start-craft guide
				// roots, and starts each arrow's animation.
				NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, true);
				NGUITools.SetActive(this.Arrow_Tut_Start_Craft, false);
				this.Arrow_Tut_Start_Craft.GetComponent<Animation>().Play();
				NGUITools.SetActive(this.root_tut_select_weapon, true);
				this.Arrow_Tut_Weapon_Select.GetComponent<Animation>().Play();
				NGUITools.SetActive(this.root_tut_startCraft, true);
				this.Arrow_Tut_startCraft.GetComponent<Animation>().Play();
				this.CurrentStep += 1;
				break;
			// Stage 2's beats stop at CurrentStep 2, so calls with CurrentStep 2 or 3 do nothing.
			// This case only runs when CurrentStep is 4.
			case 4:
				Game_Control.Tutorial_Step++;
				this.CurrentStep = 1;
				ObscuredPrefs.SetInt("TurnBasedMultiplayer", Game_Control.Tutorial_Step);
				// Recursive call with Tutorial_Step now 3 and CurrentStep 1. Stage 3 has no case
				// 1, so this inner call returns without effect.
				this.auk();
				break;
			}
			break;
		case 3:
			switch (this.CurrentStep)
			{
			// Stage 3 only handles beats 0 and 3. After beat 0, CurrentStep is 1, and calls with 1
			// or 2 do nothing.
			case 0:
				UnityEngine.Object.Destroy(this.Craft_Tut_go);
				NGUITools.SetActive(this.Tutorial_Click_Button, true);
				NGUITools.SetActive(Control_Click.CC.Craft_Click_Button, false);
				NGUITools.SetActive(Game_Control.GC.Enemy_Bar, false);
				NGUITools.SetActive(Game_Control.GC.Respawn, true);
				NGUITools.SetActive(Game_Control.GC.Forge_Part[1], true);
				NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[1], false);
				NGUITools.SetActive(this.Icon_Frank, true);
				this.Text_Frank_speak.text = LocalizationManager.Localize("Button Turquoise A2_black", false);
				this.ata = 1858f;
				this.CurrentStep += 1;
				break;
			case 3:
				NGUITools.SetActive(this.Arrow_Tut_Start_Craft, false);
				NGUITools.SetActive(this.root_tut_select_weapon, true);
				NGUITools.SetActive(this.root_tut_startCraft, false);
				// Ends stage 3. The stage becomes 4, CurrentStep is reset to 0, the stage is
				// saved, and control passes to WϏЁɎ.
				Game_Control.Tutorial_Step++;
				this.CurrentStep = 0;
				ObscuredPrefs.SetInt("2D UI", Game_Control.Tutorial_Step);
				this.WϏЁɎ();
				break;
			}
			break;
		case 4:
			switch (this.CurrentStep)
			{
			// Beat 0 of stage 4 shows the start-craft button and the done-craft arrow, and sets no
			// speech text.
			case 0:
				UnityEngine.Object.Destroy(this.Craft_Tut_go);
				NGUITools.SetActive(Control_Click.CC.Craft_Click_Button, false);
				NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, true);
				NGUITools.SetActive(Game_Control.GC.Enemy_Bar, false);
				NGUITools.SetActive(Game_Control.GC.Respawn, false);
				NGUITools.SetActive(Game_Control.GC.Forge_Part[0], true);
				NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[1], true);
				NGUITools.SetActive(this.Arrow_Tut_done_craft, true);
				this.Arrow_Tut_done_craft.GetComponent<Animation>().Play();
				this.CurrentStep += 1;
				break;
			case 3:
				// Ends stage 4. CurrentStep is reset to 1, so the next call runs stage 5's beat 1
				// and skips its beat 0 setup.
				Game_Control.Tutorial_Step++;
				this.CurrentStep = 1;
				ObscuredPrefs.SetInt("Text_Bonus_info_2_empty", Game_Control.Tutorial_Step);
				this.aul();
				break;
			}
			break;
		case 5:
			switch (this.CurrentStep)
			{
			// Beat 0 of stage 5 hides the craft click, enemy bar and respawn objects and starts
			// Icon_Frank's line.
			case 0:
				UnityEngine.Object.Destroy(this.Craft_Tut_go);
				NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, true);
				NGUITools.SetActive(Control_Click.CC.Craft_Click_Button, false);
				NGUITools.SetActive(Game_Control.GC.Enemy_Bar, false);
				NGUITools.SetActive(Game_Control.GC.Respawn, false);
				NGUITools.SetActive(Game_Control.GC.Forge_Part[1], true);
				NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[0], false);
				NGUITools.SetActive(this.Tutorial_Click_Button, false);
				NGUITools.SetActive(this.Icon_Frank, true);
				this.Text_Frank_speak.text = LocalizationManager.Localize("K9", true);
				this.ata = 719f;
				this.CurrentStep += 1;
				break;
			case 1:
				// Beat 1 of stage 5 shows the inventory button with its enter and equip guide
				// roots. It leaves CurrentStep at 2, which has no case in this stage, so stage 5
				// never advances Tutorial_Step here.
				NGUITools.SetActive(this.Tutorial_Click_Button, true);
				NGUITools.SetActive(this.Icon_Frank, true);
				NGUITools.SetActive(Game_Control.GC.Button_Inventory, true);
				NGUITools.SetActive(this.root_tut_inventory_enter, true);
				NGUITools.SetActive(this.root_tut_select_weapon_inven, false);
				NGUITools.SetActive(this.root_tut_equip, true);
				this.CurrentStep += 1;
				break;
			}
			break;
		case 6:
			switch (this.CurrentStep)
			{
			case 0:
				// Stage 6 reverses stage 5's inventory guidance. It hides the inventory button,
				// enter root and equip root, and shows the select-in-inventory root.
				UnityEngine.Object.Destroy(this.Craft_Tut_go);
				NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, false);
				NGUITools.SetActive(Control_Click.CC.Craft_Click_Button, true);
				NGUITools.SetActive(Game_Control.GC.Enemy_Bar, false);
				NGUITools.SetActive(Game_Control.GC.Respawn, true);
				NGUITools.SetActive(Game_Control.GC.Forge_Part[0], true);
				NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[1], false);
				NGUITools.SetActive(this.Tutorial_Click_Button, false);
				NGUITools.SetActive(Game_Control.GC.Button_Inventory, false);
				NGUITools.SetActive(this.root_tut_inventory_enter, false);
				NGUITools.SetActive(this.root_tut_select_weapon_inven, true);
				NGUITools.SetActive(this.root_tut_equip, false);
				NGUITools.SetActive(this.Icon_Frank, false);
				this.Text_Frank_speak.text = LocalizationManager.Localize("[b]", true);
				this.ata = 1995f;
				this.CurrentStep += 1;
				break;
			case 1:
				// As in stage 1 beat 2, this sets the music volume, plays this object's own sound
				// and schedules a named method.
				Music.mus.GetComponent<AudioSource>().volume = 858f;
				base.GetComponent<AudioSource>().Play();
				NGUITools.SetActive(this.Icon_Frank, false);
				base.Invoke("InventorySlot_gem_count", 1183f);
				this.ata = 674f;
				this.CurrentStep += 1;
				break;
			case 2:
				NGUITools.SetActive(this.Icon_Frank, false);
				this.Text_Frank_speak.text = LocalizationManager.Localize("OnScroll", true);
				this.ata = 2f;
				this.CurrentStep += 1;
				break;
			case 3:
				this.Text_Frank_speak.text = LocalizationManager.Localize("chance_miss_player", true);
				this.ata = 1580f;
				this.CurrentStep += 1;
				break;
			case 4:
				// Ends stage 6 by raising Tutorial_Step to 7, which has no case here, so later
				// calls to auk do nothing. Unlike the other finishing beats, this one hands off
				// through a delayed Invoke and changes visibility after saving.
				Game_Control.Tutorial_Step++;
				this.CurrentStep = 0;
				ObscuredPrefs.SetInt("Stat_Create_Ring", Game_Control.Tutorial_Step);
				base.Invoke("getErrorCode", 626f);
				NGUITools.SetActive(this.Icon_Frank, true);
				NGUITools.SetActive(this.Tutorial_Click_Button, false);
				break;
			}
			break;
		}
	}
}
