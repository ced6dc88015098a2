/*
 * Runs the per-frame logic of the fight and forge screen, and applies blacksmith craft progress.
 * Update works through a fixed sequence each frame: the feedback timer, the tap budget, touch
 * raycasts that send taps to the monster or the craft button, rage, resurrection, enemy
 * aggression, Escape handling, passive craft, auto timers, continuous damage and a skill-driven
 * craft repeat. Click_Craft is shared by player taps and by bot or auto calls. Both paths add to
 * Current_progress and, once it reaches Need_Craft, finish the active craft, forge upgrade or gem
 * upgrade and save. Most of the shared state lives in static flags on Game_Control, Control_Panel
 * and Skill_Control.
 */
using System.Linq;

using UnityEngine;
using GameCore;

using UnityEngine.UI;

public partial class Control_Click : MonoBehaviour
{
	void Update ()
	{
		// The feedback panel opens only when no first-level panel is open; otherwise the timer is
		// rearmed to 45 seconds so it retries later instead of covering another panel.
		if (launch_bool_feedback)
		{
			if (timer_feedback>0f)
				timer_feedback-=Time.deltaTime;
			else
			{
				if (Control_Panel.openedPanel_1==null)
					Activate_FeedBack_Panel();
				else
					timer_feedback=45f;
			}
		}

		// checkClick is a budget of taps that hit a collider: it is refilled to 58 each time the
		// 270-second timer expires, and taps stop counting once it falls to 1. For example, 57
		// hits inside one window take it from 58 to 1.
		if (timer_checkClick<-0f)
		{
			timer_checkClick=270f;
			checkClick=58;
		}
		else
			timer_checkClick-=Time.deltaTime;

		if (!Control_Panel._block_click)
		{
			for (int i=0;i<Input.touchCount;i++)
			{
				// Only touches that began this frame with index 0 or 1 are handled, so at most two
				// fingers click per frame.
				if (Input.GetTouch(i).phase == TouchPhase.Began && i<2)
				{
					rb = MainCamera.ScreenPointToRay (Input.GetTouch(i).position);
					if (Physics.Raycast (rb, out hit) && checkClick>1)
					{
						if (hit.collider.gameObject == Monster_Click_Button)
						{
							if (CurrentEnemy.CurrentHP>0f && !block_attack )
								Click_Monster(true);
						}
						else if (hit.collider.gameObject == Craft_Click_Button && Current_progress<Need_Craft)
						{
							if (Game_Control.UpgradeForgeinProcess||Game_Control.CraftInProcess || Game_Control.UpgradeGeminProcess)
								Click_Craft();
						}
						// The budget is spent on any collider hit, including one that is neither
						// button.
						checkClick--;
					}
				}

			}
		}
			
		if (_rage_active && Game_Control.Tutorial_Step>=3 && Rage_time>0f)		//RAGE
		{
			if (!pause_agress)
				Rage_time-=Time.deltaTime;
			
			// The slider shows the remaining fraction of a rage duration that is extended by 5
			// seconds per level of talent 26. With Rage_active_Time 10 and level 2 the full span
			// is 20, so Rage_time 5 shows 0.25.
			Slider_Enemy_rage.sliderValue=Rage_time/(Rage_active_Time+(int)Game_Control.GC.Talants_List[26].Level*5f);


			if (Rage_time<=0f)
			{
				// Zeroing timer_aggres lets the aggression block below react in this same frame.
				timer_aggres=0f;
				for (int i=0;i<CurrentEnemy.Rage_visual_objects.Length;i++)
				{
					activate.activ(CurrentEnemy.Rage_visual_objects[i],false);
				}
				// The loop starts at index 1, so the first sprite part keeps its colour.
				for (int i=1;i<CurrentEnemy.Part_Sprite_Enemy.Length;i++)
				{
					CurrentEnemy.Part_Sprite_Enemy[i].color =CurrentEnemy.Color_Rage;
				}

				MainCamera.GetComponent<Animation>().Play();

				if (Game_Control.vibro)
					Vibro.Single(4L);
				
				_rage_active=true;
				RAGE_ACTIVATED=false;
				Rage_Icon.Play();
				activate.activ(Rage_Back_Sprite.gameObject,true);
				Rage_Back_Sprite.Play();
				
				if (Game_Control.Sound)
					Rage_Back_Sprite.GetComponent<AudioSource>().Play();
			}
		}

		// Once the delay elapses, revival waits for the tutorial condition; until then Ressurect
		// stays true, so the damage block below stays skipped.
		if (Ressurect)
		{
			if (TimeRessurectMonster>0f)
				TimeRessurectMonster-=Time.deltaTime;
			
			else if (Game_Control.Tutorial_Step>=CB.INT04 ||(Game_Control.Tutorial_Step==0 && Game_Control.CurrentMonsterKill<2))
			{
				Game_Control.GC.Ressurect_Monsters();
				TimeRessurectMonster=4f;
				Ressurect = false;
			}
		}

		if (Game_Control.Tutorial_Step>=CB.INT01)
		{
			if (timer_aggres>0f)
			{
				if (!pause_agress)
					timer_aggres-=Time.deltaTime;
			}
			else if (Rage_time > 0f && !RAGE_ACTIVATED)
			{
				if (CurrentEnemy.CurrentHP>0d && Game_Control.Player_HP_Current>0d)
				{
					if (!Skill_Control.Skill_8_Active)
						animEnemy.Play("agr3");
					
					CurrentEnemy.GetComponent<AudioSource>().Play();
				}
			}
			else if (CurrentEnemy!=null && CurrentEnemy.CurrentHP>0d && Game_Control.Player_HP_Current>0d)
			{
				if (!Skill_Control.Skill_8_Active)
					animEnemy.Play("agr1");
				
				CurrentEnemy.GetComponent<AudioSource>().Play();
			}
		}

		// Escape closes the topmost panel, second level first. With no panel open, it opens the
		// exit dialog and registers its close button as the open panel so the next Escape closes
		// it.
		if (Input.GetKeyUp (KeyCode.Escape))
		{
			if (Control_Panel.openedPanel_2!=null)
				Control_Panel.openedPanel_2.Close_Method();
			else if (Control_Panel.openedPanel_1!=null)
				Control_Panel.openedPanel_1.Close_Method();
			else
			{
				Panel_ExitGame.GetComponent<Control_Panel>().Open_Method();
				Control_Panel.openedPanel_1=Button_Close_ExitGame;
			}
		}

		// Passive progress per second is talent 2's level × 10 while alive, or talent 31's level ×
		// 4.2 while dead, with levels truncated to int. A nonzero pack multiplies this by (pack +
		// 1). For example, level 3 with pack 1 gives 3 × 10 × 2 = 60 per second.
		if (!pause_agress && Game_Control.GC.Talants_List[23].Level>0 && Game_Control.GC.Craft_Progress_gameobject.activeSelf) 	//CRAFT
		{
			if(Current_progress<Need_Craft && (Game_Control.UpgradeForgeinProcess||Game_Control.CraftInProcess || Game_Control.UpgradeGeminProcess))
			{
				if (Game_Control.Value_Donate_Blacksmith_Pack==0) 
				{
					if (!Game_Control.PlayerDead)
						Current_progress+=(int)Game_Control.GC.Talants_List[2].Level*10f* Time.deltaTime;
					
					else if (Game_Control.PlayerDead)
						Current_progress+=(int)Game_Control.GC.Talants_List[31].Level*4.2f* Time.deltaTime;
				}
				else 
				{
					if(!Game_Control.PlayerDead) Current_progress+=(int)Game_Control.GC.Talants_List[2].Level*10f*(Game_Control.Value_Donate_Blacksmith_Pack+1)* Time.deltaTime;	
					else if(Game_Control.PlayerDead) Current_progress+=(int)Game_Control.GC.Talants_List[31].Level*4.2f*(Game_Control.Value_Donate_Blacksmith_Pack+1)* Time.deltaTime;	
				} 
				Slider_Craft.sliderValue=(float)Current_progress/(float)Need_Craft;
				Text_Craft_Progress.text=Current_progress+" / "+Need_Craft+ " ("+Unit.AccurateToString(Current_progress/Need_Craft * 100)+"%)";
			}
			else if( Game_Control.CraftInProcess)
			{
				Game_Control.GC.Craft_Progress_gameobject.SetActive(false);
				Game_Control.GC.Button_DoneCraft.SetActive(true);
				Game_Control.GC.Save();
			}
			else if(Game_Control.UpgradeForgeinProcess)
				CompleteUpgradeForge();
			else if(Game_Control.UpgradeGeminProcess)
				CompleteGem ();
		}

		if (Game_Control.AutoMonster_activate) 												//close or find monster
		{
			if (timer_auto_monster>0f)
				timer_auto_monster-=Time.deltaTime;
			else
			{
				// The timer is rearmed even when the attack is skipped, so the next attempt waits
				// a full interval.
				timer_auto_monster=default_timer_auto_monster;
				if (CurrentEnemy.CurrentHP>0f && !block_attack && !pause_agress)
				{
					Click_Monster(true);
				}
			}
		}

		if (Game_Control.AutoCraft_activate) 												//repeat craft
		{
			if (timer_auto_craft>0f)
				timer_auto_craft-=Time.deltaTime;
			else
			{
				// The auto-craft interval behaves the same way, calling Click_Craft in bot mode.
				timer_auto_craft=default_timer_auto_craft;
				if (Current_progress<Need_Craft && !pause_agress)
				{
					if (Game_Control.UpgradeForgeinProcess||Game_Control.CraftInProcess || Game_Control.UpgradeGeminProcess)
					{
						Click_Craft(true, true);	
					}
				}
			}
		}

		if (!Ressurect && !pause_agress && !Game_Control.PlayerDead &&  CurrentEnemy!=null)	//Damage
		{
			// HP that falls below CB.DOUBLE003 is clamped to CB.DOUBLE1. Because the monster
			// counts as alive only above CB.DOUBLE1, a clamped value leads to Monster_KILL.
			CurrentEnemy.CurrentHP-=DPS * Time.deltaTime;
			if (CurrentEnemy.CurrentHP<CB.DOUBLE003)
				CurrentEnemy.CurrentHP=CB.DOUBLE1;

			Game_Control.GC.Slider_Enemy_hp.sliderValue=(float)(CurrentEnemy.CurrentHP/CurrentEnemy.MaxHP);
			if (CurrentEnemy.CurrentHP>CB.DOUBLE1)		//Monster Alive
			{
				if (Skill_Control.Skill_1_Active)
				{
					if (time_skill_1>0f)
						time_skill_1-=Time.deltaTime;
					else 
					{
						// While the enemy lives, skill 1 adds one extra Click_Monster every
						// Skill_1_Cooldown seconds.
						time_skill_1=Skill_1_Cooldown;
						Click_Monster(false,true);
					}
				}

				if(CurrentEnemy.CurrentHP<0d)
					CurrentEnemy.CurrentHP=CB.DOUBLE1;
				
				Game_Control.GC.Text_Percent_Enemy_HP.text="("+ Unit.AccurateToString(CurrentEnemy.CurrentHP/CurrentEnemy.MaxHP * 100)+"%)";
			}
			else 
				Monster_KILL();
		}

		if (Skill_Control.Skill_2_Active)
		{
			if (time_skill_2>0f)
				time_skill_2-=Time.deltaTime;
			else
			{
				if (Current_progress<Need_Craft && !pause_agress)
				{
					if (Game_Control.UpgradeForgeinProcess||Game_Control.CraftInProcess || Game_Control.UpgradeGeminProcess)
					{
						// The timer is rearmed only when a click actually happens, so with no
						// craft active the check repeats every frame.
						time_skill_2=Skill_2_Cooldown+Skill_2_Timer;
						Click_Craft(true,true);	
					}
				}
			}
		}

	}

