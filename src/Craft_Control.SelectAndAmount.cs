/*
 * Runs the crafting panel behind a clickable NGUI object. OnPress toggles the panel, using whether
 * the shared selection light is parented to this object as its open or closed flag: it calls
 * initCraft to open it or Hide_Craft_Tab to close it. CheckTextCraft fills the two attribute
 * labels from the current item type and rank. Change_value_ToCraft, run from objects named
 * Button_Plus or Button_Minus, steps the craft quantity and redraws the cost labels. Labels,
 * buttons, gold, sound and warehouse counts are read from Game_Control.
 */
using UnityEngine;
public partial class Craft_Control : MonoBehaviour {
	
	void Hide_Craft_Tab(){
		
		NGUITools.SetActive (Game_Control.GC.Craft_tab_folder.gameObject, false);
		NGUITools.SetActive (Game_Control.GC.Select_Craft_Light.gameObject, false);
		// Moving the light up to this object's parent means it is no longer a child of this
		// transform, so the next OnPress on this object takes the initCraft branch.
		Game_Control.GC.Select_Craft_Light.transform.parent = transform.parent;
		
	}
	
	/// <summary>
	/// Each handled type writes both labels. Types with no case, such as 4 or 9, leave the labels
	/// as they were. Most cases share the same bonus curve and differ only in their localization
	/// keys and second value.
	/// </summary>
	public void CheckTextCraft(){
		switch(CurrentType_ItemCraft)
		{
		case 0:
			
			// Below rank 5 the bonus is the rank itself. From rank 5 on, b = 1 +
			// (rank-1)*(0.2+0.6*rank), halved. For rank 5 each step adds 3.2, so b = 1 + 4*3.2 =
			// 13.8 and the bonus is 6.9.
			if(CurrentRank_ItemCraft<5)
			{
				
				bonus_damage_min=(int)CurrentRank_ItemCraft;
			}
			else
			{
				b=1;
				for(int i=1; i<CurrentRank_ItemCraft; i++){
					b = b + (0.2 + 0.6f * CurrentRank_ItemCraft);}
				
				bonus_damage_min= b * 0.5f;
				
			}
			// Bonus[7] raises the value by 10% per point. With Bonus[7]=5 the factor is 1.5, so
			// 6.9 becomes 10.35.
			bonus_damage_min = bonus_damage_min*(1.0f + (float)Bonus[7] / 10f);
			Game_Control.GC.Text_Craft_Attrib_1.text = string.Format(Localization.Get ("type_attrib_0_attrib_1",true),Info_out.FormatNumber((double)bonus_damage_min))+" +";
			Game_Control.GC.Text_Craft_Attrib_2.text = string.Format(Localization.Get ("type_attrib_0_attrib_2",true),Info_out.FormatNumber((int)CurrentRank_ItemCraft));
			
			break;
			
		case 1:
			// Rank 1 is handled on its own because 7*1-9 would give -2. Rank 2 gives 5 and rank 3
			// gives 12.
			if(CurrentRank_ItemCraft==1)
			{dam_min=1;}
			else
			{dam_min=CurrentRank_ItemCraft*7 -9;}
			
			if(CurrentRank_ItemCraft<5)
			{
				
				bonus_damage_min=(int)CurrentRank_ItemCraft;
			}
			else
			{
				b=1;
				for(int i=1; i<CurrentRank_ItemCraft; i++){
					b = b + (0.2 + 0.6f * CurrentRank_ItemCraft);}
				
				bonus_damage_min= b * 0.5f;
				
			}
			bonus_damage_min = bonus_damage_min*(1.0f + (float)Bonus[7] / 10f);
			Game_Control.GC.Text_Craft_Attrib_1.text = string.Format(Localization.Get ("type_attrib_1_attrib_1",true),Info_out.FormatNumber((double)bonus_damage_min))+" +";
			Game_Control.GC.Text_Craft_Attrib_2.text = string.Format(Localization.Get ("type_attrib_1_attrib_2",true),Info_out.FormatNumber((double)dam_min))+" +";
			
			break;
			
		case 2:		
			if(CurrentRank_ItemCraft<5)
			{
				
				bonus_damage_min=(int)CurrentRank_ItemCraft;
			}
			else
			{
				b=1;
				for(int i=1; i<CurrentRank_ItemCraft; i++){
					b = b + (0.2 + 0.6f * CurrentRank_ItemCraft);}
				
				bonus_damage_min= b * 0.5f;
				
			}
			bonus_damage_min = bonus_damage_min*(1.0f + (float)Bonus[7] / 10f);
			Game_Control.GC.Text_Craft_Attrib_1.text = string.Format(Localization.Get ("type_attrib_2_attrib_1",true),Info_out.FormatNumber((double)bonus_damage_min))+" +";
			Game_Control.GC.Text_Craft_Attrib_2.text = string.Format(Localization.Get ("type_attrib_2_attrib_2",true),Info_out.FormatNumber((int)CurrentRank_ItemCraft));
			
			
			break;
			
		case 3:	
			if(CurrentRank_ItemCraft==1)
			{dam_min=1;}
			else
			{dam_min=CurrentRank_ItemCraft*7 -9;}
			
			if(CurrentRank_ItemCraft<5)
			{
				
				bonus_damage_min=(int)CurrentRank_ItemCraft;
			}
			else
			{
				b=1;
				for(int i=1; i<CurrentRank_ItemCraft; i++){
					b = b + (0.2 + 0.6f * CurrentRank_ItemCraft);}
				
				bonus_damage_min= b * 0.5f;
				
			}
			bonus_damage_min = bonus_damage_min*(1.0f + (float)Bonus[7] / 10f);
			Game_Control.GC.Text_Craft_Attrib_1.text = string.Format(Localization.Get ("type_attrib_3_attrib_1",true),Info_out.FormatNumber((double)bonus_damage_min))+" +";
			Game_Control.GC.Text_Craft_Attrib_2.text = string.Format(Localization.Get ("type_attrib_3_attrib_2",true),Info_out.FormatNumber((double)dam_min))+" +";
			
			break;
			
			
		case 5:
			
			// Same shape as the rank-based value in types 1 and 3 at five times the scale: 35*1-45
			// would be -10, so rank 1 is fixed at 5, and rank 2 gives 25.
			if(CurrentRank_ItemCraft==1)
			{dam_min=5;}
			else
			{dam_min=CurrentRank_ItemCraft*35 -45;}
			
			if(CurrentRank_ItemCraft<5)
			{
				
				bonus_damage_min=(int)CurrentRank_ItemCraft;
			}
			else
			{
				b=1;
				for(int i=1; i<CurrentRank_ItemCraft; i++){
					b = b + (0.2 + 0.6f * CurrentRank_ItemCraft);}
				
				bonus_damage_min= b * 0.5f;
				
			}
			bonus_damage_min = bonus_damage_min*(1.0f + (float)Bonus[7] / 10f);
			Game_Control.GC.Text_Craft_Attrib_1.text = string.Format(Localization.Get ("type_attrib_5_attrib_1",true),Info_out.FormatNumber((double)bonus_damage_min))+" +";
			Game_Control.GC.Text_Craft_Attrib_2.text = string.Format(Localization.Get ("type_attrib_5_attrib_2",true),Info_out.FormatNumber((double)dam_min))+" +";
			
			
			break;
			
		case 6:
			
			if(CurrentRank_ItemCraft==1)
			{dam_min=5;}
			else
			{dam_min=CurrentRank_ItemCraft*35 -45;}
			
			if(CurrentRank_ItemCraft<5)
			{
				
				bonus_damage_min=(int)CurrentRank_ItemCraft;
			}
			else
			{
				b=1;
				for(int i=1; i<CurrentRank_ItemCraft; i++){
					b = b + (0.2 + 0.6f * CurrentRank_ItemCraft);}
				
				bonus_damage_min= b * 0.5f;
				
			}
			bonus_damage_min = bonus_damage_min*(1.0f + (float)Bonus[7] / 10f);
			Game_Control.GC.Text_Craft_Attrib_1.text = string.Format(Localization.Get ("type_attrib_6_attrib_1",true),Info_out.FormatNumber((double)bonus_damage_min))+" +";
			Game_Control.GC.Text_Craft_Attrib_2.text = string.Format(Localization.Get ("type_attrib_6_attrib_2",true),Info_out.FormatNumber((double)dam_min))+" +";
			
			break;
			
		case 7:
			
			if(CurrentRank_ItemCraft<5)
			{
				
				bonus_damage_min=(int)CurrentRank_ItemCraft;
			}
			else
			{
				b=1;
				for(int i=1; i<CurrentRank_ItemCraft; i++){
					b = b + (0.2 + 0.6f * CurrentRank_ItemCraft);}
				
				bonus_damage_min= b * 0.5f;
				
			}
			bonus_damage_min = bonus_damage_min*(1.0f + (float)Bonus[7] / 10f);
			Game_Control.GC.Text_Craft_Attrib_1.text = string.Format(Localization.Get ("type_attrib_7_attrib_1",true),Info_out.FormatNumber((double)bonus_damage_min))+" +";
			Game_Control.GC.Text_Craft_Attrib_2.text = string.Format(Localization.Get ("type_attrib_7_attrib_2",true),Info_out.FormatNumber((int)CurrentRank_ItemCraft));
			
			
			break;
			
		case 8:
			
			// Type 8 grows geometrically instead: b starts at 6 and is multiplied by (3+0.1*rank)
			// once per rank above 1, then halved. Rank 1 gives 3, the same as 6*0.5. Rank 2 gives
			// 6*3.2*0.5 = 9.6.
			b=6;
			if(CurrentRank_ItemCraft==1)
			{dam_min=3;}
			else
			{
				for(int i=1; i<CurrentRank_ItemCraft; i++){
					b = b * (3 + 0.1 * CurrentRank_ItemCraft);}
				
				dam_min= b * 0.5f;
				
			}
			// The Bonus[7] factor is applied first and the result is then rounded down, so 9.6
			// with no bonus shows as 9.
			dam_min=System.Math.Floor(dam_min = dam_min*(1.0f + (float)Bonus[7] / 10f)); 
			
			Game_Control.GC.Text_Craft_Attrib_1.text = string.Format(Localization.Get ("type_attrib_8_attrib_1",true),Info_out.FormatNumber((double)dam_min))+" +";
			// The second value is 59 plus the rank, passed without Info_out.FormatNumber.
			Game_Control.GC.Text_Craft_Attrib_2.text = string.Format(Localization.Get ("type_attrib_8_attrib_2",true),59 + CurrentRank_ItemCraft)+" +";
			
			break;
			
		case 10:
			
			if(CurrentRank_ItemCraft<5)
			{
				
				bonus_damage_min=(int)CurrentRank_ItemCraft;
			}
			else
			{
				b=1;
				for(int i=1; i<CurrentRank_ItemCraft; i++){
					b = b + (0.2 + 0.6f * CurrentRank_ItemCraft);}
				
				bonus_damage_min= b * 0.5f;
				
			}
			bonus_damage_min = bonus_damage_min*(1.0f + (float)Bonus[7] / 10f);
			Game_Control.GC.Text_Craft_Attrib_1.text = string.Format(Localization.Get ("type_attrib_10_attrib_1",true),Info_out.FormatNumber((double)bonus_damage_min))+" +";
			Game_Control.GC.Text_Craft_Attrib_2.text = string.Format(Localization.Get ("type_attrib_10_attrib_2",true),CurrentRank_ItemCraft);
			
			
			break;
			
		case 11:
			
			if(CurrentRank_ItemCraft<5)
			{
				
				bonus_damage_min=(int)CurrentRank_ItemCraft;
			}
			else
			{
				b=1;
				for(int i=1; i<CurrentRank_ItemCraft; i++){
					b = b + (0.2 + 0.6f * CurrentRank_ItemCraft);}
				
				bonus_damage_min= b * 0.5f;
				
			}
			bonus_damage_min = bonus_damage_min*(1.0f + (float)Bonus[7] / 10f);
			// The second value scales linearly, at 20 per rank.
			dam_min_2=20*CurrentRank_ItemCraft;
			Game_Control.GC.Text_Craft_Attrib_1.text = string.Format(Localization.Get ("type_attrib_11_attrib_1",true),Info_out.FormatNumber((double)bonus_damage_min))+" +";
			Game_Control.GC.Text_Craft_Attrib_2.text = string.Format(Localization.Get ("type_attrib_11_attrib_2",true),dam_min_2);
			
			
			break;
			
		}
	}
	
	
	public void Change_value_ToCraft(){
		// One handler serves both buttons and chooses its branch by this GameObject's name. Any
		// other name skips to the label refresh at the end.
		if (name == "Button_Minus") {
			// The quantity never drops below 1. Going down always frees room, so the plus button
			// is re-enabled.
			if((Value_toCraft)>=2){
				--Value_toCraft;
				
				Game_Control.GC.Text_Craft_Warehouse_check.color = Color.white;		
				Game_Control.GC.Text_Craft_Warehouse_check.text = "[b]" + (Game_Control.Warehouse_Have + Value_toCraft) + " / " + Game_Control.Warehouse_Max + " (+" + Value_toCraft + ")";
				
				Game_Control.GC.Button_Plus.spriteName = "Button Turquoise A2";
				Game_Control.GC.Button_Plus.GetComponent<BoxCollider>().enabled=true;
				if(Value_toCraft==1){
					Game_Control.GC.Button_Minus.spriteName = "Button Turquoise A2_black";
					Game_Control.GC.Button_Minus.GetComponent<BoxCollider>().enabled=false;}
			}
		}		
		else if(name == "Button_Plus" )
		{
			if((Value_toCraft)<10){ 
				if((Value_toCraft + Game_Control.Warehouse_Have)<Game_Control.Warehouse_Max){
					// Each check tests the cost of Value_toCraft+1 items, so plus is allowed only
					// if one more item fits in the warehouse and is affordable. The gold discount
					// is 0.5% per point of Selected_Craft_Item.Bonus[2]. For example, Bonus[2]=20,
					// a base cost of 1000 and a target of 3 items gives floor(0.9*1000*3) = 2700.
					if (Game_Control.Gold>=System.Math.Floor((100- .5 * Selected_Craft_Item.Bonus[2])/100*Table_formula.Craft_Gold_Cost[ItemCraft_Rank]*(Value_toCraft+1))){
						if(check_resource_1>=Table_formula.Cost_Res_1[ItemCraft_Rank]*(Value_toCraft+1)){
							if(check_resource_2>=Table_formula.Cost_Res_2[ItemCraft_Rank]*(Value_toCraft+1)){
								if(check_resource_3>=Table_formula.Cost_Res_3[ItemCraft_Rank]*(Value_toCraft+1)){
								
								
									++Value_toCraft;
									Game_Control.GC.Text_Craft_Warehouse_check.text = "[b]" + (Game_Control.Warehouse_Have + Value_toCraft) + " / " + Game_Control.Warehouse_Max+ " (+" + Value_toCraft + ")";
									Game_Control.GC.Button_Minus.spriteName = "Button Turquoise A2";
									Game_Control.GC.Button_Minus.GetComponent<BoxCollider>().enabled=true;
									
									// After the increment the same tests run one step ahead. If
									// any further item would fail, for lack of room, the cap of
									// 10, gold or a resource, plus is greyed and its collider
									// turned off, so the button's state always matches the next
									// step.
									if((Value_toCraft + Game_Control.Warehouse_Have)==Game_Control.Warehouse_Max || Value_toCraft>=10 || Game_Control.Gold<System.Math.Floor((100- .5 * Selected_Craft_Item.Bonus[2])/100*Table_formula.Craft_Gold_Cost[ItemCraft_Rank]*(Value_toCraft+1)) || check_resource_1<Table_formula.Cost_Res_1[ItemCraft_Rank]*(Value_toCraft+1) || check_resource_2<Table_formula.Cost_Res_2[ItemCraft_Rank]*(Value_toCraft+1) || check_resource_3< Table_formula.Cost_Res_3[ItemCraft_Rank]*(Value_toCraft+1))
									{
										Game_Control.GC.Button_Plus.spriteName = "Button Turquoise A2_black";
										Game_Control.GC.Button_Plus.GetComponent<BoxCollider>().enabled=false;
									}
								}
							}
						}
					}
				}
			}
		}
		
		// The labels are refreshed after either branch, even when no change was made. The click
		// cost is discounted by Bonus[1] and the gold cost by Bonus[2], each at 0.5% per point.
		// Floor drops the fractional part, and "{0:#,###0}" adds group separators.
		Game_Control.GC.Text_ValueToCraft.text = "[b]"+Value_toCraft;
		Game_Control.GC.Text_Craft_NeedClickToCraft.text = "[b]"+ string.Format("{0:#,###0}",System.Math.Floor((100- .5 * Selected_Craft_Item.Bonus[1])/100*Table_formula.Craft_Click_Cost[ItemCraft_Rank]*Value_toCraft));
		Game_Control.GC.Text_Craft_NeedGoldToCraft.text = "[b]"+ Info_out.FormatNumber(System.Math.Floor((100- .5 * Selected_Craft_Item.Bonus[2])/100*Table_formula.Craft_Gold_Cost[ItemCraft_Rank]*Value_toCraft)) +" / "+ Info_out.FormatNumber((double)Game_Control.Gold);
		Game_Control.GC.Text_Craft_Need_Res_1.text = "[b]"+ Table_formula.Cost_Res_1[ItemCraft_Rank]*Value_toCraft + " / " + check_resource_1 ;
		Game_Control.GC.Text_Craft_Need_Res_2.text = "[b]"+ Table_formula.Cost_Res_2[ItemCraft_Rank]*Value_toCraft + " / " + check_resource_2 ;
		Game_Control.GC.Text_Craft_Need_Res_3.text = "[b]"+ Table_formula.Cost_Res_3[ItemCraft_Rank]*Value_toCraft + " / " + check_resource_3 ;
	}
	
	
	
	
	public void OnPress()
	{
		// The whole press is ignored while Game_Control.block_double_click is set.
		if (Game_Control.block_double_click==false) {
			// The light's parent acts as the open or closed flag: if it is not under this object,
			// the panel opens; otherwise the press closes it.
			if (Game_Control.GC.Select_Craft_Light.transform.parent != transform) {
				initCraft ();
			} else {
				Hide_Craft_Tab ();}
			
			if (Game_Control.Sound == true) {
				Game_Control.GC.Audio_Click_Tab.Play ();
			}
			// This writes the warehouse line in a bracketed format that differs from the one
			// Change_value_ToCraft uses. It runs after both the open and the close branch.
			Game_Control.GC.Text_Craft_Warehouse_check.text = "[" + (Game_Control.Warehouse_Have + Value_toCraft) + "/" + Game_Control.Warehouse_Max + "_" + Value_toCraft + "]";
			// Minus is disabled on every accepted press, whichever branch ran.
			Game_Control.GC.Button_Minus.spriteName = "Button Turquoise A2_black";		
			Game_Control.GC.Button_Minus.GetComponent<BoxCollider>().enabled=false;	
		}
	}
	}
