/*
 * Advances a scripted tutorial by one beat per call. The outer switch on the static
 * Game_Control.Tutorial_Step picks the stage, and the inner switch on the instance field
 * CurrentStep picks the beat within it. A typical beat toggles portraits and controls through Out,
 * sets a speech label from TKLocalize.Get, stores a float in ata and increments CurrentStep. A
 * stage ends by incrementing Tutorial_Step, resetting CurrentStep, saving the new stage with
 * ObscuredPrefs.SetInt and handing off to another method, so callers just call again to move on.
 */
using UnityEngine;
using System;

public partial class Tutorial_Control : MonoBehaviour
{
	/// <summary>
	/// When a (Tutorial_Step, CurrentStep) pair matches no case, the call changes nothing. Which
	/// values CurrentStep takes is therefore decided by the beats below.
	/// </summary>
	public void UpgradeTutorial_Forward ()
	{
		switch (Game_Control.Tutorial_Step)
		{
		case 0:
			switch (CurrentStep)
			{
			case 0:
				// Each beat writes only the speech label of the character it uses, so the other
				// labels keep their earlier text.
				Tutorial_Click_Button.Out (false);
				Icon_Frank.Out (false);
				Text_Frank_speak.text =  TKLocalize.Get ("Button Turquoise A2_black", false);
				// Every talking beat writes a new float into ata. Beat 7 of this stage is the only
				// one here that sets it to 0, and beat 2 sets it to 208.
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)797f; 
				CurrentStep++;
				break;

			case 1:
				Icon_Frank.Out (false);
				Icon_Blacksmith.Out (true);
				Text_Blacksmith_speak.text =  TKLocalize.Get ("(Lcom/google/android/gms/common/api/GoogleApiClient;)Lcom/google/android/gms/common/api/PendingResult;", false);
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)1874f; 

				CurrentStep++;
				break;
			
			case 2:
				Icon_Blacksmith.Out (false);
				StartCoroutine (Vibrate ());
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)208f; 
				CurrentStep++;
				break;
			
			case 3:
				Game_Control.GC.Forge_Part [1].Out (true);
				Game_Control.GC.Forge_Dark_Part [0].Out (true);

				Game_Control.GC.Light_Complete_Forge [0].GetComponent<Animation> ().Play ();
				Control_Click.CC.Sound_Complete_Upgrade_Forge.Play ();

				// Invoke calls the named method on this component after the given delay in scaled
				// game seconds, here 1445. CurrentStep still advances at once, so a later call can
				// run beat 4 before that method fires.
				Invoke ("type_attrib_11_attrib_1", 1445f);
				CurrentStep++;
				break;

			case 4:
				// Destroying Craft_Tut_go is the first action of beat 0 in stages 1 through 6 as
				// well, so each stage starts without that object.
				Destroy (Craft_Tut_go);
				Icon_Blacksmith.Out (true);

