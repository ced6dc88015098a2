/*
 * Applies a rank-based bonus to a stored attribute, and moves and rescales Galka_Language while
 * recording a "rank_gem_upgrade" string. CheckSetBonus picks a comparison chain by mode, checking
 * whether Item.SelectedItem has the same Rank_Item as fixed slots in
 * Mercenary.Selected_Mercenary.Slots_Merc_items. When every comparison in the chain holds, it sets
 * or clears the instance flag set_bonus_rank. If the flag is then true, a multiplier from the rank
 * of Player_Equip_List[1] is stored in the static Set_Bonus_Rank and applied to the static
 * Attrib_1_Check, and the flag is cleared. OpenRankGemUpgrade assigns gb.hyy, reparents and places
 * Galka_Language under Icon_English, calls LanguageSelect.LS.ȁΤeт and passes Panel_Settings with
 * false to ŶˉëƵ.ťū͟Ȱ.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using SimpleJSON;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public partial class Game_Control : MonoBehaviour
{

    /// <summary>
    /// Item.SelectedItem and Mercenary.Selected_Mercenary must be set, and Slots_Merc_items must
    /// hold every index the chosen case reads, or a comparison throws before the flag is touched.
    /// Each case changes the flag only when all ten comparisons hold, and a single mismatch leaves
    /// it as it was.
    /// </summary>
    public void CheckSetBonus(ObscuredInt mode)
    {
        // Modes not listed below (such as 4 and 9) match no case and leave set_bonus_rank as it was, so a
        // leftover true from earlier would still apply the bonus.
        switch (mode)
        {
            case 0:
                // Repeated indexes add no extra condition, so case 0 in effect needs slots 0, 1,
                // 2, 3 and 5 to share the selected item's rank. Example: selected rank 4 with
                // slots 0-3 at rank 4 and slot 5 at rank 3 fails at the slot 5 test and leaves the
                // flag unchanged.
                if (Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[2].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[3].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[5].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item)
                {
                    // Clearing here drops a flag that was true on entry, so no bonus is applied
                    // for this mode.
                    set_bonus_rank = false;
                }
                break;
            case 1:
                if (Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[7].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[3].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[7].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[6].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[2].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item)
                {
                    set_bonus_rank = false;
                }
                break;
            case 2:
                if (Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[8].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[5].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[2].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[2].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item)
                {
                    set_bonus_rank = false;
                }
                break;
            case 3:
                if (Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[8].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[2].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[6].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[6].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item)
                {
                    set_bonus_rank = false;
                }
                break;
            case 5:
                if (Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[7].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[6].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item)
                {
                    set_bonus_rank = false;
                }
                break;
            case 6:
                if (Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[8].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[2].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[8].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item)
                {
                    // Modes 6, 8, 11 and 12 are the only ones that can turn the flag on; case 6
                    // needs slots 0, 1, 2 and 8 to match the selected rank.
                    set_bonus_rank = true;
                }
                break;
            case 7:
                if (Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[3].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[8].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[3].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item)
                {
                    set_bonus_rank = false;
                }
                break;
            case 8:
                if (Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[8].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[4].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[3].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item)
                {
                    // Case 8 turns the flag on when slots 0, 1, 3, 4 and 8 all match.
                    set_bonus_rank = true;
                }
                break;
            case 10:
                // Slots 60 and 116 are read only when slots 0, 1, 2, 3, 6, 7 and 8 all match,
                // because && stops at the first false comparison. Reaching them needs a list long
                // enough to index 116.
                if (Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[7].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[3].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[6].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[2].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[8].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[60].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[116].Rank_Item)
                {
                    set_bonus_rank = false;
                }
                break;
            case 11:
                if (Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[3].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[5].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[8].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[2].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item)
                {
                    // Case 11 turns the flag on when slots 0, 1, 2, 3, 5 and 8 all match.
                    set_bonus_rank = true;
                }
                break;
            case 12:
                if (Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[6].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[2].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[4].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[4].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item)
                {
                    // Case 12 turns the flag on when slots 0, 1, 2, 4 and 6 all match.
                    set_bonus_rank = true;
                }
                break;
        }
        // The flag is cleared at the end of this block, so the method always returns with it
        // false. A case that clears it therefore only matters when it was already true on entry.
        if (set_bonus_rank)
        {
            // The multiplier comes from the rank of Player_Equip_List[1], not the selected item's.
            // It is cast to int and then scaled in float arithmetic. Example: rank 5 gives 5 * 775
            // / 1662, about 2.33.
            Game_Control.Set_Bonus_Rank = (ObscuredDouble)((int)Player_Equip_List[1].Rank_Item * 775f / 1662f);
            // Adding one keeps the multiplier at 1 or more for non-negative ranks. Rank 0 gives
            // exactly 1 and leaves Attrib_1_Check unchanged; rank 5 gives about 3.33.
            Game_Control.Set_Bonus_Rank++;
            // Set_Bonus_Rank is overwritten on every application, but Attrib_1_Check is multiplied
            // in place, so each qualifying call compounds. Two calls at rank 5 scale it by about
            // 3.33 twice, roughly 11.1 in all.
            Game_Control.Attrib_1_Check = (ObscuredDouble)((double)Game_Control.Attrib_1_Check * (double)Game_Control.Set_Bonus_Rank);
            set_bonus_rank = false;
        }
    }
 
    /// <summary>
    /// Returns nothing and changes only shared and UI state. The local position must be set after
    /// the reparenting, and the scale is set after the LanguageSelect.LS call.
    /// </summary>
    public void OpenRankGemUpgrade()
    {
        gb.hyy = "rank_gem_upgrade";
        // Assigning transform.parent directly keeps the world position, so the object only takes
        // its place relative to Icon_English when the next line sets the local position.
        Galka_Language.transform.parent = Icon_English;

        // Local position is measured in Icon_English's space, so this must follow the reparenting
        // above to land as intended.
        Galka_Language.transform.localPosition = ƅƓкϪ;
        LanguageSelect.LS.ȁΤeт();
        // The Vector2 converts implicitly to a Vector3 with z set to 0, so the z scale becomes 0
        // while x and y take the given values.
        Galka_Language.transform.localScale = new Vector2(1760f, 1342f);

        // Panel_Settings is passed with false only after all the Galka_Language changes are done.
        ŶˉëƵ.ťū͟Ȱ(Panel_Settings, false);

        ŶˉëƵ.ťū͟Ȱ(Panel_Settings, false);


    }
}
