/*
 * Refreshes the forge-upgrade panel. From the current forge level it picks which resource types
 * the next upgrade costs, shows each cost next to the amount the player holds, and enables the
 * upgrade button only when every cost and every crafting-experience requirement is met. Each
 * resource cost is a table entry indexed by Level_Forge, times the multiplier 30 + 5 *
 * Level_Forge. The level-band branch writes the held amounts into Craft_Control.check_resource_1
 * to 3, and the final gate reads them back, so the branch must run before the gate. A small helper
 * at the end reads the hell flag of an item.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Game_Control : MonoBehaviour
{
    /// <summary>
    /// Levels fall into bands of four starting at 5 (5–8, 9–12, up to 29–32), plus an open band
    /// from 33. Below 5 only one resource slot is shown, from 5 to 8 two, and from 9 up three.
    /// Level_Forge indexes Disassemble_Res_1 to _3 directly, so every table must be longer than the
    /// highest level reached, and a negative level would fail in the first branch on the array
    /// access.
    /// </summary>
    public void CheckHowMuchResNeedToUpgradeForge()
    {
        if (Level_Forge < 5)
        {
            // The icon and its shadow sprite get the same name so the two stay in step; the band
            // below 5 uses only the first resource type.
            Icon_NeedRes_Forge_1.spriteName = Shadow_Icon_NeedRes_Forge_1.spriteName = "res_1";
            NGUITools.SetActive(Icon_NeedRes_Forge_1.gameObject, true);
            // Slots 2 and 3 are hidden here, and their text labels are not rewritten in this band.
            NGUITools.SetActive(Icon_NeedRes_Forge_2.gameObject, false);
            NGUITools.SetActive(Icon_NeedRes_Forge_3.gameObject, false);
            // With only one resource, slot 1 maps to check_resource_1 and is compared against
            // Disassemble_Res_1. The other two held amounts are forced to 0, so the final gate can
            // pass in this band only when the Disassemble_Res_2 and _3 entries times the
            // multiplier are 0 or less at this level.
            Craft_Control.check_resource_1 = Res_Value_1;
            Craft_Control.check_resource_2 = Craft_Control.check_resource_3 = 0;
            // The label is bold NGUI markup, then "cost / held". Example: at Level_Forge 4 the
            // multiplier is 30 + 20 = 50, so a table value of 3 shows "150 / " followed by
            // Res_Value_1.
            Text_Craft_NeedRes_1_ToUpgradeForge.text = "[b]" + Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge) + " / " + Res_Value_1 + "";
            // A held amount below cost turns the label light red (1, 0.4, 0.4); meeting or
            // exceeding the cost resets it to white, so the color reflects the current amounts on
            // every refresh.
            if (Res_Value_1 < Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge)) { Text_Craft_NeedRes_1_ToUpgradeForge.color = new Color(1f, 0.4f, 0.4f); } else { Text_Craft_NeedRes_1_ToUpgradeForge.color = Color.white; }
        }
        else if (Level_Forge >= 5 && Level_Forge < 9)//Level_Forge_2
        {
            // From here on, slots are filled in reverse cost order. Slot 1 holds the lowest
            // resource type but is priced with the highest-numbered table (Disassemble_Res_2 in
            // this band, Disassemble_Res_3 from level 9), and the last slot is priced with
            // Disassemble_Res_1.
            Icon_NeedRes_Forge_1.spriteName = Shadow_Icon_NeedRes_Forge_1.spriteName = "res_1";
            Icon_NeedRes_Forge_2.spriteName = Shadow_Icon_NeedRes_Forge_2.spriteName = "res_2";
            NGUITools.SetActive(Icon_NeedRes_Forge_1.gameObject, true);
            NGUITools.SetActive(Icon_NeedRes_Forge_2.gameObject, true);
            NGUITools.SetActive(Icon_NeedRes_Forge_3.gameObject, false);
            Text_Craft_NeedRes_1_ToUpgradeForge.text = "[b]" + Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge) + " / " + Res_Value_1 + "";
            Text_Craft_NeedRes_2_ToUpgradeForge.text = "[b]" + Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge) + " / " + Res_Value_2 + "";
            // The check_resource assignments mirror that reversal: check_resource_1 receives the
            // amount shown in the last slot and check_resource_2 the amount in slot 1, so each
            // check_resource_n lines up with Disassemble_Res_n in the final gate. check_resource_3
            // is 0 here, so the same 0-or-less condition applies to Disassemble_Res_3 in this
            // band.
            Craft_Control.check_resource_1 = Res_Value_2;
            Craft_Control.check_resource_2 = Res_Value_1;
            Craft_Control.check_resource_3 = 0;
            // These color checks repeat the exact products the labels show, so a label is red
            // exactly when the gate would fail on that resource.
            if (Res_Value_1 < Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge)) { Text_Craft_NeedRes_1_ToUpgradeForge.color = new Color(1f, 0.4f, 0.4f); } else { Text_Craft_NeedRes_1_ToUpgradeForge.color = Color.white; }
            if (Res_Value_2 < Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge)) { Text_Craft_NeedRes_2_ToUpgradeForge.color = new Color(1f, 0.4f, 0.4f); } else { Text_Craft_NeedRes_2_ToUpgradeForge.color = Color.white; }
        }
        else if (Level_Forge >= 9 && Level_Forge < 13)//Level_Forge_3
        {
            Icon_NeedRes_Forge_1.spriteName = Shadow_Icon_NeedRes_Forge_1.spriteName = "res_1";
            Icon_NeedRes_Forge_2.spriteName = Shadow_Icon_NeedRes_Forge_2.spriteName = "res_2";
            Icon_NeedRes_Forge_3.spriteName = Shadow_Icon_NeedRes_Forge_3.spriteName = "res_3";
            NGUITools.SetActive(Icon_NeedRes_Forge_1.gameObject, true);
            NGUITools.SetActive(Icon_NeedRes_Forge_2.gameObject, true);
            NGUITools.SetActive(Icon_NeedRes_Forge_3.gameObject, true);
            // Example at Level_Forge 10: the multiplier is 30 + 50 = 80. Slot 1 shows
            // Disassemble_Res_3[10] * 80 against Res_Value_1, and Res_Value_1 also goes into
            // check_resource_3, which the gate compares with that same product.
            Text_Craft_NeedRes_1_ToUpgradeForge.text = "[b]" + Table_formula.Disassemble_Res_3[Level_Forge] * (30 + 5 * Level_Forge) + " / " + Res_Value_1 + "";
            Text_Craft_NeedRes_2_ToUpgradeForge.text = "[b]" + Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge) + " / " + Res_Value_2 + "";
            Text_Craft_NeedRes_3_ToUpgradeForge.text = "[b]" + Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge) + " / " + Res_Value_3 + "";
            Craft_Control.check_resource_1 = Res_Value_3;
            Craft_Control.check_resource_2 = Res_Value_2;
            Craft_Control.check_resource_3 = Res_Value_1;
            if (Res_Value_1 < Table_formula.Disassemble_Res_3[Level_Forge] * (30 + 5 * Level_Forge)) { Text_Craft_NeedRes_1_ToUpgradeForge.color = new Color(1f, 0.4f, 0.4f); } else { Text_Craft_NeedRes_1_ToUpgradeForge.color = Color.white; }
            if (Res_Value_2 < Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge)) { Text_Craft_NeedRes_2_ToUpgradeForge.color = new Color(1f, 0.4f, 0.4f); } else { Text_Craft_NeedRes_2_ToUpgradeForge.color = Color.white; }
            if (Res_Value_3 < Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge)) { Text_Craft_NeedRes_3_ToUpgradeForge.color = new Color(1f, 0.4f, 0.4f); } else { Text_Craft_NeedRes_3_ToUpgradeForge.color = Color.white; }
        }
        else if (Level_Forge >= 13 && Level_Forge < 17)//Level_Forge_4
        {
            // From level 13 the three slots become a sliding window over resource types. Each band
            // shifts all three up by one, so band 13–16 uses res_2 to res_4 and the band from 33
            // uses res_7 to res_9. Sprite names, Res_Value fields and check_resource assignments
            // must shift together when a band is added or changed.
            Icon_NeedRes_Forge_1.spriteName = Shadow_Icon_NeedRes_Forge_1.spriteName = "res_2";
            Icon_NeedRes_Forge_2.spriteName = Shadow_Icon_NeedRes_Forge_2.spriteName = "res_3";
            Icon_NeedRes_Forge_3.spriteName = Shadow_Icon_NeedRes_Forge_3.spriteName = "res_4";
            NGUITools.SetActive(Icon_NeedRes_Forge_1.gameObject, true);
            NGUITools.SetActive(Icon_NeedRes_Forge_2.gameObject, true);
            NGUITools.SetActive(Icon_NeedRes_Forge_3.gameObject, true);
            Text_Craft_NeedRes_1_ToUpgradeForge.text = "[b]" + Table_formula.Disassemble_Res_3[Level_Forge] * (30 + 5 * Level_Forge) + " / " + Res_Value_2 + "";
            Text_Craft_NeedRes_2_ToUpgradeForge.text = "[b]" + Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge) + " / " + Res_Value_3 + "";
            Text_Craft_NeedRes_3_ToUpgradeForge.text = "[b]" + Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge) + " / " + Res_Value_4 + "";
            Craft_Control.check_resource_1 = Res_Value_4;
            Craft_Control.check_resource_2 = Res_Value_3;
            Craft_Control.check_resource_3 = Res_Value_2;
            if (Res_Value_2 < Table_formula.Disassemble_Res_3[Level_Forge] * (30 + 5 * Level_Forge)) { Text_Craft_NeedRes_1_ToUpgradeForge.color = new Color(1f, 0.4f, 0.4f); } else { Text_Craft_NeedRes_1_ToUpgradeForge.color = Color.white; }
            if (Res_Value_3 < Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge)) { Text_Craft_NeedRes_2_ToUpgradeForge.color = new Color(1f, 0.4f, 0.4f); } else { Text_Craft_NeedRes_2_ToUpgradeForge.color = Color.white; }
            if (Res_Value_4 < Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge)) { Text_Craft_NeedRes_3_ToUpgradeForge.color = new Color(1f, 0.4f, 0.4f); } else { Text_Craft_NeedRes_3_ToUpgradeForge.color = Color.white; }
        }
        else if (Level_Forge >= 17 && Level_Forge < 21)//Level_Forge_5
        {
            Icon_NeedRes_Forge_1.spriteName = Shadow_Icon_NeedRes_Forge_1.spriteName = "res_3";
            Icon_NeedRes_Forge_2.spriteName = Shadow_Icon_NeedRes_Forge_2.spriteName = "res_4";
            Icon_NeedRes_Forge_3.spriteName = Shadow_Icon_NeedRes_Forge_3.spriteName = "res_5";
            NGUITools.SetActive(Icon_NeedRes_Forge_1.gameObject, true);
            NGUITools.SetActive(Icon_NeedRes_Forge_2.gameObject, true);
            NGUITools.SetActive(Icon_NeedRes_Forge_3.gameObject, true);
            Text_Craft_NeedRes_1_ToUpgradeForge.text = "[b]" + Table_formula.Disassemble_Res_3[Level_Forge] * (30 + 5 * Level_Forge) + " / " + Res_Value_3 + "";
            Text_Craft_NeedRes_2_ToUpgradeForge.text = "[b]" + Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge) + " / " + Res_Value_4 + "";
            Text_Craft_NeedRes_3_ToUpgradeForge.text = "[b]" + Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge) + " / " + Res_Value_5 + "";
            Craft_Control.check_resource_1 = Res_Value_5;
            Craft_Control.check_resource_2 = Res_Value_4;
            Craft_Control.check_resource_3 = Res_Value_3;
            if (Res_Value_3 < Table_formula.Disassemble_Res_3[Level_Forge] * (30 + 5 * Level_Forge)) { Text_Craft_NeedRes_1_ToUpgradeForge.color = new Color(1f, 0.4f, 0.4f); } else { Text_Craft_NeedRes_1_ToUpgradeForge.color = Color.white; }
            if (Res_Value_4 < Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge)) { Text_Craft_NeedRes_2_ToUpgradeForge.color = new Color(1f, 0.4f, 0.4f); } else { Text_Craft_NeedRes_2_ToUpgradeForge.color = Color.white; }
            if (Res_Value_5 < Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge)) { Text_Craft_NeedRes_3_ToUpgradeForge.color = new Color(1f, 0.4f, 0.4f); } else { Text_Craft_NeedRes_3_ToUpgradeForge.color = Color.white; }
        }
        else if (Level_Forge >= 21 && Level_Forge < 25)//Level_Forge_6
        {
            Icon_NeedRes_Forge_1.spriteName = Shadow_Icon_NeedRes_Forge_1.spriteName = "res_4";
            Icon_NeedRes_Forge_2.spriteName = Shadow_Icon_NeedRes_Forge_2.spriteName = "res_5";
            Icon_NeedRes_Forge_3.spriteName = Shadow_Icon_NeedRes_Forge_3.spriteName = "res_6";
            NGUITools.SetActive(Icon_NeedRes_Forge_1.gameObject, true);
            NGUITools.SetActive(Icon_NeedRes_Forge_2.gameObject, true);
            NGUITools.SetActive(Icon_NeedRes_Forge_3.gameObject, true);
            Text_Craft_NeedRes_1_ToUpgradeForge.text = "[b]" + Table_formula.Disassemble_Res_3[Level_Forge] * (30 + 5 * Level_Forge) + " / " + Res_Value_4 + "";
            Text_Craft_NeedRes_2_ToUpgradeForge.text = "[b]" + Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge) + " / " + Res_Value_5 + "";
            Text_Craft_NeedRes_3_ToUpgradeForge.text = "[b]" + Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge) + " / " + Res_Value_6 + "";
            // The same window holds here: check_resource_1 takes the highest type shown
            // (Res_Value_6) and check_resource_3 the lowest (Res_Value_4), matching the tables
            // that price the last and first slots.
            Craft_Control.check_resource_1 = Res_Value_6;
            Craft_Control.check_resource_2 = Res_Value_5;
            Craft_Control.check_resource_3 = Res_Value_4;
            if (Res_Value_4 < Table_formula.Disassemble_Res_3[Level_Forge] * (30 + 5 * Level_Forge)) { Text_Craft_NeedRes_1_ToUpgradeForge.color = new Color(1f, 0.4f, 0.4f); } else { Text_Craft_NeedRes_1_ToUpgradeForge.color = Color.white; }
            if (Res_Value_5 < Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge)) { Text_Craft_NeedRes_2_ToUpgradeForge.color = new Color(1f, 0.4f, 0.4f); } else { Text_Craft_NeedRes_2_ToUpgradeForge.color = Color.white; }
            if (Res_Value_6 < Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge)) { Text_Craft_NeedRes_3_ToUpgradeForge.color = new Color(1f, 0.4f, 0.4f); } else { Text_Craft_NeedRes_3_ToUpgradeForge.color = Color.white; }
        }
        else if (Level_Forge >= 25 && Level_Forge < 29)//Level_Forge_7
        {
            Icon_NeedRes_Forge_1.spriteName = Shadow_Icon_NeedRes_Forge_1.spriteName = "res_5";
            Icon_NeedRes_Forge_2.spriteName = Shadow_Icon_NeedRes_Forge_2.spriteName = "res_6";
            Icon_NeedRes_Forge_3.spriteName = Shadow_Icon_NeedRes_Forge_3.spriteName = "res_7";
            NGUITools.SetActive(Icon_NeedRes_Forge_1.gameObject, true);
            NGUITools.SetActive(Icon_NeedRes_Forge_2.gameObject, true);
            NGUITools.SetActive(Icon_NeedRes_Forge_3.gameObject, true);
            Text_Craft_NeedRes_1_ToUpgradeForge.text = "[b]" + Table_formula.Disassemble_Res_3[Level_Forge] * (30 + 5 * Level_Forge) + " / " + Res_Value_5 + "";
            Text_Craft_NeedRes_2_ToUpgradeForge.text = "[b]" + Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge) + " / " + Res_Value_6 + "";
            Text_Craft_NeedRes_3_ToUpgradeForge.text = "[b]" + Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge) + " / " + Res_Value_7 + "";
            Craft_Control.check_resource_1 = Res_Value_7;
            Craft_Control.check_resource_2 = Res_Value_6;
            Craft_Control.check_resource_3 = Res_Value_5;
            if (Res_Value_5 < Table_formula.Disassemble_Res_3[Level_Forge] * (30 + 5 * Level_Forge)) { Text_Craft_NeedRes_1_ToUpgradeForge.color = new Color(1f, 0.4f, 0.4f); } else { Text_Craft_NeedRes_1_ToUpgradeForge.color = Color.white; }
            if (Res_Value_6 < Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge)) { Text_Craft_NeedRes_2_ToUpgradeForge.color = new Color(1f, 0.4f, 0.4f); } else { Text_Craft_NeedRes_2_ToUpgradeForge.color = Color.white; }
            if (Res_Value_7 < Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge)) { Text_Craft_NeedRes_3_ToUpgradeForge.color = new Color(1f, 0.4f, 0.4f); } else { Text_Craft_NeedRes_3_ToUpgradeForge.color = Color.white; }
        }
        else if (Level_Forge >= 29 && Level_Forge < 33)//Level_Forge_8
        {
            Icon_NeedRes_Forge_1.spriteName = Shadow_Icon_NeedRes_Forge_1.spriteName = "res_6";
            Icon_NeedRes_Forge_2.spriteName = Shadow_Icon_NeedRes_Forge_2.spriteName = "res_7";
            Icon_NeedRes_Forge_3.spriteName = Shadow_Icon_NeedRes_Forge_3.spriteName = "res_8";
            NGUITools.SetActive(Icon_NeedRes_Forge_1.gameObject, true);
            NGUITools.SetActive(Icon_NeedRes_Forge_2.gameObject, true);
            NGUITools.SetActive(Icon_NeedRes_Forge_3.gameObject, true);
            Text_Craft_NeedRes_1_ToUpgradeForge.text = "[b]" + Table_formula.Disassemble_Res_3[Level_Forge] * (30 + 5 * Level_Forge) + " / " + Res_Value_6 + "";
            Text_Craft_NeedRes_2_ToUpgradeForge.text = "[b]" + Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge) + " / " + Res_Value_7 + "";
            Text_Craft_NeedRes_3_ToUpgradeForge.text = "[b]" + Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge) + " / " + Res_Value_8 + "";
            Craft_Control.check_resource_1 = Res_Value_8;
            Craft_Control.check_resource_2 = Res_Value_7;
            Craft_Control.check_resource_3 = Res_Value_6;
            if (Res_Value_6 < Table_formula.Disassemble_Res_3[Level_Forge] * (30 + 5 * Level_Forge)) { Text_Craft_NeedRes_1_ToUpgradeForge.color = new Color(1f, 0.4f, 0.4f); } else { Text_Craft_NeedRes_1_ToUpgradeForge.color = Color.white; }
            if (Res_Value_7 < Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge)) { Text_Craft_NeedRes_2_ToUpgradeForge.color = new Color(1f, 0.4f, 0.4f); } else { Text_Craft_NeedRes_2_ToUpgradeForge.color = Color.white; }
            if (Res_Value_8 < Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge)) { Text_Craft_NeedRes_3_ToUpgradeForge.color = new Color(1f, 0.4f, 0.4f); } else { Text_Craft_NeedRes_3_ToUpgradeForge.color = Color.white; }
        }
        else if (Level_Forge >= 33)//Level_Forge_MAX
        {
            // No upper bound applies here. Every level of 33 or more reuses res_7 to res_9, while
            // the cost still grows through the multiplier and the table index, so the tables must
            // cover any level the forge can reach.
            Icon_NeedRes_Forge_1.spriteName = Shadow_Icon_NeedRes_Forge_1.spriteName = "res_7";
            Icon_NeedRes_Forge_2.spriteName = Shadow_Icon_NeedRes_Forge_2.spriteName = "res_8";
            Icon_NeedRes_Forge_3.spriteName = Shadow_Icon_NeedRes_Forge_3.spriteName = "res_9";
            NGUITools.SetActive(Icon_NeedRes_Forge_1.gameObject, true);
            NGUITools.SetActive(Icon_NeedRes_Forge_2.gameObject, true);
            NGUITools.SetActive(Icon_NeedRes_Forge_3.gameObject, true);
            Text_Craft_NeedRes_1_ToUpgradeForge.text = "[b]" + Table_formula.Disassemble_Res_3[Level_Forge] * (30 + 5 * Level_Forge) + " / " + Res_Value_7 + "";
            Text_Craft_NeedRes_2_ToUpgradeForge.text = "[b]" + Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge) + " / " + Res_Value_8 + "";
            Text_Craft_NeedRes_3_ToUpgradeForge.text = "[b]" + Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge) + " / " + Res_Value_9 + "";
            Craft_Control.check_resource_1 = Res_Value_9;
            Craft_Control.check_resource_2 = Res_Value_8;
            Craft_Control.check_resource_3 = Res_Value_7;
            if (Res_Value_7 < Table_formula.Disassemble_Res_3[Level_Forge] * (30 + 5 * Level_Forge)) { Text_Craft_NeedRes_1_ToUpgradeForge.color = new Color(1f, 0.4f, 0.4f); } else { Text_Craft_NeedRes_1_ToUpgradeForge.color = Color.white; }
            if (Res_Value_8 < Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge)) { Text_Craft_NeedRes_2_ToUpgradeForge.color = new Color(1f, 0.4f, 0.4f); } else { Text_Craft_NeedRes_2_ToUpgradeForge.color = Color.white; }
            if (Res_Value_9 < Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge)) { Text_Craft_NeedRes_3_ToUpgradeForge.color = new Color(1f, 0.4f, 0.4f); } else { Text_Craft_NeedRes_3_ToUpgradeForge.color = Color.white; }
        }

        // Each held amount captured above is checked against its matching cost: check_resource_n
        // against Disassemble_Res_n times the multiplier, regardless of the slot order on screen.
        // Each of the ten crafting-experience counters must also be at least 10. All conditions
        // are joined with &&, so one short resource or one counter below 10 disables the upgrade.
        if (Craft_Control.check_resource_1 >= Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge) && Craft_Control.check_resource_2 >= Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge) && Craft_Control.check_resource_3 >= Table_formula.Disassemble_Res_3[Level_Forge] * (30 + 5 * Level_Forge)
            && Curr_Exp_Craft_Weapon >= 10 && Curr_Exp_Craft_Armor >= 10 && Curr_Exp_Craft_ShinPad >= 10 && Curr_Exp_Craft_Helmet >= 10
            && Curr_Exp_Craft_ShoulderPad >= 10 && Curr_Exp_Craft_Bracer >= 10 && Curr_Exp_Craft_Boots >= 10 && Curr_Exp_Craft_Belt >= 10
            && Curr_Exp_Craft_Necklace >= 10 && Curr_Exp_Craft_Ring >= 10)
        {
            // In the ready state the button gets its normal sprite, its collider is enabled so
            // NGUI can deliver clicks to it, and the ready marker is shown.
            Button_Start_Upgrade_Forge.GetComponent<UISprite>().spriteName = "Button Turquoise A2";
            Button_Start_Upgrade_Forge.GetComponent<BoxCollider>().enabled = true;
            // The marker is toggled only when its state differs, which skips a redundant SetActive
            // call on each refresh.
            if (Znak_Ready_Upgrade_Forge.activeSelf == false)
            {
                NGUITools.SetActive(Znak_Ready_Upgrade_Forge, true);
            }
        }
        else
        {
            // The not-ready state pairs the darkened sprite with a disabled collider, which stops
            // the button from receiving clicks rather than only making it look inactive.
            Button_Start_Upgrade_Forge.GetComponent<UISprite>().spriteName = "Button Turquoise A2_black";
            Button_Start_Upgrade_Forge.GetComponent<BoxCollider>().enabled = false;
            if (Znak_Ready_Upgrade_Forge.activeSelf == true)
            {
                NGUITools.SetActive(Znak_Ready_Upgrade_Forge, false);
            }
        }
    }

    /// <summary>
    /// Reads the item's _isHell flag directly; a null item throws a NullReferenceException.
    /// </summary>
    private static bool IsHellItem(Item item)
    {
        return item._isHell;
    }
}