				Text_Blacksmith_speak.text =  TKLocalize.Get ("[b]", true);
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)1171f; 
				CurrentStep++;
				break;

			case 5:
				Icon_Frank.Out (true);
				Icon_Blacksmith.Out (false);

				Text_Frank_speak.text =  TKLocalize.Get ("-", false);
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)1176f; 
				CurrentStep++;
				break;

			case 6:
				Text_Frank_speak.text =  TKLocalize.Get ("Text_Bonus_info_7", false);
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)892f; 
				CurrentStep++;
				break;

			case 7:
				Icon_Frank.Out (true);
				Icon_Blacksmith.Out (true);
			
				Text_Blacksmith_speak.text =  TKLocalize.Get ("Q!", false);
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f; 
				CurrentStep++;
				break;

			case 8:
				Icon_Frank.Out (true);
				Icon_Blacksmith.Out (true);

				Text_Frank_speak.text =  TKLocalize.Get ("BlackBack_Skill_Panel", false);
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)1560f; 
				CurrentStep++;
				break;

			case 9:
				Icon_Frank.Out (false);
				Icon_Player.Out (false);

				Text_Player_speak.text =  TKLocalize.Get ("com/google/android/gms/games/Games", false);
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)1108f; 
				CurrentStep++;
				break;

			case 10:
				Icon_Frank.Out (true);
				Icon_Player.Out (true);

				Text_Frank_speak.text =  TKLocalize.Get ("Del", false);
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)1004f; 
				CurrentStep++;
				break;
			
			case 11:
				// Reopening the upgrade panel here leaves it showing during the last talking beat.
				// Beat 12 closes it after the stage has been saved.
				GetComponent<Control_Panel>().UpgradeReOpen ();
				Tutorial_Click_Button.Out (true);
				Icon_Frank.Out (true);
				CurrentStep++;
				break;
				
			case 12:
				// The increment comes before SetInt so the stored value is the next stage, 1. With
				// CurrentStep reset to 0, the next call starts stage 1 at its first beat.
				Game_Control.Tutorial_Step++;
				CurrentStep = 0;
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("\\n", Game_Control.Tutorial_Step);
				AddPointForTut ();
				GetComponent<Control_Panel>().CloseUpgrade ();
				break;
			}
			break;

		case 1:
			switch (CurrentStep)
			{
			case 0:
				Destroy (Craft_Tut_go);
				Game_Control.GC.Forge_Part [1].Out (true);
				Game_Control.GC.Forge_Dark_Part [0].Out (false);

				Tutorial_Click_Button.Out (false);
				Icon_Frank.Out (false);
				// The localized text is a format template, and {0} is filled with the string that
				// ObscuredPrefs holds under the given key.
				Text_Frank_speak.text =  string.Format(TKLocalize.Get ("InventorySlot_type_attrib_3", true), CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("͉ϵþΏ"));
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)313f; 

				CurrentStep++;
				break;

			case 1:
				Icon_Frank.Out (false);
				Icon_Blacksmith.Out (true);

				Text_Blacksmith_speak.text =  TKLocalize.Get ("\n  Expected: ", false);
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)1085f; 
				CurrentStep++;
				break;
			
			case 2:
				// The background music volume set here is later changed to 487 in beat 4 of this
				// stage and to 1559 in beat 1 of stage 6.
				Music.mus.GetComponent<AudioSource>().volume = 1930f;
				gameObject.GetComponent<AudioSource> ().Play ();
				Icon_Blacksmith.Out (true);
				Invoke ("item_5_", 1185f);
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)753f; 
				CurrentStep++;
				break;
				
			case 3:
				Icon_Frank.Out (false);
				Text_Frank_speak.text =  TKLocalize.Get ("[b]", true);
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)1996f; 
				CurrentStep++;
				break;
				
			case 4:
				// atb is set to true only in this beat, just before Game_Control.GC.NewEnemy
				// spawns an enemy and a delayed Invoke is scheduled.
				atb = (CodeStage.AntiCheat.ObscuredTypes.ObscuredBool)true;
				Music.mus.GetComponent<AudioSource>().volume = 487f;
				Icon_Frank.Out (false);
				Game_Control.GC.NewEnemy();
				Invoke ("gem_", 1422f);
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)1099f; 
				CurrentStep++;
				break;

			case 5:
				// Control_Click.animEnemy and CurrentEnemy are used one call after NewEnemy, so
				// beat 5 expects the enemy from beat 4 to exist.
				Control_Click.animEnemy.Play("Text_Bonus_info_7");
				Control_Click.CurrentEnemy.GetComponent<AudioSource>().Play();
				Invoke ("Button Turquoise A2_black", 1250f);
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)21f; 
				CurrentStep++;
				break;

			case 6:
				Icon_Blacksmith.Out (true);
				Text_Blacksmith_speak.text =  TKLocalize.Get ("howmanyopened", true);
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)513f; 
				CurrentStep++;
				break;

			case 7:
				Icon_Blacksmith.Out (true);
				Icon_Frank.Out (false);
				Text_Frank_speak.text =  TKLocalize.Get ("Stat_GemCreate", true);
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)1025f; 
				CurrentStep++;
				break;

			case 8:
				Text_Frank_speak.text = string.Format(TKLocalize.Get ("[b]", true), CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString(" / "));
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)353f; 
				CurrentStep++;
				break;

			case 9:
				Tutorial_Click_Button.Out (true);

				// Beat 9 plays no dialogue. It switches the tutorial click button, the monster
				// click button and the enemy bar before the stage ends.
				Game_Control.GC.Monter_Click_Button.Out (false);
				Icon_Frank.Out (true);
				Game_Control.GC.Enemy_Bar.Out (false);
				CurrentStep++;
				break;
				
			case 10:
				// Ends stage 1 with stage 2 saved and CurrentStep at 0. CheckForTuturialWeaponType
				// then decides what follows.
				Game_Control.Tutorial_Step++;
				CurrentStep = 0;
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Res_Value_4", Game_Control.Tutorial_Step);

				CheckForTuturialWeaponType();
				break;
			}
			break;

		case 2:
			// This switch handles only beats 0 and 6. After beat 0 moves CurrentStep to 1, further
			// calls do nothing here until CurrentStep reaches 6.
			switch (CurrentStep)
			{
			case 0:
				Destroy (Craft_Tut_go);

				Tutorial_Click_Button.Out (false);
				Game_Control.GC.Enemy_Bar.Out (false);
				Game_Control.GC.Respawn.Out (false);
				Game_Control.GC.Forge_Part [0].Out (false);
				Game_Control.GC.Forge_Dark_Part [1].Out (false);
				
				Icon_Frank.Out (false);
				Text_Frank_speak.text =  TKLocalize.Get ("com/google/android/gms/common/ConnectionResult", true);
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)666f; 
				CurrentStep++;
				break;

			case 6:
				// For example, the stage goes from 2 to 3 and CurrentStep is set to 1 before the
				// recursive call. Stage 3 handles only beats 0 and 2, so that nested call takes no
				// branch and returns with nothing changed.
				Game_Control.Tutorial_Step++;
				CurrentStep = 1;
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Button Turquoise A2_black", Game_Control.Tutorial_Step);
				
				UpgradeTutorial_Forward ();
				break;
			}
			break;

		case 3:
			switch (CurrentStep)
			{
			case 0:
				Destroy (Craft_Tut_go);

				Tutorial_Click_Button.Out (false);
				Control_Click.CC.Craft_Click_Button.Out (false);
				Game_Control.GC.Enemy_Bar.Out (false);
				Game_Control.GC.Respawn.Out (false);
				Game_Control.GC.Forge_Part[1].Out (false);
				Game_Control.GC.Forge_Dark_Part[1].Out (true);
					
				Icon_Frank.Out (false);
				Text_Frank_speak.text =  TKLocalize.Get ("is_upgrade_process", true);
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)533f; 
				CurrentStep++;
				break;

			case 2:
				// When CurrentStep is 2, this beat swaps the start-craft arrow for the
				// select-weapon and start-craft roots, saves stage 4 and opens the craft tutorial
				// through ShowCraftTutorial.
				Arrow_Tut_Start_Craft.Out (false);

				root_tut_select_weapon.Out (true);
				root_tut_startCraft.Out (true);

				Game_Control.Tutorial_Step++;
				CurrentStep = 0;
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("getStatus", Game_Control.Tutorial_Step);
				
				ShowCraftTutorial ();

				break;
			}
			break;

		case 4:
			switch (CurrentStep)
			{
			case 0:
				Destroy (Craft_Tut_go);

				Control_Click.CC.Craft_Click_Button.Out (true);
				Game_Control.GC.Button_Start_Craft.Out (true);
				Game_Control.GC.Enemy_Bar.Out (true);
				Game_Control.GC.Respawn.Out (false);
				Game_Control.GC.Forge_Part[0].Out (true);
				Game_Control.GC.Forge_Dark_Part[1].Out (true);
				
				// The done-craft arrow is switched with Out and then has its animation played.
				Arrow_Tut_done_craft.Out (true);
				Arrow_Tut_done_craft.GetComponent<Animation> ().Play ();

				CurrentStep++;
				break;

			case 1:
				Tutorial_Click_Button.Out (false);
				Icon_Frank.Out (false);
				Game_Control.GC.Button_Start_Craft.Out (true);

				Text_Frank_speak.text =  TKLocalize.Get (", ignore controller", true);
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)473f; 

				// This sets CurrentStep to 2, which stage 4 does not handle. Calls to this method
				// then do nothing until Tutorial_Step or CurrentStep changes.
				CurrentStep++;
				break;
			}
			break;

		case 5:
			switch (CurrentStep)
			{
			case 0:
				Destroy (Craft_Tut_go);

				Game_Control.GC.Button_Start_Craft.Out (true);
				Control_Click.CC.Craft_Click_Button.Out (false);
				Game_Control.GC.Enemy_Bar.Out (true);
				Game_Control.GC.Respawn.Out (false);
				Game_Control.GC.Forge_Part[1].Out (false);
				Game_Control.GC.Forge_Dark_Part[1].Out (true);
					
				Tutorial_Click_Button.Out (false);
				Icon_Frank.Out (true);
				Text_Frank_speak.text =  TKLocalize.Get ("Âοοč", false);
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)1057f; 
				CurrentStep++;
				break;

			case 1:
				Tutorial_Click_Button.Out (true);
				Icon_Frank.Out (true);
				// This beat switches the inventory button and the three inventory tutorial roots,
				// then leaves CurrentStep at 2. Beat 3 below runs only once CurrentStep equals 3.
				Game_Control.GC.Button_Inventory.Out (false);

				root_tut_inventory_enter.Out (true);
				root_tut_select_weapon_inven.Out (false);
				root_tut_equip.Out (false);

				CurrentStep++;
				break;

			case 3:
				// The inventory is closed through Control_Panel.openedPanel_1 before the stage is
				// saved and ShowInventoryInfoTutorial is called.
				Control_Panel.openedPanel_1.CloseInventory_from_tutorial ();
				Game_Control.Tutorial_Step++;
				// Setting CurrentStep to 1 means the next call in stage 6 starts at beat 1 and
				// skips the scene setup in beat 0.
				CurrentStep = 1;
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt(" / 10", Game_Control.Tutorial_Step);
						
				ShowInventoryInfoTutorial ();
				break;
			}
			break;

		case 6:
			switch (CurrentStep)
			{
			case 0:
				Destroy (Craft_Tut_go);

				Game_Control.GC.Button_Start_Craft.Out (false);
				Control_Click.CC.Craft_Click_Button.Out (true);
				Game_Control.GC.Enemy_Bar.Out (false);
				Game_Control.GC.Respawn.Out (true);
				Game_Control.GC.Forge_Part[0].Out (false);
				Game_Control.GC.Forge_Dark_Part[0].Out (true);
					
				Tutorial_Click_Button.Out (false);
				Game_Control.GC.Button_Inventory.Out (true);

				root_tut_inventory_enter.Out (true);
				root_tut_select_weapon_inven.Out (false);
				root_tut_equip.Out (true);

				Icon_Frank.Out (false);
				Text_Frank_speak.text =  TKLocalize.Get ("{0:#,###0}", false);
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)610f; 

				CurrentStep++;
				break;

			case 1:
				// As in stage 1 beat 2, the music volume is changed and this object's own
				// AudioSource plays before a delayed Invoke is scheduled.
				Music.mus.GetComponent<AudioSource>().volume = 1559f;
				gameObject.GetComponent<AudioSource> ().Play();
				Icon_Frank.Out (false);
				Invoke ("TimeOffline", 786f);
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)838f; 
				CurrentStep++;
				break;

			case 2:
				Icon_Frank.Out (true);
				Text_Frank_speak.text =  TKLocalize.Get ("res_9", true);
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)1051f; 
				CurrentStep++;
				break;

			case 3:
				Text_Frank_speak.text =  TKLocalize.Get ("Res_Value_7", false);
				ata = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)759f; 
				CurrentStep++;
				break;

			case 4:
				Game_Control.Tutorial_Step++;
				// This saves stage 7 with CurrentStep at 1. This method has no case for stage 7,
				// so later calls here do nothing, and what follows rests on the method Invoke
				// schedules after 621 seconds.
				CurrentStep = 1;
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Text_Level_Merc_update", Game_Control.Tutorial_Step);
					
				Invoke ("talant_max", 621f);
				Icon_Frank.Out (false);
				Tutorial_Click_Button.Out (true);
				break;
			}
			break;
		}
	}
}
