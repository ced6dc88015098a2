/*
 * Updates the craft panel's controls from the current gold, warehouse space and three resource
 * counts against the cost table for the selected rank. When the requirements are met, the begin
 * button is enabled; otherwise it is greyed out and each unmet requirement's label turns red. The
 * plus button is checked separately against twice the single cost. A helper hides the craft tab
 * folder and its highlight.
 */
using UnityEngine;

public partial class Craft_Control : MonoBehaviour
{
	private void UpdateCraftButtons()
	{
		// Gold cost is floor((100 - 0.5 * Bonus[2]) / 100 * base cost), so with Bonus[2] = 20 and
		// a base cost of 1000 the cost is floor(90 / 100 * 1000) = 900. The warehouse must also
		// have room for Value_toCraft more items.
		if ((double)Game_Control.Gold >= System.Math.Floor((100 - 0.5 * (int)Selected_Craft_Item.Bonus[2]) / 100.0 * (double)Table_formula.Craft_Gold_Cost[CurrentRank_ItemCraft]) && (int)Value_toCraft + (int)Game_Control.Warehouse_Have <= (int)Game_Control.Warehouse_Max && (int)check_resource_1 >= Table_formula.Cost_Res_1[CurrentRank_ItemCraft] && (int)check_resource_2 >= Table_formula.Cost_Res_2[CurrentRank_ItemCraft] && (int)check_resource_3 >= Table_formula.Cost_Res_3[CurrentRank_ItemCraft])
		{
			Game_Control.GC.Button_Begin_Craft_panel.spriteName = "Button Turquoise A2";
			// The sprite change is only visual. Enabling the BoxCollider is what lets the button
			// receive clicks again.
			Game_Control.GC.Button_Begin_Craft_panel.GetComponent<BoxCollider>().enabled = true;
			UILabel label = Game_Control.GC.Text_Craft_NeedGoldToCraft;
            Color a = Color.white;
			Game_Control.GC.Text_Craft_Need_Res_3.color = a;
			Game_Control.GC.Text_Craft_Need_Res_2.color = a;
			Game_Control.GC.Text_Craft_Need_Res_1.color = a;
			Game_Control.GC.Text_Craft_Warehouse_check.color = a;
			label.color = a;
		}
		else
		{
			Game_Control.GC.Button_Begin_Craft_panel.spriteName = "Button Turquoise A2_black";
			Game_Control.GC.Button_Begin_Craft_panel.GetComponent<BoxCollider>().enabled = false;
			// Each requirement is tested again on its own, so that only the failing ones turn
			// light red (1, 0.4, 0.4) and the rest reset to white.
			if ((double)Game_Control.Gold < System.Math.Floor((100 - 0.5 * (int)Selected_Craft_Item.Bonus[2]) / 100.0 * (double)Table_formula.Craft_Gold_Cost[CurrentRank_ItemCraft]))
			{
				Game_Control.GC.Text_Craft_NeedGoldToCraft.color = new Color(1f, 0.4f, 0.4f);
			}
			else
			{
				Game_Control.GC.Text_Craft_NeedGoldToCraft.color = Color.white;
			}
			if ((int)Value_toCraft + (int)Game_Control.Warehouse_Have > (int)Game_Control.Warehouse_Max)
			{
				Game_Control.GC.Text_Craft_Warehouse_check.color = new Color(1f, 0.4f, 0.4f);
			}
			else
			{
				Game_Control.GC.Text_Craft_Warehouse_check.color = Color.white;
			}
			if ((int)check_resource_1 < Table_formula.Cost_Res_1[CurrentRank_ItemCraft])
			{
				Game_Control.GC.Text_Craft_Need_Res_1.color = new Color(1f, 0.4f, 0.4f);
			}
			else
			{
				Game_Control.GC.Text_Craft_Need_Res_1.color = Color.white;
			}
			if ((int)check_resource_2 < Table_formula.Cost_Res_2[CurrentRank_ItemCraft])
			{
				Game_Control.GC.Text_Craft_Need_Res_2.color = new Color(1f, 0.4f, 0.4f);
			}
			else
			{
				Game_Control.GC.Text_Craft_Need_Res_2.color = Color.white;
			}
			if ((int)check_resource_3 < Table_formula.Cost_Res_3[CurrentRank_ItemCraft])
			{
				Game_Control.GC.Text_Craft_Need_Res_3.color = new Color(1f, 0.4f, 0.4f);
			}
			else
			{
				Game_Control.GC.Text_Craft_Need_Res_3.color = Color.white;
			}
		}
		// The costs used here are twice the single-craft cost, with room for one item past
		// Value_toCraft. With a cost of 900, gold must be at least 1800.
		if ((double)Game_Control.Gold >= System.Math.Floor((100 - 0.5 * (int)Selected_Craft_Item.Bonus[2]) / 100.0 * (double)Table_formula.Craft_Gold_Cost[CurrentRank_ItemCraft]) * 2.0 && (int)Value_toCraft + 1 + (int)Game_Control.Warehouse_Have <= (int)Game_Control.Warehouse_Max && (int)check_resource_1 >= Table_formula.Cost_Res_1[CurrentRank_ItemCraft] * 2 && (int)check_resource_2 >= Table_formula.Cost_Res_2[CurrentRank_ItemCraft] * 2 && (int)check_resource_3 >= Table_formula.Cost_Res_3[CurrentRank_ItemCraft] * 2)
		{
			Game_Control.GC.Button_Plus.spriteName = "Button Turquoise A2";
			Game_Control.GC.Button_Plus.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			Game_Control.GC.Button_Plus.spriteName = "Button Turquoise A2_black";
			Game_Control.GC.Button_Plus.GetComponent<BoxCollider>().enabled = false;
		}
	}

	private void HideCraftTabFolder()
	{
		NGUITools.SetActive(Game_Control.GC.Craft_tab_folder.gameObject, false);
		NGUITools.SetActive(Game_Control.GC.Select_Craft_Light.gameObject, false);
		// The highlight is reparented to this object's parent after being deactivated.
		Game_Control.GC.Select_Craft_Light.transform.parent = base.transform.parent;
	}
}
