/*
 * Drives the talent screen's selection panel, which one shared marker object shows and hides for
 * every talent. Clicking a talent either opens the marker on it or, if the marker already sits on
 * it, closes and clears it. On open, the talent is stored in a static field, its localized name
 * gets a required-level hint, InfoTextUpdate fills the current and next-level effect texts, and
 * the upgrade button is greyed out or enabled. All UI objects and player values are reached
 * through Game_Control, so the last clicked talent decides what the panel shows.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Talants : MonoBehaviour {

	//Variables
	public ObscuredInt NumberTalant, Level, MaxLevel;
	public UILabel Text_Level;
	/// <summary>
	/// Set to the talent that last opened the marker; closing does not reset it.
	/// </summary>
	public static Talants SelectedTalant;
		
	//Functions

	public void Select()
	{
		// The marker's parent serves as the open/closed flag, so a second click on the same talent
		// closes it.
		if (Game_Control.GC.Select_Skill_Talants.parent != transform) { //Открытие
			Game_Control.GC.Select_Skill_Talants.gameObject.SetActive(true);
			SelectedTalant = this;
			Game_Control.GC.Text_Name_SelectedTalant.text = Localization.Get("talant_" + NumberTalant);
			// Talent 11 unlocks a level every four player levels, for example Player_Level 9 gives
			// 9/4 = 2, so Level 2 shows a need for level (2+1)*4 = 12; other talents just need the
			// next player level.
			if (NumberTalant != 11 && Level != MaxLevel  && Level >= Game_Control.Player_Level) Game_Control.GC.Text_Name_SelectedTalant.text += string.Format( Localization.Get("needlvl_for_talant"), (Game_Control.Player_Level + 1));
			else if (NumberTalant == 11 && Level >= Game_Control.Player_Level / 4) Game_Control.GC.Text_Name_SelectedTalant.text += string.Format( Localization.Get("needlvl_for_talant"), (Game_Control.Player_Level / 4+ 1) * 4);

			InfoTextUpdate();

			if (!Game_Control.GC.Select_Skill_Talants.gameObject.activeSelf) Game_Control.GC.Select_Skill_Talants.gameObject.SetActive(true);
			// Reparenting keeps the world transform, so position is snapped to this talent and
			// local scale is reset to 1 afterwards.
			Game_Control.GC.Select_Skill_Talants.transform.parent = transform;
			Game_Control.GC.Select_Skill_Talants.position = transform.position;

			Game_Control.GC.Select_Skill_Talants.transform.localScale = new Vector2(1f, 1f);

			GetComponent<Animation>().Play();
			//Кнопка улучшения
			if (MaxLevel != 0 && Level >= MaxLevel || Level >= Game_Control.Player_Level || Game_Control.FreePointSkill == 0 || (NumberTalant == 11 && Level >= Game_Control.Player_Level / 4)) {
				Game_Control.GC.Button_Upgrade_Talant.normalSprite = "Button Turquoise A2_black";
				Game_Control.GC.Button_Upgrade_Talant.GetComponent<BoxCollider>().enabled = false;
			}
			else if (Game_Control.GC.Button_Upgrade_Talant.normalSprite == "Button Turquoise A2_black") {
				Game_Control.GC.Button_Upgrade_Talant.normalSprite = "Button Turquoise A2";
				Game_Control.GC.Button_Upgrade_Talant.GetComponent<BoxCollider>().enabled = true;
			}
			
		}
		else //Закрытие
		{
			Game_Control.GC.Select_Skill_Talants.gameObject.SetActive(false);
			Game_Control.GC.Select_Skill_Talants.transform.parent = transform.parent;
			// Chained assignment clears the name and both info labels at once.
			Game_Control.GC.Text_Name_SelectedTalant.text = Game_Control.GC.Text_Info_Next_Level.text = Game_Control.GC.Text_Info_SelectedTalant.text = "";
			Game_Control.GC.Button_Upgrade_Talant.normalSprite = "Button Turquoise A2_black";
			Game_Control.GC.Button_Upgrade_Talant.GetComponent<BoxCollider>().enabled = false;
		}
	}

	public void InfoTextUpdate()
	{
		// The cast is needed to switch on the obscured value.
		switch ((int)NumberTalant)
		{
			case 21:
			case 22:
			case 23:
			case 24:
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
			case 8:
			case 9:
			case 10:
				Game_Control.GC.CheckBonusCraft();
				// Each level adds 0.25, for example Level 3 shows 0.75 and the next level 1.
				Game_Control.GC.Text_Info_SelectedTalant.text = string.Format(Localization.Get("talant_info_" + NumberTalant), (int)Level * 0.25);
				Game_Control.GC.Text_Info_Next_Level.text = string.Format(Localization.Get("talant_info_next_" + NumberTalant), ((int)Level+1) * 0.25);
				
				break;
			case 20:
			case 11:
				Game_Control.GC.Text_Info_SelectedTalant.text = string.Format(Localization.Get("talant_info_" + NumberTalant), (int)Level * 0.5);
				Game_Control.GC.Text_Info_Next_Level.text = string.Format(Localization.Get("talant_info_next_" + NumberTalant), ((int)Level+1) * 0.5);
				break;
			case 19:
			case 12:
				Game_Control.GC.Text_Info_SelectedTalant.text = string.Format(Localization.Get("talant_info_" + NumberTalant), Level);
				Game_Control.GC.Text_Info_Next_Level.text = string.Format(Localization.Get("talant_info_next_" + NumberTalant), (int)Level +1);
				break;
			case 13:
			Game_Control.GC.Text_Info_SelectedTalant.text = string.Format(Localization.Get("talant_info_" + NumberTalant), (int)Level * 2.5);
			Game_Control.GC.Text_Info_Next_Level.text = string.Format(Localization.Get("talant_info_next_" + NumberTalant), ((int)Level+1) * 2.5);
				break;
			case 14:
				Game_Control.GC.Text_Info_SelectedTalant.text = string.Format(Localization.Get("talant_info_" + NumberTalant), (int)Level * 0.1);
				Game_Control.GC.Text_Info_Next_Level.text = string.Format(Localization.Get("talant_info_next_" + NumberTalant), ((int)Level+1) * 0.1);

			break;
			case 17:
			case 15:
				// Starts from 1, so Level 2 shows 1.4 and the next level 1.6.
				Game_Control.GC.Text_Info_SelectedTalant.text = string.Format(Localization.Get("talant_info_" + NumberTalant), 1 + (int)Level * 0.2);
				Game_Control.GC.Text_Info_Next_Level.text = string.Format(Localization.Get("talant_info_next_" + NumberTalant), 1 + ((int)Level+1) * 0.2);
				break;
			case 16:
				Game_Control.GC.Text_Info_SelectedTalant.text = string.Format(Localization.Get("talant_info_" + NumberTalant), (int)Level * 10);
				Game_Control.GC.Text_Info_Next_Level.text = string.Format(Localization.Get("talant_info_next_" + NumberTalant), ((int)Level+1) * 10);
			break;
			case 18:
				Game_Control.GC.Text_Info_SelectedTalant.text = string.Format(Localization.Get("talant_info_" + NumberTalant), (int)Level * 5);
				Game_Control.GC.Text_Info_Next_Level.text = string.Format(Localization.Get("talant_info_next_" + NumberTalant), ((int)Level+1) * 5);
			break;
		}
		// At the cap the next-level text is replaced by the max-level message, whatever case ran
		// above.
		if (MaxLevel != 0 && Level >= MaxLevel)	Game_Control.GC.Text_Info_Next_Level.text = Localization.Get("talant_max");
	}
}
