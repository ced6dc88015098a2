/*
 * Runs the tutorial each frame: while Fade_Music is set, it moves the music volume toward a
 * configured level. It counts StepTimer down and calls Tutorial_Step when a left click's raycast
 * hits Tutorial_Click_Button after the timer has run out. Enabling or disabling the component
 * switches the fade through timed coroutines.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Tutorial_Control : MonoBehaviour {

	public static Tutorial_Control TC;

	public ObscuredInt CurrentStep;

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

	ObscuredFloat
	StepTimer;

	ObscuredBool
	Fade_Music;

	
	/// <summary>
	/// Fading runs only for the first 0.8 seconds after enabling, until Fade_Music_end clears the
	/// flag.
	/// </summary>
	void OnEnable(){
		Fade_Music = (ObscuredBool)true;
		StartCoroutine(Fade_Music_end());
	}
	/// <summary>
	/// Clears the flag and schedules Fade_Music_stop to set it again after 1.3 seconds.
	/// </summary>
	void OnDisable(){
		Fade_Music = (ObscuredBool)false;
		StartCoroutine(Fade_Music_stop());
	}

	IEnumerator Fade_Music_end(){
		yield return new WaitForSeconds(0.8f);
		Fade_Music = (ObscuredBool)false;
	}
	IEnumerator Fade_Music_stop(){
		yield return new WaitForSeconds(1.3f);
		Fade_Music = (ObscuredBool)true;
	}
	
	void Update(){
		if((bool)Fade_Music){
			// MoveTowards moves at most tutorial_low_mucis_value per second without overshooting
			// then_low_monsterDamage, e.g. a rate of 0.5 at 60 fps moves about 0.0083 per frame.
			Music.mus.GetComponent<AudioSource>().volume = (ObscuredFloat)Mathf.MoveTowards(Music.mus.GetComponent<AudioSource>().volume, Options_Control.OC.then_low_monsterDamage, (ObscuredFloat)Options_Control.OC.tutorial_low_mucis_value * Time.deltaTime);
		}
		if((float)StepTimer > 0.00f){
			StepTimer -= Time.deltaTime;
		}
			
		if(Input.GetMouseButtonDown(0))
		{
			RayTutorial = Control_Click.CC.MainCamera.ScreenPointToRay(Input.mousePosition);
			
			if(Physics.Raycast(RayTutorial, out RayTutorial_Hit, Mathf.Infinity)){
				// Clicks while StepTimer is still positive are ignored.
				if(RayTutorial_Hit.collider.gameObject == Tutorial_Click_Button && (float)StepTimer <= 0.00f){
					Tutorial_Step();
				}
			}		
		}
	}

}
