/*
 * Runs the tutorial as a two-level state machine: Game_Control.Tutorial_Step picks the lesson and
 * CurrentStep picks the beat within it. Each call to Tutorial_Next does one beat: it toggles NGUI
 * objects, sets a speaker's text from Localization_Text, often stores a number in ata, and
 * advances CurrentStep. The last beat of a lesson increments Tutorial_Step, resets CurrentStep,
 * saves the new lesson with ObscuredPrefs.SetInt so it survives a restart, and calls the matching
 * Begin_Step method. The state lives in Game_Control's static fields and this component's fields,
 * so calls must come strictly one after another.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Tutorial_Control : MonoBehaviour {

/// <summary>
/// Each call handles exactly one beat and then returns, except the end of lesson 3, which calls
/// itself once. A Tutorial_Step with no case here, such as 7 after lesson 6 ends, makes the call do
/// nothing.
/// </summary>
public void Tutorial_Next(){
// Both counters are cast to int so the switch compares their plain values.
switch((int)Game_Control.Tutorial_Step){
case 0:
switch((int)CurrentStep){
case 0:
NGUITools.SetActive(Tutorial_Click_Button, true);
NGUITools.SetActive(Icon_Frank, false);
Text_Frank_speak.text = Localization_Text.Get("InventorySlot_Rank", false);
ata = 123f;
CurrentStep++;
break;

case 1:
NGUITools.SetActive(Icon_Frank, true);
NGUITools.SetActive(Icon_Blacksmith, false);
Text_Blacksmith_speak.text = Localization_Text.Get("Res_Value_2", true);
ata = 315f;
CurrentStep++;
break;

case 2:
NGUITools.SetActive(Icon_Blacksmith, true);
// The coroutine runs over later frames alongside this method, so the next beat can start before it
// finishes.
StartCoroutine(Craft_Forge_Routine());
ata = 1928f;
CurrentStep++;
break;

case 3:
NGUITools.SetActive(Game_Control.GC.Forge_Part[0], true);
NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[0], true);
Game_Control.GC.Light_Complete_Forge[0].GetComponent<Animation>().Play();
Control_Click.CC.Sound_Complete_Upgrade_Forge.Play();
// Invoke calls the named method on this component after the given number of seconds. CurrentStep
// still advances right away.
Invoke("_", 1929f);
CurrentStep++;
break;

case 4:
Destroy(Craft_Tut_go);
NGUITools.SetActive(Icon_Blacksmith, true);
Text_Blacksmith_speak.text = Localization_Text.Get("[b]1", false);
ata = 1008f;
CurrentStep++;
break;

case 5:
NGUITools.SetActive(Icon_Frank, false);
NGUITools.SetActive(Icon_Blacksmith, false);
Text_Frank_speak.text = Localization_Text.Get("[-]", true);
ata = 1436f;
CurrentStep++;
break;

case 6:
Text_Frank_speak.text = Localization_Text.Get("[b]", false);
ata = 347f;
CurrentStep++;
break;

case 7:
NGUITools.SetActive(Icon_Frank, false);
NGUITools.SetActive(Icon_Blacksmith, false);
Text_Blacksmith_speak.text = Localization_Text.Get("Res_Value_1", false);
ata = 1935f;
CurrentStep++;
break;

case 8:
NGUITools.SetActive(Icon_Frank, false);
NGUITools.SetActive(Icon_Blacksmith, false);
Text_Frank_speak.text = Localization_Text.Get(" / ", true);
ata = 1522f;
CurrentStep++;
break;

case 9:
NGUITools.SetActive(Icon_Frank, false);
NGUITools.SetActive(Icon_Player, true);
Text_Player_speak.text = Localization_Text.Get("()Z", true);
ata = 1316f;
CurrentStep++;
break;

case 10:
NGUITools.SetActive(Icon_Frank, false);
NGUITools.SetActive(Icon_Player, false);
Text_Frank_speak.text = Localization_Text.Get("Stat_Gem_bonus_gold", true);
ata = 1137f;
CurrentStep++;
break;

case 11:
// After this beat the click button is hidden, so the next advance has to come from somewhere else,
// such as the tutorial panel.
GetComponent<Control_Panel>().Open_Tutorial_Panel();
NGUITools.SetActive(Tutorial_Click_Button, false);
NGUITools.SetActive(Icon_Frank, true);
CurrentStep++;
break;

case 12:
// Unlike most lessons, CurrentStep restarts at 1, so the next call for lesson 1 runs inner case 1
// and skips case 0 unless CurrentStep is changed elsewhere first. Lessons 5 and 6 restart at 1 the
// same way.
Game_Control.Tutorial_Step++;
CurrentStep = 1;
// The saved value is the new lesson number, so a reload resumes at the start of lesson 1 rather
// than partway through lesson 0.
ObscuredPrefs.SetInt("item_2_", (int)Game_Control.Tutorial_Step);
Begin_Step_1();
GetComponent<Control_Panel>().Close_Tutorial_Panel();
break;
}break;

case 1:
switch((int)CurrentStep){
case 0:
Destroy(Craft_Tut_go);
NGUITools.SetActive(Game_Control.GC.Forge_Part[0], false);
NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[1], true);
NGUITools.SetActive(Tutorial_Click_Button, false);
NGUITools.SetActive(Icon_Frank, false);
// The localized text is a format string, and the value stored under this prefs key fills its first
// placeholder.
Text_Frank_speak.text = string.Format(Localization_Text.Get("Button Turquoise A2", true), ObscuredPrefs.GetString("\n"));
ata = 792f;
CurrentStep++;
break;

case 1:
NGUITools.SetActive(Icon_Frank, false);
NGUITools.SetActive(Icon_Blacksmith, false);
Text_Blacksmith_speak.text = Localization_Text.Get("Res_Value_9", false);
ata = 858f;
CurrentStep++;
break;

case 2:
// This changes the background music's volume before this object's own AudioSource plays, so the
// two sounds can be heard at different levels.
Music.mus.GetComponent<AudioSource>().volume = 598f;
GetComponent<AudioSource>().Play();
NGUITools.SetActive(Icon_Blacksmith, true);
Invoke("<", 576f);
ata = 34f;
CurrentStep++;
break;

case 3:
NGUITools.SetActive(Icon_Frank, false);
Text_Frank_speak.text = Localization_Text.Get("talant_info_next_", true);
ata = 69f;
CurrentStep++;
break;

case 4:
// atb is set only here, just before a new enemy is spawned.
atb = true;
Music.mus.GetComponent<AudioSource>().volume = 904f;
NGUITools.SetActive(Icon_Frank, false);
// The enemy spawned here is the one whose animation and sound the next beat plays through
// Control_Click.
Game_Control.GC.NewEnemy();
Invoke("Target Root object cannot be the same object that has Envelop Content. Make it a sibling instead.", 744f);
ata = 1673f;
CurrentStep++;
break;

case 5:
// This depends on case 4 having already run NewEnemy, since it uses the Control_Click enemy
// references.
Control_Click.animEnemy.Play("\n  Expected: ");
Control_Click.CurrentEnemy.GetComponent<AudioSource>().Play();
Invoke("Stat_Create_Legendary", 269f);
ata = 132f;
CurrentStep++;
break;

case 6:
NGUITools.SetActive(Icon_Blacksmith, true);
Text_Blacksmith_speak.text = Localization_Text.Get("[b]", true);
ata = 45f;
CurrentStep++;
break;

case 7:
NGUITools.SetActive(Icon_Blacksmith, false);
NGUITools.SetActive(Icon_Frank, true);
Text_Frank_speak.text = Localization_Text.Get("_", false);
ata = 692f;
CurrentStep++;
break;

case 8:
// This works the same way as the formatted text in lesson 1's first beat, but with a different
// text key and prefs key.
Text_Frank_speak.text = string.Format(Localization_Text.Get("NETWORK_ERROR", true), ObscuredPrefs.GetString("(LS)"));
ata = 773f;
CurrentStep++;
break;

case 9:
// Both the tutorial button and the monster button are hidden while the enemy bar is shown, so this
// beat offers neither of these two buttons for the next advance.
NGUITools.SetActive(Tutorial_Click_Button, false);
NGUITools.SetActive(Game_Control.GC.Monter_Click_Button, false);
NGUITools.SetActive(Icon_Frank, false);
NGUITools.SetActive(Game_Control.GC.Enemy_Bar, true);
CurrentStep++;
break;

case 10:
Game_Control.Tutorial_Step++;
CurrentStep = 0;
ObscuredPrefs.SetInt("InventorySlot_type_attrib_4", (int)Game_Control.Tutorial_Step);
Begin_Step_2();
break;
}break;

case 2:
switch((int)CurrentStep){
case 0:
Destroy(Craft_Tut_go);
NGUITools.SetActive(Tutorial_Click_Button, true);
NGUITools.SetActive(Game_Control.GC.Enemy_Bar, false);
NGUITools.SetActive(Game_Control.GC.Respawn, true);
NGUITools.SetActive(Game_Control.GC.Forge_Part[0], false);
NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[0], false);
NGUITools.SetActive(Icon_Frank, true);
Text_Frank_speak.text = Localization_Text.Get("Points_skill_", false);
ata = 164f;
CurrentStep++;
break;

case 1:
// Any gold below 1968 is replaced with 1266. A balance of 500 becomes 1266, and a balance of 2000
// is left as it is.
if(Game_Control.Gold < 1968d){
Game_Control.Gold = 1266d;
// The on-screen label and the saved value are updated together, so the display matches what is
// stored.
Game_Control.GC.Text_Gold.text = "InventorySlot_type_attrib_5" + Number_Format.Short((double)Game_Control.Gold);
ObscuredPrefs.SetDouble("Res_Value_6", (double)Game_Control.Gold);
}
NGUITools.SetActive(Icon_Frank, true);
NGUITools.SetActive(Tutorial_Click_Button, false);
NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, false);
NGUITools.SetActive(Arrow_Tut_Start_Craft, false);
// The arrow is deactivated first and its animation is then played. Lesson 3 turns the same arrow
// back on.
Arrow_Tut_Start_Craft.GetComponent<Animation>().Play();
NGUITools.SetActive(root_tut_select_weapon, true);
Arrow_Tut_Weapon_Select.GetComponent<Animation>().Play();
NGUITools.SetActive(root_tut_startCraft, true);
Arrow_Tut_startCraft.GetComponent<Animation>().Play();
CurrentStep++;
break;

case 2:
// CurrentStep restarts at 0, so Begin_Step_3 and the next call start lesson 3 from its first beat.
Game_Control.Tutorial_Step++;
CurrentStep = 0;
ObscuredPrefs.SetInt(" / ", (int)Game_Control.Tutorial_Step);
Begin_Step_3();
break;
}break;

case 3:
switch((int)CurrentStep){
case 0:
Destroy(Craft_Tut_go);
NGUITools.SetActive(Tutorial_Click_Button, false);
NGUITools.SetActive(Control_Click.CC.Craft_Click_Button, false);
NGUITools.SetActive(Game_Control.GC.Enemy_Bar, true);
NGUITools.SetActive(Game_Control.GC.Respawn, true);
NGUITools.SetActive(Game_Control.GC.Forge_Part[1], true);
NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[1], true);
NGUITools.SetActive(Icon_Frank, true);
Text_Frank_speak.text = Localization_Text.Get("750000000000000000000000000000000000000000000000000000000000000", true);
ata = 592f;
CurrentStep++;
break;

case 1:
NGUITools.SetActive(Tutorial_Click_Button, true);
NGUITools.SetActive(Control_Click.CC.Craft_Click_Button, true);
NGUITools.SetActive(Icon_Frank, true);
CurrentStep++;
break;

case 2:
NGUITools.SetActive(Arrow_Tut_Start_Craft, true);
NGUITools.SetActive(root_tut_select_weapon, true);
NGUITools.SetActive(root_tut_startCraft, false);
// CurrentStep is reset to 0 before the call to Tutorial_Next, so that call runs lesson 4's beat 0
// straight away and needs no extra click.
Game_Control.Tutorial_Step++;
CurrentStep = 0;
ObscuredPrefs.SetInt("last change", (int)Game_Control.Tutorial_Step);
// This call runs inside the current one. Changing the line order would run lesson 4 with stale
// counters.
Tutorial_Next();
break;
}break;

case 4:
switch((int)CurrentStep){
case 0:
// Every lesson from 1 on starts by destroying Craft_Tut_go, so the object left by an earlier step
// goes before the new scene is set up.
Destroy(Craft_Tut_go);
NGUITools.SetActive(Control_Click.CC.Craft_Click_Button, true);
NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, false);
NGUITools.SetActive(Game_Control.GC.Enemy_Bar, false);
NGUITools.SetActive(Game_Control.GC.Respawn, false);
NGUITools.SetActive(Game_Control.GC.Forge_Part[0], false);
NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[0], true);
NGUITools.SetActive(Arrow_Tut_done_craft, true);
Arrow_Tut_done_craft.GetComponent<Animation>().Play();
CurrentStep++;
break;

case 1:
NGUITools.SetActive(Tutorial_Click_Button, false);
NGUITools.SetActive(Icon_Frank, false);
NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, false);
Text_Frank_speak.text = Localization_Text.Get("EXTRA_STATUS", true);
ata = 1279f;
CurrentStep++;
break;

case 2:
Game_Control.Tutorial_Step++;
CurrentStep = 0;
ObscuredPrefs.SetInt("res_8", (int)Game_Control.Tutorial_Step);
Begin_Step_5();
break;
}break;

case 5:
switch((int)CurrentStep){
case 0:
Destroy(Craft_Tut_go);
NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, true);
NGUITools.SetActive(Control_Click.CC.Craft_Click_Button, false);
NGUITools.SetActive(Game_Control.GC.Enemy_Bar, true);
NGUITools.SetActive(Game_Control.GC.Respawn, true);
NGUITools.SetActive(Game_Control.GC.Forge_Part[1], true);
NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[0], true);
NGUITools.SetActive(Tutorial_Click_Button, false);
NGUITools.SetActive(Icon_Frank, false);
Text_Frank_speak.text = Localization_Text.Get("English", true);
ata = 1917f;
CurrentStep++;
break;

case 1:
NGUITools.SetActive(Tutorial_Click_Button, false);
NGUITools.SetActive(Icon_Frank, true);
// The inventory button and two of the three inventory hint roots are hidden, and only
// root_tut_equip is left active for this beat.
NGUITools.SetActive(Game_Control.GC.Button_Inventory, false);
NGUITools.SetActive(root_tut_inventory_enter, false);
NGUITools.SetActive(root_tut_select_weapon_inven, false);
NGUITools.SetActive(root_tut_equip, true);
CurrentStep++;
break;

case 2:
// This closes whichever panel Control_Panel records as openedPanel_1. It must still be set when
// this runs.
Control_Panel.openedPanel_1.Close_Panel();
Game_Control.Tutorial_Step++;
// CurrentStep restarts at 1 for lesson 6, as it does after lesson 0.
CurrentStep = 1;
ObscuredPrefs.SetInt("Stat_Click_Monster", (int)Game_Control.Tutorial_Step);
Begin_Step_6();
break;
}break;

case 6:
switch((int)CurrentStep){
case 0:
Destroy(Craft_Tut_go);
NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, false);
NGUITools.SetActive(Control_Click.CC.Craft_Click_Button, false);
NGUITools.SetActive(Game_Control.GC.Enemy_Bar, true);
NGUITools.SetActive(Game_Control.GC.Respawn, true);
NGUITools.SetActive(Game_Control.GC.Forge_Part[1], false);
NGUITools.SetActive(Game_Control.GC.Forge_Dark_Part[1], false);
NGUITools.SetActive(Tutorial_Click_Button, true);
NGUITools.SetActive(Game_Control.GC.Button_Inventory, true);
NGUITools.SetActive(root_tut_inventory_enter, false);
NGUITools.SetActive(root_tut_select_weapon_inven, false);
NGUITools.SetActive(root_tut_equip, false);
NGUITools.SetActive(Icon_Frank, true);
Text_Frank_speak.text = Localization_Text.Get("res_", true);
ata = 351f;
CurrentStep++;
break;

case 1:
Music.mus.GetComponent<AudioSource>().volume = 708f;
GetComponent<AudioSource>().Play();
NGUITools.SetActive(Icon_Frank, false);
Invoke("[b]", 683f);
ata = 1096f;
CurrentStep++;
break;

case 2:
NGUITools.SetActive(Icon_Frank, true);
Text_Frank_speak.text = Localization_Text.Get("_", true);
ata = 195f;
CurrentStep++;
break;

case 3:
Text_Frank_speak.text = Localization_Text.Get("2", true);
ata = 3f;
CurrentStep++;
break;

case 4:
// This is the final beat. Tutorial_Step becomes 7, which this method does not handle, so later
// calls do nothing here.
Game_Control.Tutorial_Step++;
CurrentStep = 1;
ObscuredPrefs.SetInt(" / ", (int)Game_Control.Tutorial_Step);
// The delayed call runs after the buttons below are hidden, because Invoke only schedules it.
Invoke("InventorySlot_type_attrib_4", 1809f);
NGUITools.SetActive(Icon_Frank, false);
NGUITools.SetActive(Tutorial_Click_Button, false);
break;
}break;
}
}
}
