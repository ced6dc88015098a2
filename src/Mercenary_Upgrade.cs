/*
 * Runs one timed mercenary upgrade at a time: StartUpgradeMerc spends gold and starts a countdown,
 * Update counts it down each frame and refreshes the timer text, progress bars and crystal price,
 * and UpgradeComplete raises the unit's level and resets the UI. FastUpgradeMerc spends crystals
 * to skip the wait. The countdown, its total length and the upgrading slot are static and mirrored
 * in ObscuredPrefs, so Awake and Start can resume an upgrade after a restart. The slot number is
 * stored zero-based, and AllMercenary is always indexed with that value plus one.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class Mercenary_Upgrade : MonoBehaviour
{
    /// <summary>
    /// Publishes this instance through the static MU and restores which slot was upgrading, so
    /// Update can find that unit before any new upgrade starts.
    /// </summary>
    private void Awake()
    {
        Mercenary_Upgrade.MU = this;
        Mercenary_Upgrade.numberUnit_Upgrade = ObscuredPrefs.GetInt("Timer_1_numberUnit_Upgrade", 0);
    }

    /// <summary>
    /// Finishes the upgrade for the stored slot: it raises and saves the level, updates both level
    /// labels, clears the in-progress flag and saved timers, and swaps the training buttons back.
    /// Clearing is_upgrade_process matters because Update calls this method whenever the timer is
    /// not positive and that flag is still set.
    /// </summary>
    public void UpgradeComplete()
    {
        Game_Control.GC.AllMercenary[Mercenary_Upgrade.numberUnit_Upgrade + 1].Level_Unit += 1;
        ObscuredPrefs.SetInt("Level_Unit_Merc" + (Mercenary_Upgrade.numberUnit_Upgrade + 1), Game_Control.GC.AllMercenary[Mercenary_Upgrade.numberUnit_Upgrade + 1].Level_Unit);
        Game_Control.GC.AllMercenary[Mercenary_Upgrade.numberUnit_Upgrade + 1].Text_Merc_Level.text = string.Format(Localization.Get("player_level"), Game_Control.GC.AllMercenary[Mercenary_Upgrade.numberUnit_Upgrade + 1].Level_Unit);
        Game_Control.GC.AllMercenary[Mercenary_Upgrade.numberUnit_Upgrade + 1].Text_Lvl_merc_mini.text = "[b]" + Game_Control.GC.AllMercenary[Mercenary_Upgrade.numberUnit_Upgrade + 1].Level_Unit;
        Game_Control.GC.AllMercenary[Mercenary_Upgrade.numberUnit_Upgrade + 1].is_upgrade_process = false;
        // Zeroes both the remaining and total time so the next Update takes neither branch until a
        // new upgrade starts.
        Mercenary_Upgrade.Timer_1 = (Mercenary_Upgrade.Timer_1_Default = 0f);
        ObscuredPrefs.SetBool("is_upgrade_process" + Game_Control.GC.AllMercenary[Mercenary_Upgrade.numberUnit_Upgrade + 1].NumberUnit, false);
        ObscuredPrefs.SetFloat("Timer_1_Update_Merc", 0f);
        ObscuredPrefs.SetFloat("Timer_1_Update_Merc_Default", 0f);
        NGUITools.SetActive(Game_Control.GC.Button_StartTraining, true);
        NGUITools.SetActive(Game_Control.GC.Button_FastTraining, false);
        Game_Control.GC.Text_Timer_Left.transform.localPosition = new Vector2(328f, -320f);
        // If the finished unit is the one shown in the open setup panel, the stored selection is
        // cleared and SelectMerc is called on that unit's frame.
        if (Skill_Slots.Selected_Merc_Slot == Mercenary_Upgrade.numberUnit_Upgrade && Game_Control.GC.Merc_Setup_Part_2.activeSelf)
        {
            Skill_Slots.Selected_Merc_Slot = -1;
            Game_Control.GC.AllMercenary[Mercenary_Upgrade.numberUnit_Upgrade + 1].Skill_ramka_dublicate.GetComponent<Skill_Slots>().SelectMerc();
        }
        NGUITools.SetActive(this.Slider_Mini_upgrade_merc_1.gameObject, false);
        // The upgrade markers are shown only when their panel or tab is not already in view.
        if (!this.Panel_Skills.activeSelf)
        {
            NGUITools.SetActive(this.Znak_Upgrade_Merc, true);
        }
        if (Control_Panel.current_tab_name_skills != "SubPanel_Merc")
        {
            NGUITools.SetActive(Game_Control.GC.Znak_Complete_Merc_train, true);
        }
        NGUITools.SetActive(Game_Control.GC.Slider_Timer_Train.gameObject, false);
        Game_Control.GC.CheckStats(false, 0.0, 0);
    }

    /// <summary>
    /// Does nothing unless there is enough gold. The cost and duration come from Skill_Slots for
    /// the currently selected slot, and every value is written to ObscuredPrefs before Save so a
    /// restart can resume the countdown.
    /// </summary>
    public void StartUpgradeMerc()
    {
        if (Game_Control.Gold >= Skill_Slots.cost_merc_upgrade)
        {
            Game_Control.Gold -= Skill_Slots.cost_merc_upgrade;
            Game_Control.GC.Text_Gold.text = "[b]" + Info_out.FormatNumber(Game_Control.Gold);
            ObscuredPrefs.SetDouble("Gold", Game_Control.Gold);
            Game_Control.GC.AllMercenary[Skill_Slots.Selected_Merc_Slot + 1].is_upgrade_process = true;
            ObscuredPrefs.SetBool("is_upgrade_process" + (Skill_Slots.Selected_Merc_Slot + 1), true);
            // Remaining and total time start equal, so the progress fill (total - remaining) /
            // total begins at 0.
            Mercenary_Upgrade.Timer_1 = (Mercenary_Upgrade.Timer_1_Default = Skill_Slots.Timer_Upgrade);
            ObscuredPrefs.SetFloat("Timer_1_Update_Merc", Skill_Slots.Timer_Upgrade);
            ObscuredPrefs.SetFloat("Timer_1_Update_Merc_Default", Skill_Slots.Timer_Upgrade);
            Mercenary_Upgrade.numberUnit_Upgrade = Skill_Slots.Selected_Merc_Slot;
            ObscuredPrefs.SetInt("Timer_1_numberUnit_Upgrade", Skill_Slots.Selected_Merc_Slot);
            NGUITools.SetActive(Game_Control.GC.Button_StartTraining, false);
            NGUITools.SetActive(Game_Control.GC.Button_FastTraining, true);
            NGUITools.SetActive(Game_Control.GC.Slider_Timer_Train.gameObject, true);
            Game_Control.GC.Text_Timer_Left.transform.localPosition = new Vector2(328f, -382f);
            Game_Control.GC.Slider_Timer_Train.fillAmount = 0f;
            Mercenary.SelectedUpgrade_1 = Game_Control.GC.AllMercenary[Skill_Slots.Selected_Merc_Slot + 1];
            NGUITools.SetActive(this.Slider_Mini_upgrade_merc_1.gameObject, true);
            // Moves the small progress bar under the upgrading unit's frame so it follows that
            // unit in the list.
            this.Slider_Mini_upgrade_merc_1.transform.parent = Mercenary.SelectedUpgrade_1.Skill_ramka_dublicate.transform;
            this.Slider_Mini_upgrade_merc_1.transform.localPosition = this.Position_Slider_Mini_upgrade_merc;
            Game_Control.GC.CheckStats(false, 0.0, 0);
            Game_Control.GC.Save();
        }
    }

    /// <summary>
    /// Uses NeedCrystalsForFastUpgrade_1 as last computed by Update, which recalculates it only
    /// while this unit's setup panel is open. On success it refreshes the crystal counters on the
    /// other panels and finishes the upgrade at once.
    /// </summary>
    public void FastUpgradeMerc()
    {
        if (Game_Control.Crystals >= Mercenary_Upgrade.NeedCrystalsForFastUpgrade_1)
        {
            Game_Control.Crystals -= Mercenary_Upgrade.NeedCrystalsForFastUpgrade_1;
            ObscuredPrefs.SetInt("Crystals", Game_Control.Crystals);
            Game_Control.GC.Text_Crystal_Upgrade_Inventory.text = string.Concat(new object[]
            {
                "[b]",
                (Game_Control.Warehouse_Max - 19) * 5,
                " / ",
                Game_Control.Crystals
            });
            Game_Control.GC.Text_Crystal_Upgrade_Talants.text = "[b]5 / " + Game_Control.Crystals;
            Game_Control.GC.Text_Crystal_iap_panel.text = "[b]" + Game_Control.Crystals;
            this.UpgradeComplete();
        }
    }

    /// <summary>
    /// While time remains, this counts down by frame time; once it reaches zero or below, the next
    /// frame completes the upgrade if the unit is still flagged. A stored flag with a zero timer at
    /// load also completes here.
    /// </summary>
    private void Update()
    {
        if (Mercenary_Upgrade.Timer_1 > 0f)
        {
            Mercenary_Upgrade.Timer_1 -= UnityEngine.Time.deltaTime;
            // The large timer, crystal price and button state refresh only when the selected slot
            // matches the upgrading unit and the setup panel is visible.
            if (Skill_Slots.Selected_Merc_Slot + 1 == Mercenary.SelectedUpgrade_1.NumberUnit && Game_Control.GC.Merc_Setup_Part_2.activeSelf)
            {
                // One crystal per full 300 seconds left, with at least one: 1000 s gives 3, and
                // 250 s gives 0, which is raised to 1.
                Mercenary_Upgrade.NeedCrystalsForFastUpgrade_1 = (int)(Mercenary_Upgrade.Timer_1 / 300f);
                if (Mercenary_Upgrade.NeedCrystalsForFastUpgrade_1 < 1)
                {
                    Mercenary_Upgrade.NeedCrystalsForFastUpgrade_1 = 1;
                }
                Game_Control.GC.Text_Timer_Left.text = string.Empty + Mercenary_Upgrade.Timer_1;
                // Splits the whole seconds into parts. For 3725 s: 3725 / 3600 = 1 hour, 3725 / 60
                // = 62, and 62 % 60 = 2 minutes, and 3725 % 60 = 5 seconds.
                Mercenary_Upgrade.Time_Hour = (float)((int)Mercenary_Upgrade.Timer_1 / 3600);
                Mercenary_Upgrade.Time_Hour %= 24f;
                if (Mercenary_Upgrade.Time_Hour >= 24f)
                {
                    Mercenary_Upgrade.Time_Hour = 0f;
                }
                Mercenary_Upgrade.Time_Min = (float)((int)Mercenary_Upgrade.Timer_1 / 60);
                Mercenary_Upgrade.Time_Min %= 60f;
                if (Mercenary_Upgrade.Time_Min >= 60f)
                {
                    Mercenary_Upgrade.Time_Min = 0f;
                }
                Mercenary_Upgrade.Time_Sec = (float)((int)Mercenary_Upgrade.Timer_1 % 60);
                if (Mercenary_Upgrade.Time_Sec >= 60f)
                {
                    Mercenary_Upgrade.Time_Sec = 0f;
                }
                if (Mercenary_Upgrade.Timer_1 >= 3600f)
                {
                    Game_Control.GC.Text_Timer_Left.text = string.Concat(new object[]
                    {
                        Mercenary_Upgrade.Time_Hour,
                        Localization.Get("time_upgrade_hour"),
                        Mercenary_Upgrade.Time_Min,
                        Localization.Get("time_upgrade_min")
                    });
                }
                else if (Mercenary_Upgrade.Timer_1 < 3600f)
                {
                    Game_Control.GC.Text_Timer_Left.text = string.Concat(new object[]
                    {
                        Mercenary_Upgrade.Time_Min,
                        Localization.Get("time_upgrade_min"),
                        Mercenary_Upgrade.Time_Sec,
                        Localization.Get("time_upgrade_sec")
                    });
                }
                // This runs after the hour and minute branches, so under a minute it replaces
                // their text with seconds only.
                if (Mercenary_Upgrade.Timer_1 < 60f)
                {
                    Game_Control.GC.Text_Timer_Left.text = string.Concat(new object[]
                    {
                        Mercenary_Upgrade.Time_Sec,
                        Localization.Get("time_upgrade_sec")
                    });
                }
                // Fill is the elapsed share. With 600 s in total and 150 s left, (600 - 150) / 600
                // = 0.75.
                Game_Control.GC.Slider_Timer_Train.fillAmount = (Mercenary_Upgrade.Timer_1_Default - Mercenary_Upgrade.Timer_1) / Mercenary_Upgrade.Timer_1_Default;
                Game_Control.GC.Text_Crystal_Fast_Training.text = string.Concat(new object[]
                {
                    "[b]",
                    Mercenary_Upgrade.NeedCrystalsForFastUpgrade_1,
                    " / ",
                    Game_Control.Crystals
                });
                // The fast-upgrade button's collider and sprite change only when affordability
                // flips, not on every frame.
                if (Game_Control.Crystals < Mercenary_Upgrade.NeedCrystalsForFastUpgrade_1)
                {
                    if (this.Collider_Fast_Upgrade.enabled)
                    {
                        this.Collider_Fast_Upgrade.enabled = false;
                        this.Collider_Fast_Upgrade.GetComponent<UISprite>().spriteName = "Button Turquoise A2_black";
                    }
                }
                else if (!this.Collider_Fast_Upgrade.enabled)
                {
                    this.Collider_Fast_Upgrade.enabled = true;
                    this.Collider_Fast_Upgrade.GetComponent<UISprite>().spriteName = "Button Turquoise A2";
                }
            }
            // The small bar advances only while the skills panel and its text are active.
            if (this.Panel_Skills.activeSelf && this.Text_Skills.activeSelf)
            {
                this.Slider_Mini_upgrade_merc_1.fillAmount = (Mercenary_Upgrade.Timer_1_Default - Mercenary_Upgrade.Timer_1) / Mercenary_Upgrade.Timer_1_Default;
            }
        }
        else if (Game_Control.GC.AllMercenary[Mercenary_Upgrade.numberUnit_Upgrade + 1].is_upgrade_process)
        {
            this.UpgradeComplete();
        }
    }

    /// <summary>
    /// Restores the saved countdown after Awake has restored the slot. To resume, it needs
    /// Mercenary.SelectedUpgrade_1 to already reference the upgrading unit.
    /// </summary>
    private void Start()
    {
        Mercenary_Upgrade.Timer_1 = ObscuredPrefs.GetFloat("Timer_1_Update_Merc", 0f);
        Mercenary_Upgrade.Timer_1_Default = ObscuredPrefs.GetFloat("Timer_1_Update_Merc_Default", 0f);
        if (Mercenary_Upgrade.Timer_1 > 0f)
        {
            NGUITools.SetActive(Game_Control.GC.Button_StartTraining, false);
            NGUITools.SetActive(Game_Control.GC.Button_FastTraining, true);
            NGUITools.SetActive(this.Slider_Mini_upgrade_merc_1.gameObject, true);
            this.Slider_Mini_upgrade_merc_1.transform.parent = Mercenary.SelectedUpgrade_1.Skill_ramka_dublicate.transform;
            this.Slider_Mini_upgrade_merc_1.transform.localPosition = this.Position_Slider_Mini_upgrade_merc;
        }
    }

    /// <summary>
    /// Seconds left in the current upgrade, and 0 when none is running.
    /// </summary>
    public static ObscuredFloat Timer_1;

    /// <summary>
    /// Full length of the current upgrade, used as the divisor for both progress fills.
    /// </summary>
    public static ObscuredFloat Timer_1_Default;

    public static Mercenary_Upgrade MU;

    /// <summary>
    /// Zero-based slot being upgraded, which is kept after completion until the next start.
    /// </summary>
    public static ObscuredInt numberUnit_Upgrade;

    public static ObscuredInt NeedCrystalsForFastUpgrade_1;

    public static ObscuredFloat Time_Hour;

    public static ObscuredFloat Time_Min;

    public static ObscuredFloat Time_Sec;

    /// <summary>
    /// Local offset of the small progress bar inside the unit's frame after reparenting.
    /// </summary>
    private Vector2 Position_Slider_Mini_upgrade_merc = new Vector2(0f, -44.4f);

    /// <summary>
    /// Its enabled state and sprite show whether the player can afford a fast upgrade.
    /// </summary>
    public BoxCollider Collider_Fast_Upgrade;

    public GameObject Znak_Upgrade_Merc;

    public GameObject Text_Skills;

    public GameObject Panel_Skills;

    public UISprite Slider_Mini_upgrade_merc_1;
}
