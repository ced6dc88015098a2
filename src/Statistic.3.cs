/*
 * Loads saved gameplay counters from ObscuredPrefs into static ObscuredInt and ObscuredDouble
 * fields when the component wakes, then writes most of them into UILabel texts through localized
 * format templates. The statics belong to the class, not to an instance, so other code can read
 * and bump them directly, and Stat points at the most recently woken instance. Total play time is
 * kept in seconds, split into hours, minutes and seconds stored on Game_Control, and shown with
 * two, three or four fields depending on its size. Add_Time_In_Game grows that total by each
 * frame's duration.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class Statistic : MonoBehaviour
{
    /// <summary>
    /// Each label is assigned from outside this class. Awake dereferences every one in turn, so a
    /// missing reference throws at that line and skips all later label updates.
    /// </summary>
    public UILabel Text_Stat_Total_Create;

    public UILabel Text_Stat_Create_Weapon;

    public UILabel Text_Stat_Create_Armor;

    public UILabel Text_Stat_Create_ShinPad;

    public UILabel Text_Stat_Create_Helmet;

    public UILabel Text_Stat_Create_ShoulderPad;

    public UILabel Text_Stat_Create_Bracer;

    public UILabel Text_Stat_Create_Boots;

    public UILabel Text_Stat_Create_Belt;

    public UILabel Text_Stat_Create_Necklace;

    public UILabel Text_Stat_Create_Ring;

    public UILabel Text_Stat_Razobrano;

    public UILabel Text_Stat_Create_hell;

    public UILabel Text_Stat_Create_Legendary;

    public UILabel Text_Stat_Create_Heroic;

    public UILabel Text_Stat_total_click_monster;

    public UILabel Text_Stat_total_click_blacksmith;

    public UILabel Text_Stat_kill_monster;

    public UILabel Text_Stat_kill_mimic;

    public UILabel Text_Stat_max_level_complete;

    public UILabel Text_Stat_player_dead;

    public UILabel Text_Stat_bonus_DPS;

    public UILabel Text_Stat_bonus_Click;

    public UILabel Text_Stat_total_time_in_game;

    /// <summary>
    /// Static counters hold their values masked in memory by the anti-cheat library and are read as
    /// plain numbers through its implicit conversions. Because they are static they outlive this
    /// component and are shared by every instance.
    /// </summary>
    public static ObscuredInt Stat_Total_Create;

    public static ObscuredInt Stat_Total_Weapon;

    public static ObscuredInt Stat_Total_Armor;

    public static ObscuredInt Stat_Total_ShinPad;

    public static ObscuredInt Stat_Total_Helmet;

    public static ObscuredInt Stat_Total_ShoulderPad;

    public static ObscuredInt Stat_Total_Bracer;

    public static ObscuredInt Stat_Total_Boots;

    public static ObscuredInt Stat_Total_Belt;

    public static ObscuredInt Stat_Total_Necklace;

    public static ObscuredInt Stat_Total_Ring;

    public static ObscuredInt Stat_Total_Razobrano;

    public static ObscuredInt Stat_Total_Hell;

    /// <summary>
    /// The saved key in Awake is spelled exactly like this field, so renaming either one alone
    /// would load a different, likely empty, value.
    /// </summary>
    public static ObscuredInt Stet_Total_Legendary;

    public static ObscuredInt Stat_Total_Heroic;

    public static ObscuredInt Stat_Click_Monster;

    public static ObscuredInt Stat_Click_Blacksmith;

    public static ObscuredInt Stat_Kill_Monster;

    public static ObscuredInt Stat_Kill_Mimic;

    public static ObscuredInt Stat_Max_Level_Complete;

    public static ObscuredInt Stat_Dead_Player;

    /// <summary>
    /// The skill-use counters are loaded in Awake but no label in this class shows them.
    /// </summary>
    public static ObscuredInt Stat_Use_Skill_1;

    public static ObscuredInt Stat_Use_Skill_2;

    public static ObscuredInt Stat_Use_Skill_3;

    public static ObscuredInt Stat_Use_Skill_4;

    public static ObscuredInt Stat_Use_Skill_5;

    public static ObscuredInt Stat_Use_Skill_6;

    public static ObscuredInt Stat_Use_Skill_7;

    public static ObscuredInt Stat_Use_Skill_8;

    public static ObscuredInt Stat_Use_Skill_9;

    /// <summary>
    /// Play time in seconds. The day, hour, minute and second values in Awake are all derived from
    /// it.
    /// </summary>
    public static ObscuredDouble Stat_Total_Time_In_Game;

    public static ObscuredDouble Stat_Bonus_Click;

    public static ObscuredDouble Stat_Bonus_DPS;

    /// <summary>
    /// Set to this in Awake. A second Statistic that wakes later replaces the first.
    /// </summary>
    public static Statistic Stat;

    /// <summary>
    /// All saved values must be read before any label is formatted, because the format calls take
    /// the statics as arguments. A key that was never saved reads as the library's default value.
    /// </summary>
    private void Awake()
    {
        Stat = this;
        Stat_Use_Skill_1 = ObscuredPrefs.GetInt("Stat_Use_Skill_1");
        Stat_Use_Skill_2 = ObscuredPrefs.GetInt("Stat_Use_Skill_2");
        Stat_Use_Skill_3 = ObscuredPrefs.GetInt("Stat_Use_Skill_3");
        Stat_Use_Skill_4 = ObscuredPrefs.GetInt("Stat_Use_Skill_4");
        Stat_Use_Skill_5 = ObscuredPrefs.GetInt("Stat_Use_Skill_5");
        Stat_Use_Skill_6 = ObscuredPrefs.GetInt("Stat_Use_Skill_6");
        Stat_Use_Skill_7 = ObscuredPrefs.GetInt("Stat_Use_Skill_7");
        Stat_Use_Skill_8 = ObscuredPrefs.GetInt("Stat_Use_Skill_8");
        Stat_Use_Skill_9 = ObscuredPrefs.GetInt("Stat_Use_Skill_9");
        Stat_Total_Create = ObscuredPrefs.GetInt("Stat_Total_Create");
        Stat_Total_Weapon = ObscuredPrefs.GetInt("Stat_Total_Weapon");
        Stat_Total_Armor = ObscuredPrefs.GetInt("Stat_Total_Armor");
        Stat_Total_ShinPad = ObscuredPrefs.GetInt("Stat_Total_ShinPad");
        Stat_Total_Helmet = ObscuredPrefs.GetInt("Stat_Total_Helmet");
        Stat_Total_ShoulderPad = ObscuredPrefs.GetInt("Stat_Total_ShoulderPad");
        Stat_Total_Bracer = ObscuredPrefs.GetInt("Stat_Total_Bracer");
        Stat_Total_Boots = ObscuredPrefs.GetInt("Stat_Total_Boots");
        Stat_Total_Belt = ObscuredPrefs.GetInt("Stat_Total_Belt");
        Stat_Total_Necklace = ObscuredPrefs.GetInt("Stat_Total_Necklace");
        Stat_Total_Ring = ObscuredPrefs.GetInt("Stat_Total_Ring");
        Stat_Total_Razobrano = ObscuredPrefs.GetInt("Stat_Total_Razobrano");
        Stat_Total_Hell = ObscuredPrefs.GetInt("Stat_Total_Hell");
        Stet_Total_Legendary = ObscuredPrefs.GetInt("Stet_Total_Legendary");
        Stat_Total_Heroic = ObscuredPrefs.GetInt("Stat_Total_Heroic");
        Stat_Click_Monster = ObscuredPrefs.GetInt("Stat_Click_Monster");
        Stat_Click_Blacksmith = ObscuredPrefs.GetInt("Stat_Click_Blacksmith");
        Stat_Kill_Monster = ObscuredPrefs.GetInt("Stat_Kill_Monster");
        Stat_Kill_Mimic = ObscuredPrefs.GetInt("Stat_Kill_Mimic");
        Stat_Max_Level_Complete = ObscuredPrefs.GetInt("Stat_Max_Level_Complete");
        Stat_Dead_Player = ObscuredPrefs.GetInt("Stat_Dead_Player");
        Stat_Total_Time_In_Game = ObscuredPrefs.GetDouble("Stat_Total_Time_In_Game");
        Stat_Bonus_Click = ObscuredPrefs.GetDouble("Stat_Bonus_Click");
        Stat_Bonus_DPS = ObscuredPrefs.GetDouble("Stat_Bonus_DPS");
        // The localized text serves as a composite format template with the counter as {0}. If a
        // template has no {0}, no number is shown. If its braces are malformed, string.Format
        // throws FormatException.
        Text_Stat_Total_Create.text = string.Format(GameLocalization.GetText("Stat_Total_Create", true), Stat_Total_Create);
        Text_Stat_Create_Weapon.text = string.Format(GameLocalization.GetText("Stat_Create_Weapon", true), Stat_Total_Weapon);
        Text_Stat_Create_Armor.text = string.Format(GameLocalization.GetText("Stat_Create_Armor", true), Stat_Total_Armor);
        Text_Stat_Create_ShinPad.text = string.Format(GameLocalization.GetText("Stat_Create_ShinPad", true), Stat_Total_ShinPad);
        Text_Stat_Create_Helmet.text = string.Format(GameLocalization.GetText("Stat_Create_Helmet", true), Stat_Total_Helmet);
        Text_Stat_Create_ShoulderPad.text = string.Format(GameLocalization.GetText("Stat_Create_ShoulderPad", true), Stat_Total_ShoulderPad);
        Text_Stat_Create_Bracer.text = string.Format(GameLocalization.GetText("Stat_Create_Bracer", true), Stat_Total_Bracer);
        Text_Stat_Create_Boots.text = string.Format(GameLocalization.GetText("Stat_Create_Boots", true), Stat_Total_Boots);
        Text_Stat_Create_Belt.text = string.Format(GameLocalization.GetText("Stat_Create_Belt", true), Stat_Total_Belt);
        Text_Stat_Create_Necklace.text = string.Format(GameLocalization.GetText("Stat_Create_Necklace", true), Stat_Total_Necklace);
        Text_Stat_Create_Ring.text = string.Format(GameLocalization.GetText("Stat_Create_Ring", true), Stat_Total_Ring);
        Text_Stat_Razobrano.text = string.Format(GameLocalization.GetText("Stat_Razobrano", true), Stat_Total_Razobrano);
        Text_Stat_Create_hell.text = string.Format(GameLocalization.GetText("Stat_Create_hell", true), Stat_Total_Hell);
        Text_Stat_Create_Legendary.text = string.Format(GameLocalization.GetText("Stat_Create_Legendary", true), Stet_Total_Legendary);
        Text_Stat_Create_Heroic.text = string.Format(GameLocalization.GetText("Stat_Create_Heroic", true), Stat_Total_Heroic);
        Text_Stat_total_click_monster.text = string.Format(GameLocalization.GetText("Stat_total_click_monster", true), Stat_Click_Monster);
        Text_Stat_total_click_blacksmith.text = string.Format(GameLocalization.GetText("Stat_total_click_blacksmith", true), Stat_Click_Blacksmith);
        Text_Stat_kill_monster.text = string.Format(GameLocalization.GetText("Stat_kill_monster", true), Stat_Kill_Monster);
        Text_Stat_kill_mimic.text = string.Format(GameLocalization.GetText("Stat_kill_mimic", true), Stat_Kill_Mimic);
        Text_Stat_max_level_complete.text = string.Format(GameLocalization.GetText("Stat_max_level_complete", true), Stat_Max_Level_Complete);
        Text_Stat_player_dead.text = string.Format(GameLocalization.GetText("Stat_player_dead", true), Stat_Dead_Player);
        // The bonus values are doubles, so they appear with whatever decimals the template's {0}
        // format allows.
        Text_Stat_bonus_Click.text = string.Format(GameLocalization.GetText("Stat_bonus_Click", true), Stat_Bonus_Click);
        Text_Stat_bonus_DPS.text = string.Format(GameLocalization.GetText("Stat_bonus_DPS", true), Stat_Bonus_DPS);
        // The cast to int drops fractional seconds before dividing. For 93784 s: 93784 / 3600 = 26
        // hours, and % 24 leaves 2, because whole days are shown separately.
        Game_Control.Time_Hour_Total = ((int)(double)Stat_Total_Time_In_Game / 3600);
        Game_Control.Time_Hour_Total = ((int)Game_Control.Time_Hour_Total % 24);
        if ((int)Game_Control.Time_Hour_Total >= 24)
        {
            Game_Control.Time_Hour_Total = 0;
        }
        // For 93784 s: 93784 / 60 = 1563 minutes, and % 60 leaves 3.
        Game_Control.Time_Min_Total = ((int)(double)Stat_Total_Time_In_Game / 60);
        Game_Control.Time_Min_Total = ((int)Game_Control.Time_Min_Total % 60);
        if ((int)Game_Control.Time_Min_Total >= 60)
        {
            Game_Control.Time_Min_Total = 0;
        }
        // For 93784 s: 93784 % 60 = 4 seconds.
        Game_Control.Time_Sec_Total = ((int)(double)Stat_Total_Time_In_Game % 60);
        if ((int)Game_Control.Time_Sec_Total >= 60)
        {
            Game_Control.Time_Sec_Total = 0;
        }
        // The total's size picks the layout: at least 86400 s gives days:hours:minutes:seconds, at
        // least 3600 s gives hours:minutes:seconds, and anything less gives minutes:seconds.
        if ((double)Stat_Total_Time_In_Game >= 86400.0)
        {
            // Days are the total integer-divided by 86400, so 93784 s shows 01:02:03:04 after the
            // localized prefix. The prefix is concatenated, not used as a format template.
            Text_Stat_total_time_in_game.text = GameLocalization.GetText("Stat_total_time_in_game", true) + string.Format("{0:#00}", (int)(double)Stat_Total_Time_In_Game / 86400) + ":" + string.Format("{0:#00}", Game_Control.Time_Hour_Total) + ":" + string.Format("{0:#00}", Game_Control.Time_Min_Total) + ":" + string.Format("{0:#00}", Game_Control.Time_Sec_Total);
        }
        else if ((double)Stat_Total_Time_In_Game >= 3600.0)
        {
            // For 3725 s: 3725 / 3600 = 1 hour, 62 % 60 = 2 minutes and 5 seconds, so the label
            // shows 01:02:05.
            Text_Stat_total_time_in_game.text = GameLocalization.GetText("Stat_total_time_in_game", true) + string.Format("{0:#00}", Game_Control.Time_Hour_Total) + ":" + string.Format("{0:#00}", Game_Control.Time_Min_Total) + ":" + string.Format("{0:#00}", Game_Control.Time_Sec_Total);
        }
        else
        {
            // The "#00" format pads to at least two digits, so 5 becomes "05". It never truncates,
            // so larger numbers such as 123 days print in full.
            Text_Stat_total_time_in_game.text = GameLocalization.GetText("Stat_total_time_in_game", true) + string.Format("{0:#00}", Game_Control.Time_Min_Total) + ":" + string.Format("{0:#00}", Game_Control.Time_Sec_Total);
        }
    }

    /// <summary>
    /// Adds the seconds since the previous frame to the static total. The cast reads the masked
    /// value as a double, and the assignment masks the sum again. This method only updates memory:
    /// it neither saves to ObscuredPrefs nor refreshes the time label.
    /// </summary>
    private void Add_Time_In_Game()
    {
        Stat_Total_Time_In_Game = (double)Stat_Total_Time_In_Game + Time.deltaTime;
    }
}
