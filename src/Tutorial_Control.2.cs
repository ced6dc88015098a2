using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Tutorial_Control : MonoBehaviour {

	/// <summary>
	/// Set in Awake so other scripts can reach this instance through Tutorial_Control.TC. The last
	/// instance to wake wins.
	/// </summary>
	public static Tutorial_Control TC;

	/// <summary>
	/// Position inside the current tutorial stage. Each stage has its own switch over this value,
	/// and a value with no case makes Tutorial_Step() do nothing.
	/// </summary>
	public ObscuredTypes.ObscuredInt CurrentStep;

	public GameObject Icon_Frank;
	public GameObject Icon_Blacksmith;
	public GameObject Icon_Player;

	public GameObject Arrow_Tut_Start_Craft;

	public UILabel 
	Text_Frank_speak, Text_Blacksmith_speak ,Text_Player_speak;

	public GameObject Tutorial_Click_Button; 
	
	public GameObject Craft_Tut_go;
	public GameObject root_tut_select_weapon, Arrow_Tut_Weapon_Select;
	public GameObject root_tut_startCraft,Arrow_Tut_startCraft;
	public GameObject Arrow_Tut_done_craft;
	public GameObject root_tut_inventory_enter,root_tut_select_weapon_inven,root_tut_equip;

	Ray RayTutorial;
	RaycastHit RayTutorial_Hit;

	/// <summary>
	/// Delay before the next tap is accepted. Update counts it down, and a tap only counts once it
	/// reaches zero or below. Steps that do not set it leave it at zero or below, so the next tap
	/// passes at once.
	/// </summary>
	ObscuredTypes.ObscuredFloat
	StepTimer;

	/// <summary>
	/// While true, Update moves the music volume a little more each frame toward the tutorial
	/// level.
	/// </summary>
	ObscuredTypes.ObscuredBool
	Fade_Music;

	
	/// <summary>
	/// Rebuilds the interface for the saved stage, so a resumed game shows the same buttons the
	/// stage expects. The tutorial panel itself stays active only for stages 0 and 1. Later stages
	/// hide it until their own step logic turns it back on.
	/// </summary>
	void Start(){
		if(Game_Control.Tutorial_Step == 0){
			Utility.GameObject_SetActive(Control_Click.CC.Inventory_Root, false);

			// Replaces the 1204-second lock from Awake with a 27-second wait before the first tap
			// counts on a fresh start.
			StepTimer = (ObscuredTypes.ObscuredFloat)27;
			Text_Frank_speak.text = Language_Handling.Load_Text_Key("Frank_tuto_1");
			Utility.GameObject_SetActive(Icon_Frank, true);
			Utility.GameObject_SetActive(Game_Control.GC.Monter_Click_Button, false);
			Utility.GameObject_SetActive(Control_Click.CC.Craft_Click_Button, false);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Start_Craft, false);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Upgrade_Forge, true);
			Utility.GameObject_SetActive(root_tut_startCraft, false);
			Utility.GameObject_SetActive(Game_Control.GC.Respawn, true);
			Utility.GameObject_SetActive(Game_Control.GC.MiniPanel_Background, false);
			// Stages 0, 1 and 3 to 6 spawn the player here, but stage 2 spawns an enemy instead,
			// matching its visible enemy bar and craft buttons.
			Game_Control.GC.NewPlayer();
			Utility.GameObject_SetActive(this.gameObject, true);
		}
		else if(Game_Control.Tutorial_Step == 1){
			Utility.GameObject_SetActive(Game_Control.GC.Portrait_Player, false);
			Utility.GameObject_SetActive(Game_Control.GC.Action_Bar, true);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Inventory, false);
			Utility.GameObject_SetActive(Game_Control.GC.Enemy_Bar, false);
			Utility.GameObject_SetActive(Game_Control.GC.Levels_Root, false);
			Utility.GameObject_SetActive(Game_Control.GC.Monter_Click_Button, false);
			Utility.GameObject_SetActive(Control_Click.CC.Craft_Click_Button, false);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Start_Craft, false);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Upgrade_Forge, true);
			Utility.GameObject_SetActive(root_tut_startCraft, false);
			Utility.GameObject_SetActive(Game_Control.GC.Respawn, true);
			Utility.GameObject_SetActive(Game_Control.GC.MiniPanel_Background, false);
			Game_Control.GC.NewPlayer();
			Utility.GameObject_SetActive(this.gameObject, true);
		}
		else if(Game_Control.Tutorial_Step == 2){
			Utility.GameObject_SetActive(Game_Control.GC.Portrait_Player, false);
			Utility.GameObject_SetActive(Game_Control.GC.Action_Bar, true);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Inventory, false);
			Utility.GameObject_SetActive(Game_Control.GC.Enemy_Bar, false);
			Utility.GameObject_SetActive(Game_Control.GC.Levels_Root, false);
			Utility.GameObject_SetActive(Game_Control.GC.Monter_Click_Button, false);
			Utility.GameObject_SetActive(Control_Click.CC.Craft_Click_Button, true);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Start_Craft, true);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Upgrade_Forge, false);
			Utility.GameObject_SetActive(root_tut_startCraft, false);
			Utility.GameObject_SetActive(Game_Control.GC.Respawn, false);
			Utility.GameObject_SetActive(Game_Control.GC.MiniPanel_Background, false);
			Game_Control.GC.NewEnemy();
			Utility.GameObject_SetActive(this.gameObject, false);
		}
		else if(Game_Control.Tutorial_Step == 3){
			Utility.GameObject_SetActive(Game_Control.GC.Portrait_Player, false);
			Utility.GameObject_SetActive(Game_Control.GC.Action_Bar, true);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Inventory, false);
			Utility.GameObject_SetActive(Game_Control.GC.Enemy_Bar, false);
			Utility.GameObject_SetActive(Game_Control.GC.Levels_Root, false);
			Utility.GameObject_SetActive(Game_Control.GC.Monter_Click_Button, false);
			Utility.GameObject_SetActive(Control_Click.CC.Craft_Click_Button, false);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Start_Craft, false);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Upgrade_Forge, true);
			Utility.GameObject_SetActive(root_tut_startCraft, true);
			Utility.GameObject_SetActive(Game_Control.GC.Respawn, false);
			Utility.GameObject_SetActive(Game_Control.GC.MiniPanel_Background, false);
			Game_Control.GC.NewPlayer();
			Utility.GameObject_SetActive(this.gameObject, false);
		}
		else if(Game_Control.Tutorial_Step == 4){
			Utility.GameObject_SetActive(Game_Control.GC.Portrait_Player, false);
			Utility.GameObject_SetActive(Game_Control.GC.Action_Bar, true);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Inventory, false);
			Utility.GameObject_SetActive(Game_Control.GC.Enemy_Bar, false);
			Utility.GameObject_SetActive(Game_Control.GC.Levels_Root, false);
			Utility.GameObject_SetActive(Game_Control.GC.Monter_Click_Button, false);
			Utility.GameObject_SetActive(Control_Click.CC.Craft_Click_Button, false);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Start_Craft, false);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Upgrade_Forge, true);
			Utility.GameObject_SetActive(root_tut_startCraft, false);
			Utility.GameObject_SetActive(Game_Control.GC.Respawn, false);
			Utility.GameObject_SetActive(Game_Control.GC.MiniPanel_Background, false);
			Game_Control.GC.NewPlayer();
			Utility.GameObject_SetActive(this.gameObject, false);
		}
		else if(Game_Control.Tutorial_Step == 5){
			Utility.GameObject_SetActive(Game_Control.GC.Portrait_Player, false);
			Utility.GameObject_SetActive(Game_Control.GC.Action_Bar, true);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Inventory, false);
			Utility.GameObject_SetActive(Game_Control.GC.Enemy_Bar, false);
			Utility.GameObject_SetActive(Game_Control.GC.Levels_Root, false);
			Utility.GameObject_SetActive(Game_Control.GC.Monter_Click_Button, false);
			Utility.GameObject_SetActive(Control_Click.CC.Craft_Click_Button, false);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Start_Craft, false);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Upgrade_Forge, true);
			Utility.GameObject_SetActive(root_tut_startCraft, false);
			Utility.GameObject_SetActive(Game_Control.GC.Respawn, false);
			Utility.GameObject_SetActive(Game_Control.GC.MiniPanel_Background, false);
			Game_Control.GC.NewPlayer();
			Utility.GameObject_SetActive(this.gameObject, false);
		}
		else if(Game_Control.Tutorial_Step == 6){
			Utility.GameObject_SetActive(Game_Control.GC.Portrait_Player, false);
			Utility.GameObject_SetActive(Game_Control.GC.Action_Bar, true);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Inventory, true);
			Utility.GameObject_SetActive(Game_Control.GC.Enemy_Bar, false);
			Utility.GameObject_SetActive(Game_Control.GC.Levels_Root, false);
			Utility.GameObject_SetActive(Game_Control.GC.Monter_Click_Button, false);
			Utility.GameObject_SetActive(Control_Click.CC.Craft_Click_Button, false);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Start_Craft, false);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Upgrade_Forge, true);
			Utility.GameObject_SetActive(root_tut_startCraft, false);
			Utility.GameObject_SetActive(Game_Control.GC.Respawn, false);
			Utility.GameObject_SetActive(Game_Control.GC.MiniPanel_Background, false);
			Game_Control.GC.NewPlayer();
			Utility.GameObject_SetActive(this.gameObject, false);
		}
	}

	/// <summary>
	/// Second layout pass for the same stages, run 0.1 s after the coroutine starts. Stages 3, 4
	/// and 6 wait another 0.1 s before applying it. The settings differ from Start, so whichever
	/// runs last decides what is visible.
	/// </summary>
	IEnumerator Start_Cour(){
		yield return new WaitForSeconds(0.1F);

		if(Game_Control.Tutorial_Step == 0){
			Utility.GameObject_SetActive(Game_Control.GC.Portrait_Player, true);
			Utility.GameObject_SetActive(Game_Control.GC.Action_Bar, true);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Inventory, false);
			Utility.GameObject_SetActive(Game_Control.GC.Enemy_Bar, false);
			Utility.GameObject_SetActive(Game_Control.GC.Levels_Root, false);
			Utility.GameObject_SetActive(Game_Control.GC.Monter_Click_Button, false);
			Utility.GameObject_SetActive(Control_Click.CC.Craft_Click_Button, false);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Start_Craft, false);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Upgrade_Forge, true);
			Utility.GameObject_SetActive(root_tut_startCraft, false);
			Utility.GameObject_SetActive(Game_Control.GC.MiniPanel_Background, false);
			Game_Control.GC.HealthBar_ReturnEnd();
			Utility.GameObject_SetActive(this.gameObject, true);
		}
		else if(Game_Control.Tutorial_Step == 1){
			Utility.GameObject_SetActive(Game_Control.GC.Portrait_Player, false);
			Utility.GameObject_SetActive(Game_Control.GC.Action_Bar, true);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Inventory, false);
			Utility.GameObject_SetActive(Game_Control.GC.Enemy_Bar, false);
			Utility.GameObject_SetActive(Game_Control.GC.Levels_Root, true);
			Utility.GameObject_SetActive(Game_Control.GC.Monter_Click_Button, false);
			Utility.GameObject_SetActive(Control_Click.CC.Craft_Click_Button, true);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Start_Craft, true);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Upgrade_Forge, false);
			Utility.GameObject_SetActive(root_tut_startCraft, false);
			Utility.GameObject_SetActive(Game_Control.GC.Respawn, false);
			Utility.GameObject_SetActive(Game_Control.GC.MiniPanel_Background, false);
			Game_Control.GC.NewEnemy();
			Utility.GameObject_SetActive(this.gameObject, false);
		}
		else if(Game_Control.Tutorial_Step == 2){
			Utility.GameObject_SetActive(Game_Control.GC.Portrait_Player, false);
			Utility.GameObject_SetActive(Game_Control.GC.Action_Bar, true);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Inventory, false);
			Utility.GameObject_SetActive(Game_Control.GC.Enemy_Bar, false);
			Utility.GameObject_SetActive(Game_Control.GC.Levels_Root, false);
			Utility.GameObject_SetActive(Game_Control.GC.Monter_Click_Button, false);
			Utility.GameObject_SetActive(Control_Click.CC.Craft_Click_Button, false);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Start_Craft, false);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Upgrade_Forge, true);
			Utility.GameObject_SetActive(root_tut_startCraft, true);
			Utility.GameObject_SetActive(Game_Control.GC.Respawn, false);
			Utility.GameObject_SetActive(Game_Control.GC.MiniPanel_Background, false);
			Game_Control.GC.NewPlayer();
			Utility.GameObject_SetActive(this.gameObject, false);
		}
		else if(Game_Control.Tutorial_Step == 3){
			yield return new WaitForSeconds(0.1F);

			Utility.GameObject_SetActive(Game_Control.GC.Portrait_Player, false);
			Utility.GameObject_SetActive(Game_Control.GC.Action_Bar, true);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Inventory, false);
			Utility.GameObject_SetActive(Game_Control.GC.Enemy_Bar, false);
			Utility.GameObject_SetActive(Game_Control.GC.Levels_Root, false);
			Utility.GameObject_SetActive(Game_Control.GC.Monter_Click_Button, false);
			Utility.GameObject_SetActive(Control_Click.CC.Craft_Click_Button, true);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Start_Craft, false);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Upgrade_Forge, true);
			Utility.GameObject_SetActive(root_tut_startCraft, false);
			Utility.GameObject_SetActive(Game_Control.GC.Respawn, false);
			Utility.GameObject_SetActive(Game_Control.GC.MiniPanel_Background, false);
			Game_Control.GC.NewPlayer();
			Utility.GameObject_SetActive(this.gameObject, false);
		}
		else if(Game_Control.Tutorial_Step == 4){
			yield return new WaitForSeconds(0.1F);

			Utility.GameObject_SetActive(Game_Control.GC.Portrait_Player, false);
			Utility.GameObject_SetActive(Game_Control.GC.Action_Bar, true);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Inventory, false);
			Utility.GameObject_SetActive(Game_Control.GC.Enemy_Bar, true);
			Utility.GameObject_SetActive(Game_Control.GC.Levels_Root, false);
			Utility.GameObject_SetActive(Game_Control.GC.Monter_Click_Button, false);
			Utility.GameObject_SetActive(Control_Click.CC.Craft_Click_Button, false);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Start_Craft, false);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Upgrade_Forge, true);
			Utility.GameObject_SetActive(root_tut_startCraft, false);
			Utility.GameObject_SetActive(Game_Control.GC.Respawn, true);
			Utility.GameObject_SetActive(Game_Control.GC.MiniPanel_Background, false);
			Game_Control.GC.HealthBar_ReturnEnd();
			Utility.GameObject_SetActive(this.gameObject, false);
		}
		else if(Game_Control.Tutorial_Step == 5){
			Utility.GameObject_SetActive(Game_Control.GC.Portrait_Player, true);
			Utility.GameObject_SetActive(Game_Control.GC.Action_Bar, true);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Inventory, false);
			Utility.GameObject_SetActive(Game_Control.GC.Enemy_Bar, true);
			Utility.GameObject_SetActive(Game_Control.GC.Levels_Root, false);
			Utility.GameObject_SetActive(Game_Control.GC.Monter_Click_Button, false);
			Utility.GameObject_SetActive(Control_Click.CC.Craft_Click_Button, false);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Start_Craft, false);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Upgrade_Forge, true);
			Utility.GameObject_SetActive(root_tut_startCraft, false);
			Utility.GameObject_SetActive(Game_Control.GC.Respawn, false);
			Utility.GameObject_SetActive(Game_Control.GC.MiniPanel_Background, false);
			Game_Control.GC.HealthBar_ReturnEnd();
			Utility.GameObject_SetActive(this.gameObject, false);
		}
		else if(Game_Control.Tutorial_Step == 6){
			yield return new WaitForSeconds(0.1F);

			Utility.GameObject_SetActive(Game_Control.GC.Portrait_Player, false);
			Utility.GameObject_SetActive(Game_Control.GC.Action_Bar, true);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Inventory, true);
			Utility.GameObject_SetActive(Game_Control.GC.Enemy_Bar, true);
			Utility.GameObject_SetActive(Game_Control.GC.Levels_Root, false);
			Utility.GameObject_SetActive(Game_Control.GC.Monter_Click_Button, false);
			Utility.GameObject_SetActive(Control_Click.CC.Craft_Click_Button, false);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Start_Craft, true);
			Utility.GameObject_SetActive(Game_Control.GC.Button_Upgrade_Forge, true);
			Utility.GameObject_SetActive(root_tut_startCraft, false);
			Utility.GameObject_SetActive(Game_Control.GC.Respawn, false);
			Utility.GameObject_SetActive(Game_Control.GC.MiniPanel_Background, false);
			Game_Control.GC.HealthBar_ReturnEnd();
			Utility.GameObject_SetActive(this.gameObject, false);
		}
	}

	/// <summary>
	/// The very large timer blocks taps until Start or a step sets a real delay.
	/// </summary>
	void Awake(){
		TC = this;
		StepTimer = (ObscuredTypes.ObscuredFloat)1204.0f;
	}
	/// <summary>
	/// Enabling the panel starts lowering the music for 0.8 s, then stops adjusting the volume.
	/// </summary>
	void OnEnable(){
		Fade_Music = (ObscuredTypes.ObscuredBool)true;
		StartCoroutine(Fade_Music_end());
	}
	/// <summary>
	/// Disabling clears the flag at once, and the coroutine sets it again after 1.3 s.
	/// </summary>
	void OnDisable(){
		Fade_Music = (ObscuredTypes.ObscuredBool)false;
		StartCoroutine(Fade_Music_stop());
	}

	/// <summary>
	/// Bounds how long Update keeps moving the volume after the panel opens.
	/// </summary>
	IEnumerator Fade_Music_end(){
		yield return new WaitForSeconds(0.8f);
		Fade_Music = (ObscuredTypes.ObscuredBool)false;
	}
	IEnumerator Fade_Music_stop(){
		yield return new WaitForSeconds(1.3f);
		Fade_Music = (ObscuredTypes.ObscuredBool)true;
	}
	
	/// <summary>
	/// Advances the tutorial by one tap. The outer branch selects the saved stage
	/// (Game_Control.Tutorial_Step) and the switch selects the line within it. Each case sets up
	/// what is shown, sets the tap delay and moves CurrentStep forward. The last case of a stage
	/// increments the stage, saves it, resets CurrentStep and usually calls itself so the next
	/// stage starts without another tap.
	/// </summary>
	public void Tutorial_Step(){
		if(Game_Control.Tutorial_Step == 0){
			switch(CurrentStep){
			case 0:
				Utility.GameObject_SetActive(Tutorial_Click_Button, true);
				Utility.GameObject_SetActive(Icon_Frank, true);
				Text_Frank_speak.text = Language_Handling.Load_Text_Key("Frank_tuto_1");
				StepTimer = (ObscuredTypes.ObscuredFloat)1.25f;
				CurrentStep++;
				break;
				
			case 1:
				Utility.GameObject_SetActive(Icon_Frank, false);
				Utility.GameObject_SetActive(Icon_Blacksmith, true);
				Text_Blacksmith_speak.text = Language_Handling.Load_Text_Key("Blacksmith_tuto_1");
				StepTimer = (ObscuredTypes.ObscuredFloat)1.8f;
				CurrentStep++;
				break;
				
			case 2:
				Utility.GameObject_SetActive(Icon_Blacksmith, true);
				// The shake runs as a coroutine. Shake_Forge_Stop is scheduled by name in the next
				// case, so renaming either method breaks the pairing without a compile error.
				StartCoroutine(Shake_Forge());
				StepTimer = (ObscuredTypes.ObscuredFloat)0.36f;
				CurrentStep++;
				break;
				
			case 3:
				Utility.GameObject_SetActive(Game_Control.GC.Forge_Part[0], true);
				Utility.GameObject_SetActive(Game_Control.GC.Forge_Dark_Part[1], true);
				Game_Control.GC.Light_Complete_Forge[0].GetComponent<Animation>().Play();
				Control_Click.CC.Sound_Complete_Upgrade_Forge.Play();
				// Invoke takes the method name as a string. It must keep matching Shake_Forge_Stop
				// exactly.
				Invoke("Shake_Forge_Stop", 1.33f);
				CurrentStep++;
				break;
			
			case 4:
				// Destroy is called in the first case of every stage. Calling it again after the
				// object is gone does nothing.
				Destroy(Craft_Tut_go);
				Utility.GameObject_SetActive(Icon_Blacksmith, false);
				Text_Blacksmith_speak.text = Language_Handling.Load_Text_Key("Blacksmith_tuto_2");
				StepTimer = (ObscuredTypes.ObscuredFloat)1.00f;
				CurrentStep++;
				break;
				
			case 5:
				Utility.GameObject_SetActive(Icon_Frank, true);
				Utility.GameObject_SetActive(Icon_Blacksmith, false);
				Text_Frank_speak.text = Language_Handling.Load_Text_Key("Frank_tuto_2");
				StepTimer = (ObscuredTypes.ObscuredFloat)1.35f;
				CurrentStep++;
				break;
				
			case 6:
				Text_Frank_speak.text = Language_Handling.Load_Text_Key("Frank_tuto_3");
				StepTimer = (ObscuredTypes.ObscuredFloat)1.75f;
				CurrentStep++;
				break;
				
			case 7:
				Utility.GameObject_SetActive(Icon_Frank, true);
				Utility.GameObject_SetActive(Icon_Blacksmith, false);
				Text_Blacksmith_speak.text = Language_Handling.Load_Text_Key("Blacksmith_tuto_3");
				StepTimer = (ObscuredTypes.ObscuredFloat)0.14f;
				CurrentStep++;
				break;
				
			case 8:
				Utility.GameObject_SetActive(Icon_Frank, false);
				Utility.GameObject_SetActive(Icon_Blacksmith, false);
				// This line and others put a Blacksmith text key into Frank's label. The label
				// decides where the line appears, not the key name.
				Text_Frank_speak.text = Language_Handling.Load_Text_Key("Blacksmith_tuto_4");
				StepTimer = (ObscuredTypes.ObscuredFloat)0.97f;
				CurrentStep++;
				break;
				
			case 9:
				Utility.GameObject_SetActive(Icon_Frank, true);
				Utility.GameObject_SetActive(Icon_Player, false);
				Text_Player_speak.text = Language_Handling.Load_Text_Key("Player_tuto_1");
				StepTimer = (ObscuredTypes.ObscuredFloat)0.26f;
				CurrentStep++;
				break;
				
			case 10:
				Utility.GameObject_SetActive(Icon_Frank, true);
				Utility.GameObject_SetActive(Icon_Player, true);
				Text_Frank_speak.text = Language_Handling.Load_Text_Key("Frank_tuto_4");
				StepTimer = (ObscuredTypes.ObscuredFloat)1.92f;
				CurrentStep++;
				break;
				
			case 11:
				// Case 11 hides the tap button, so the next call to case 12 does not come from a
				// tap through Update.
				GetComponent<Control_Panel>().OpenPanel();
				Utility.GameObject_SetActive(Tutorial_Click_Button, false);
				Utility.GameObject_SetActive(Icon_Frank, false);
				CurrentStep++;
				break;
				
			case 12:
				// The stage is saved before the recursive call, so a restart resumes at stage 1.
				// The recursive call runs stage 1 case 0 immediately, and Close_Monster runs after
				// it.
				Game_Control.Tutorial_Step++;
				CurrentStep = (ObscuredTypes.ObscuredInt)0;
				ObscuredPrefs.SetInt("Tutorial_step", (int)Game_Control.Tutorial_Step);
				Tutorial_Step();
				GetComponent<Control_Panel>().Close_Monster();
				break;
			}
		}
		else if(Game_Control.Tutorial_Step == 1){
			switch(CurrentStep){
			case 0:
				Destroy(Craft_Tut_go);
				Utility.GameObject_SetActive(Game_Control.GC.Forge_Part[1], false);
				Utility.GameObject_SetActive(Game_Control.GC.Forge_Dark_Part[0], false);
				Utility.GameObject_SetActive(Tutorial_Click_Button, true);
				Utility.GameObject_SetActive(Icon_Frank, true);
				// The saved string fills the {0} placeholder of the localized text. A format text
				// with a higher placeholder index than 0 would make string.Format throw.
				Text_Frank_speak.text = string.Format(Language_Handling.Load_Text_Key("Frank_tuto_5"), ObscuredPrefs.GetString("tutorial_1_5"));
				StepTimer = (ObscuredTypes.ObscuredFloat)0.54f;
				CurrentStep++;
				break;

			case 1:
				Utility.GameObject_SetActive(Icon_Frank, false);
				Utility.GameObject_SetActive(Icon_Blacksmith, true);
				Text_Blacksmith_speak.text = Language_Handling.Load_Text_Key("blacksmith_tuto_5");
				StepTimer = (ObscuredTypes.ObscuredFloat)1.59f;
				CurrentStep++;
				break;	

			case 2:
				// Drops the music to a fixed level while this object's own sound plays. Case 4
				// restores the user's music volume.
				Music.mus.GetComponent<AudioSource>().volume = (ObscuredTypes.ObscuredFloat)Options_Control.OC.then_much_playerDamage;
				GetComponent<AudioSource>().Play();
				Utility.GameObject_SetActive(Icon_Blacksmith, true);
				Invoke("Shake_Forge_Break", 1.07f);
				StepTimer = (ObscuredTypes.ObscuredFloat)2.08f;
				CurrentStep++;
				break;	

			case 3:
				Utility.GameObject_SetActive(Icon_Frank, true);
				Text_Frank_speak.text = Language_Handling.Load_Text_Key("Frank_tuto_6");
				StepTimer = (ObscuredTypes.ObscuredFloat)0.13f;
				CurrentStep++;
				break;

			case 4:
				// The flag is set again right before restoring the volume, so Update will start
				// pulling the volume back toward the tutorial level on the next frame.
				Fade_Music = (ObscuredTypes.ObscuredBool)true;
				Music.mus.GetComponent<AudioSource>().volume = (ObscuredTypes.ObscuredFloat)Options_Control.OC.music;
				Utility.GameObject_SetActive(Icon_Frank, false);
				Game_Control.GC.NewPlayer();
				// Attack_Player is called by name after 0.62 s. The 1.65 s tap delay keeps the
				// next step from starting before it fires.
				Invoke("Attack_Player", 0.62f);
				StepTimer = (ObscuredTypes.ObscuredFloat)1.65f;
				CurrentStep++;
				break;

			case 5:
				// Uses the enemy that NewPlayer/NewEnemy left in Control_Click. It must exist by
				// the time of this tap.
				Control_Click.animEnemy.Play("Stop_Button_Y");
				Control_Click.CurrentEnemy.GetComponent<AudioSource>().Play();
				Invoke("Shake_Forge", 0.73f);
				StepTimer = (ObscuredTypes.ObscuredFloat)0.22f;
				CurrentStep++;
				break;
				
			case 6:
				Utility.GameObject_SetActive(Icon_Blacksmith, false);
				Text_Blacksmith_speak.text = Language_Handling.Load_Text_Key("Blacksmith_tuto_6");
				StepTimer = (ObscuredTypes.ObscuredFloat)2.96f;
				CurrentStep++;
				break;
				
			case 7:
				Utility.GameObject_SetActive(Icon_Blacksmith, true);
				Utility.GameObject_SetActive(Icon_Frank, false);
				Text_Frank_speak.text = Language_Handling.Load_Text_Key("Blacksmith_tuto_7");
				StepTimer = (ObscuredTypes.ObscuredFloat)1.59f;
				CurrentStep++;
				break;

			case 8:
				// The localized text takes the saved checkbox string as {0}.
				Text_Frank_speak.text = string.Format(Language_Handling.Load_Text_Key("Blacksmith_tuto_anvil"), ObscuredPrefs.GetString("checkbox_value_checkbox_have_slot"));
				StepTimer = (ObscuredTypes.ObscuredFloat)1.99f;
				CurrentStep++;
				break;

			case 9:
				// Hiding the tap button and showing the monster button hands control to the game,
				// so case 10 is reached from outside the tap handler.
				Utility.GameObject_SetActive(Tutorial_Click_Button, false);
				Utility.GameObject_SetActive(Game_Control.GC.Monter_Click_Button, true);
				Utility.GameObject_SetActive(Icon_Frank, false);
				Utility.GameObject_SetActive(Game_Control.GC.Enemy_Bar, false);
				CurrentStep++;
				break;
				
			case 10:
				Game_Control.Tutorial_Step++;
				// CurrentStep is 1, not 0, so the recursive call runs stage 2 case 1 directly and
				// skips case 0 of that stage.
				CurrentStep = (ObscuredTypes.ObscuredInt)1;
				ObscuredPrefs.SetInt("Tutorial_step", (int)Game_Control.Tutorial_Step);
				Tutorial_Step();
				break;
				
			}
		}
		else if(Game_Control.Tutorial_Step == 2){
			switch(CurrentStep){
			case 0:
				Destroy(Craft_Tut_go);
				Utility.GameObject_SetActive(Tutorial_Click_Button, true);
				Utility.GameObject_SetActive(Game_Control.GC.Enemy_Bar, true);
				Utility.GameObject_SetActive(Game_Control.GC.Respawn, false);
				Utility.GameObject_SetActive(Game_Control.GC.Forge_Part[0], true);
				Utility.GameObject_SetActive(Game_Control.GC.Forge_Dark_Part[1], true);
				Utility.GameObject_SetActive(Icon_Frank, false);
				Text_Frank_speak.text = Language_Handling.Load_Text_Key("Blacksmith_tuto_8");
				StepTimer = (ObscuredTypes.ObscuredFloat)1.85f;
				CurrentStep++;
				break;
				
			case 1:
				// Players with less than 800 gold have their gold set to exactly 15 and saved
				// under the click counter key. Players with 800 or more keep their gold.
				if((double)Game_Control.Gold < 800){
					Game_Control.Gold = (ObscuredTypes.ObscuredDouble)15;
					Game_Control.GC.Text_Gold.text = "" + Control_Click.CC.number_to_text((double)Game_Control.Gold);
					ObscuredPrefs.SetDouble("number_of_clicks", (double)Game_Control.Gold);
				}
				Utility.GameObject_SetActive(Icon_Frank, false);
				Utility.GameObject_SetActive(Tutorial_Click_Button, false);
				Utility.GameObject_SetActive(Game_Control.GC.Button_Start_Craft, false);
				// The arrows and tutorial roots are hidden while their animations are started, so
				// the animations are already running when something shows them again.
				Utility.GameObject_SetActive(Arrow_Tut_Start_Craft, false);
				Arrow_Tut_Start_Craft.GetComponent<Animation>().Play();
				Utility.GameObject_SetActive(root_tut_select_weapon, false);
				Arrow_Tut_Weapon_Select.GetComponent<Animation>().Play();
				Utility.GameObject_SetActive(root_tut_startCraft, false);
				Arrow_Tut_startCraft.GetComponent<Animation>().Play();
				CurrentStep++;
				break;
				
			// Stage 2 has no cases 2 and 3. Case 4 is only reached if CurrentStep is raised to 4
			// elsewhere. This stage saves under "Upgrade_Forge_Lvl", not "Tutorial_step".
			case 4:
				Game_Control.Tutorial_Step++;
				CurrentStep = (ObscuredTypes.ObscuredInt)1;
				ObscuredPrefs.SetInt("Upgrade_Forge_Lvl", (int)Game_Control.Tutorial_Step);
				Tutorial_Step();
				break;
			
			}
		}
		else if(Game_Control.Tutorial_Step == 3){
			switch(CurrentStep){
			case 0:
				Destroy(Craft_Tut_go);
				Utility.GameObject_SetActive(Tutorial_Click_Button, false);
				Utility.GameObject_SetActive(Control_Click.CC.Craft_Click_Button, false);
				Utility.GameObject_SetActive(Game_Control.GC.Enemy_Bar, true);
				Utility.GameObject_SetActive(Game_Control.GC.Respawn, true);
				Utility.GameObject_SetActive(Game_Control.GC.Forge_Part[1], false);
				Utility.GameObject_SetActive(Game_Control.GC.Forge_Dark_Part[1], false);
				Utility.GameObject_SetActive(Icon_Frank, true);
				Text_Frank_speak.text = Language_Handling.Load_Text_Key("Blacksmith_tuto_10");
				StepTimer = (ObscuredTypes.ObscuredFloat)0.55f;
				CurrentStep++;
				break;
				
			case 1:
				Utility.GameObject_SetActive(Tutorial_Click_Button, false);
				Utility.GameObject_SetActive(Control_Click.CC.Craft_Click_Button, true);
				Utility.GameObject_SetActive(Icon_Frank, true);
				CurrentStep++;
				break;
			
			// Stage 3 jumps from case 1 to case 7. Values 2 to 6 have no case, so taps at those
			// values do nothing here.
			case 7:
				Utility.GameObject_SetActive(Arrow_Tut_Start_Craft, true);
				Utility.GameObject_SetActive(root_tut_select_weapon, false);
				Utility.GameObject_SetActive(root_tut_startCraft, false);
				Game_Control.Tutorial_Step++;
				CurrentStep = (ObscuredTypes.ObscuredInt)1;
				ObscuredPrefs.SetInt("Tutorial_step_all", (int)Game_Control.Tutorial_Step);
				// This call ends the stage without calling Tutorial_Step again. It relies on
				// Start_Forge to continue the flow.
				Start_Forge();
				break;
			}
		}

	else if(Game_Control.Tutorial_Step == 4){
			switch(CurrentStep){
			case 0:
				Destroy(Craft_Tut_go);
				Utility.GameObject_SetActive(Control_Click.CC.Craft_Click_Button, true);
				Utility.GameObject_SetActive(Game_Control.GC.Button_Start_Craft, false);
				Utility.GameObject_SetActive(Game_Control.GC.Enemy_Bar, true);
				Utility.GameObject_SetActive(Game_Control.GC.Respawn, false);
				Utility.GameObject_SetActive(Game_Control.GC.Forge_Part[0], true);
				Utility.GameObject_SetActive(Game_Control.GC.Forge_Dark_Part[0], false);

				Utility.GameObject_SetActive(Arrow_Tut_done_craft, true);
				Arrow_Tut_done_craft.GetComponent<Animation>().Play();
				CurrentStep++;
				break;
				
		case 1:
				Utility.GameObject_SetActive(Tutorial_Click_Button, true);
				Utility.GameObject_SetActive(Icon_Frank, false);
				Utility.GameObject_SetActive(Game_Control.GC.Button_Start_Craft, false);
				Text_Frank_speak.text = Language_Handling.Load_Text_Key("Blacksmith_tuto_4");
				StepTimer = (ObscuredTypes.ObscuredFloat)1.51f;
				CurrentStep++;
				break;
		// Cases 2 to 4 have no branch here, so the stage only finishes once CurrentStep is set to
		// 5. The stage ends through Tutorial_Step_end instead of a recursive call.
		case 5:
				Game_Control.Tutorial_Step++;
				CurrentStep = (ObscuredTypes.ObscuredInt)0;
				ObscuredPrefs.SetInt("Tutorial_Upgrade", (int)Game_Control.Tutorial_Step);
				Tutorial_Step_end();
				break;
			}
		}

	else if(Game_Control.Tutorial_Step == 5){
			 switch(CurrentStep){
			 case 0:
					Destroy(Craft_Tut_go);
				 Utility.GameObject_SetActive(Game_Control.GC.Button_Start_Craft, false);
				 Utility.GameObject_SetActive(Control_Click.CC.Craft_Click_Button, false);
				 Utility.GameObject_SetActive(Game_Control.GC.Enemy_Bar, false);
				 Utility.GameObject_SetActive(Game_Control.GC.Respawn, false);
				 Utility.GameObject_SetActive(Game_Control.GC.Forge_Part[1], true);
				 Utility.GameObject_SetActive(Game_Control.GC.Forge_Dark_Part[1], true);
				 Utility.GameObject_SetActive(Tutorial_Click_Button, true);
				 Utility.GameObject_SetActive(Icon_Frank, true);
				 Text_Frank_speak.text = Language_Handling.Load_Text_Key("Blacksmith_tuto_11");
				 	StepTimer = (ObscuredTypes.ObscuredFloat)0.87f;
					CurrentStep++;
					break;
			 case 1:
				 Utility.GameObject_SetActive(Tutorial_Click_Button, true);
				 Utility.GameObject_SetActive(Icon_Frank, true);
				 Utility.GameObject_SetActive(Game_Control.GC.Button_Inventory, false);
				 Utility.GameObject_SetActive(root_tut_inventory_enter, true);
				 Utility.GameObject_SetActive(root_tut_select_weapon_inven, false);
				 Utility.GameObject_SetActive(root_tut_equip, false);
					CurrentStep++;
					break;
			 case 3:
				 // Closes whatever panel is stored in Control_Panel.openedPanel_1. That field must
				 // be set, or this line throws.
				 Control_Panel.openedPanel_1.Close_Panel();
			 	Game_Control.Tutorial_Step++;
			 		CurrentStep = (ObscuredTypes.ObscuredInt)0;
			    ObscuredPrefs.SetInt("Tutorial_Upgrade_inventory", (int)Game_Control.Tutorial_Step);
				 Start_Forge();
			 	break;
			 }
		 }		else if(Game_Control.Tutorial_Step == 6){
			 switch(CurrentStep){
			 case 0:
				 Destroy(Craft_Tut_go);
				 Utility.GameObject_SetActive(Game_Control.GC.Button_Start_Craft, true);
				 Utility.GameObject_SetActive(Control_Click.CC.Craft_Click_Button, false);
				 Utility.GameObject_SetActive(Game_Control.GC.Enemy_Bar, true);
				 Utility.GameObject_SetActive(Game_Control.GC.Respawn, false);
				 Utility.GameObject_SetActive(Game_Control.GC.Forge_Part[0], true);
				 Utility.GameObject_SetActive(Game_Control.GC.Forge_Dark_Part[1], false);
				 Utility.GameObject_SetActive(Tutorial_Click_Button, false);
				 Utility.GameObject_SetActive(Game_Control.GC.Button_Inventory, false);
				 Utility.GameObject_SetActive(root_tut_inventory_enter, true);
				 Utility.GameObject_SetActive(root_tut_select_weapon_inven, true);
				 Utility.GameObject_SetActive(root_tut_equip, false);
				Utility.GameObject_SetActive(Icon_Frank, true);
				Text_Frank_speak.text = Language_Handling.Load_Text_Key("Blacksmith_tuto_9");
				StepTimer = (ObscuredTypes.ObscuredFloat)1.97f;
					CurrentStep++;
					break;
			case 1:
				Music.mus.GetComponent<AudioSource>().volume = (ObscuredTypes.ObscuredFloat)Options_Control.OC.then_much_playerDamage;
				GetComponent<AudioSource>().Play();
				Utility.GameObject_SetActive(Icon_Frank, true);
				// Attack_Player_end is called by name 0.292 s later, while the lowered music from
				// the line above is still in effect.
				Invoke("Attack_Player_end", 0.292f);
				StepTimer = (ObscuredTypes.ObscuredFloat)1.67f;
				CurrentStep++;
				break;
				
			case 2:
				Utility.GameObject_SetActive(Icon_Frank, true);
				Text_Frank_speak.text = Language_Handling.Load_Text_Key("Blacksmith_tuto_12");
				StepTimer = (ObscuredTypes.ObscuredFloat)0.76f;
				CurrentStep++;
				break;
				
			case 3:
				Text_Frank_speak.text = Language_Handling.Load_Text_Key("Blacksmith_tuto_13");
				StepTimer = (ObscuredTypes.ObscuredFloat)1.64f;
				CurrentStep++;
				break;

			case 4:
				// Tutorial_Step becomes 7, which no branch above handles. The invoke after 1.25 s
				// therefore changes nothing in this method, and the saved value of 7 marks the
				// tutorial as finished.
				Game_Control.Tutorial_Step++;
				CurrentStep = (ObscuredTypes.ObscuredInt)1;
				ObscuredPrefs.SetInt("Tutorial_end", (int)Game_Control.Tutorial_Step);
				Invoke("Tutorial_Step", 1.25f);
				Utility.GameObject_SetActive(Icon_Frank, true);
				Utility.GameObject_SetActive(Tutorial_Click_Button, true);
				break;
			}
			
		}
	}

	/// <summary>
	/// Runs every frame. It handles the music fade, the tap delay, and the tap test in that order.
	/// </summary>
	void Update(){
		if((bool)Fade_Music){
			// Moves the volume toward then_low_monsterDamage by tutorial_low_mucis_value per
			// second, without overshooting. For example, at a rate of 0.5, going from 1.0 to 0.2
			// takes 0.8 / 0.5 = 1.6 s.
			Music.mus.GetComponent<AudioSource>().volume = (ObscuredTypes.ObscuredFloat)Mathf.MoveTowards(Music.mus.GetComponent<AudioSource>().volume, Options_Control.OC.then_low_monsterDamage, (ObscuredTypes.ObscuredFloat)Options_Control.OC.tutorial_low_mucis_value * Time.deltaTime);
		}
		// Stops once at zero or below, so the timer rests slightly below zero instead of counting
		// down without end.
		if((float)StepTimer > 0.00f){
			StepTimer -= Time.deltaTime;
		}
			
		// Only the frame of the left-button or touch press counts. Holding the button does not
		// repeat the step.
		if(Input.GetMouseButtonDown(0))
		{
			RayTutorial = Control_Click.CC.MainCamera.ScreenPointToRay(Input.mousePosition);
			
			// The ray needs a 3D collider on Tutorial_Click_Button. NGUI elements without a
			// collider are not hit, and anything in front of the button blocks the tap.
			if(Physics.Raycast(RayTutorial, out RayTutorial_Hit, Mathf.Infinity)){
				// Both the hit and the expired timer are required. A tap that arrives early is
				// dropped, not queued.
				if(RayTutorial_Hit.collider.gameObject == Tutorial_Click_Button && (float)StepTimer <= 0.00f){
					Tutorial_Step();
				}
			}		
		}
	}

}