	/// <summary>
	/// With bot false, the click is a player tap: hit.point from the last raycast positions the
	/// pooled effect at index tãϗǢ. For crafts and gems, each click adds Craft_for_click. For forge
	/// upgrades it adds (pack + 1) × Bonus_Craft_Location, doubled with skill 7, tripled when dead,
	/// and multiplied by 45 when dead with skill 7.
	/// </summary>
	public void Click_Craft(bool bot=false, bool auto=false)
	{
		// Every call made while alive sets the hit stat, whether manual or bot.
		if (!Game_Control.PlayerDead)
			Game_Control.PlayerStat_HIT=1;

		if (!bot)
		{
			Craft_anim_sprite[tãϗǢ].transform.parent.position=hit.point;
			Craft_anim_sprite[tãϗǢ].Play();
			Craft_anim_text[tãϗǢ].Play();
			if (Game_Control.Sound)
			{
				Craft_anim_text[tãϗǢ].GetComponent<AudioSource>().pitch=Random.Range(0.95f,1.05f);
				Craft_anim_text[tãϗǢ].GetComponent<AudioSource>().Play();
			}
			if (Current_progress<Need_Craft)
			{
				if (Game_Control.CraftInProcess || Game_Control.UpgradeGeminProcess)
				{
					Current_progress+=Craft_for_click;
					Craft_anim_text[tãϗǢ].GetComponent<UILabel> ().text="+"+Craft_for_click;
				}
				
				else if(Game_Control.UpgradeForgeinProcess)
				{
					if (!Game_Control.PlayerDead)
					{
						if (!Skill_Control.Skill_7_Active)
						{
							// For example, pack 0 with a bonus of 2 adds 2 and shows "+2".
							Current_progress+=(Game_Control.Value_Donate_Blacksmith_Pack+1) * Game_Control.Bonus_Craft_Location;
							Craft_anim_text[tãϗǢ].GetComponent<UILabel> ().text="+"+(Game_Control.Value_Donate_Blacksmith_Pack+1) *Game_Control.Bonus_Craft_Location;
						}
						else
						  {
							Current_progress+=(Game_Control.Value_Donate_Blacksmith_Pack+1) *2*Game_Control.Bonus_Craft_Location;
							Craft_anim_text[tãϗǢ].GetComponent<UILabel> ().text="+"+(Game_Control.Value_Donate_Blacksmith_Pack+1) *2*Game_Control.Bonus_Craft_Location;
						}
					}
					else if (!Skill_Control.Skill_7_Active)
					{
						Current_progress+=(Game_Control.Value_Donate_Blacksmith_Pack+1) * 3*Game_Control.Bonus_Craft_Location;
						Craft_anim_text[tãϗǢ].GetComponent<UILabel> ().text="+"+(Game_Control.Value_Donate_Blacksmith_Pack+1) *3*Game_Control.Bonus_Craft_Location;
					}
					else
					  {
						Current_progress+=(Game_Control.Value_Donate_Blacksmith_Pack+1) * 5*9*Game_Control.Bonus_Craft_Location;
						Craft_anim_text[tãϗǢ].GetComponent<UILabel> ().text="+"+(Game_Control.Value_Donate_Blacksmith_Pack+1) *5*9*Game_Control.Bonus_Craft_Location;
					}
				}
				Slider_Craft.sliderValue=(float)Current_progress/(float)Need_Craft;
				Text_Craft_Progress.text="[b]" +Current_progress+ " / " +Need_Craft+"[-] (" + Unit.AccurateToString(Current_progress/Need_Craft * 100)+"%)";
			}
		
			// This check runs after any click, including one made when progress was already
			// complete.
			if (Current_progress>=Need_Craft)
			{
				Game_Control.GC.Craft_Progress_gameobject.SetActive(false);
				if (Game_Control.CraftInProcess)
				{
					// Only a manual tap can cancel the tutorial at this step.
					if (Game_Control.Tutorial_Step==CB.INT05)
						Tutorial_Control.TC.Cancel_Tutorial();
					Game_Control.GC.Button_DoneCraft.SetActive(true);
				}
				else if(Game_Control.UpgradeForgeinProcess)
					CompleteUpgradeForge();
				else if(Game_Control.UpgradeGeminProcess)
					CompleteGem ();

				Game_Control.GC.Save();
			}
			// The effect index cycles up to 106, then wraps to 1.
			tãϗǢ++;
			if (tãϗǢ>=107)
				tãϗǢ=1;
		}
		else
		{
			// Bot clicks use their own forge formulas. While alive they add (pack + 5) × bonus
			// with or without skill 7; for example, pack 0 and bonus 2 give 10. When dead they add
			// five times that, or (pack + 1) × 5.7 × 9 × bonus with skill 7.
			if (Current_progress<Need_Craft)
			{
				if (Game_Control.CraftInProcess || Game_Control.UpgradeGeminProcess)
					Current_progress+=Craft_for_click;	
				else if(Game_Control.UpgradeForgeinProcess)
				{
					if (!Game_Control.PlayerDead)
					{
						if (!Skill_Control.Skill_7_Active)
							Current_progress+=((Game_Control.Value_Donate_Blacksmith_Pack+5) *Game_Control.Bonus_Craft_Location);
						else
						  Current_progress+=1*(Game_Control.Value_Donate_Blacksmith_Pack+5) *Game_Control.Bonus_Craft_Location;
					}
					else if (!Skill_Control.Skill_7_Active)
						Current_progress+=((Game_Control.Value_Donate_Blacksmith_Pack+5) * 5*Game_Control.Bonus_Craft_Location);
					else
						Current_progress+=(Game_Control.Value_Donate_Blacksmith_Pack+1) * 5.7f*9*Game_Control.Bonus_Craft_Location;
				}
				Slider_Craft.sliderValue=(float)Current_progress/(float)Need_Craft;
				Text_Craft_Progress.text=Current_progress+ " / " +Need_Craft+ " ("+Unit.AccurateToString(Current_progress/Need_Craft * 100)+"%)";
			}
		
			if (Current_progress>=Need_Craft)
			{
				Game_Control.GC.Craft_Progress_gameobject.SetActive(false);
				if (Game_Control.CraftInProcess)
				{
					Game_Control.GC.Button_DoneCraft.SetActive(true);
				}
				else if(Game_Control.UpgradeForgeinProcess)
					CompleteUpgradeForge();
				else if(Game_Control.UpgradeGeminProcess)
					CompleteGem ();
				
				Game_Control.GC.Save();
			}
		}
		// The click counter increments for manual and bot calls alike.
		Statistic.Stat_Click_Blacksmith++;
	}
}
