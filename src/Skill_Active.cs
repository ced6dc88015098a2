/*
 * Runs a skill slot's two-phase countdown each frame unless Control_Click.pause_agress is set: the
 * active timer runs down first, then a restore timer loaded from Skill_Control for this slot.
 * Labels and a fill sprite show the time left. When active time ends, the skill is stopped and the
 * mana cost display hidden. When restore time ends, the game saves, the ready animations play, the
 * mana cost shows again and the component disables itself.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Skill_Active : MonoBehaviour
{
    public ObscuredFloat Timer_Active;
    public ObscuredFloat Timer_Restore;
    public UILabel Text_Timer_Active;
    public UILabel Text_Timer_Restore;
    public Skill_Slots MySkill_Slot;
    public UISprite Sprite_Restore_Skill;
    public Animation Sprite_Ready;

    // Update is called once per frame
    void Update()
    {
        if (!Control_Click.pause_agress)
        {
            if (Timer_Active > 0.0f)
            {
                Timer_Active -= Time.deltaTime;

                Text_Timer_Active.text = "" + Timer_Active;
                // Overwrites the raw value from the line above with minutes and zero-padded
                // seconds, so 125.7 becomes "[b]2:05".
                Text_Timer_Active.text = "[b]" + (int)(Timer_Active / 60f) + ":" + string.Format("{0:#00}", (int)(Timer_Active % 60f));
                if (Timer_Active <= 0.0f)
                {
                    if (GetComponent<Skill_Slots>().Mana_cost_root.activeSelf)
                    {
                        NGUITools.SetActive(GetComponent<Skill_Slots>().Mana_cost_root, false);
                    }
                    NGUITools.SetActive(Text_Timer_Active.gameObject, false);
                    NGUITools.SetActive(Text_Timer_Restore.gameObject, true);

                    Text_Timer_Active.text = "";
                    // Number_Slot counts from one, so slot 1 reads index 0 of the restore
                    // durations.
                    Timer_Restore = Skill_Control.SC.Timer_Restore_Skill[(int)MySkill_Slot.Number_Slot - 1];
                    Skill_Control.SC.StopSkill(MySkill_Slot.Number_Slot);
                }
            }
            else if (Timer_Restore > 0.0f)
            {
                Timer_Restore -= Time.deltaTime;
                Text_Timer_Restore.text = "" + Timer_Restore;
                Text_Timer_Restore.text = "[b]" + (int)(Timer_Restore / 60f) + ":" + string.Format("{0:#00}", (int)(Timer_Restore % 60f));
                // The fill shrinks toward 0 as restore time runs out, so 15 of 60 seconds left
                // gives 0.25.
                Sprite_Restore_Skill.fillAmount = Timer_Restore / Skill_Control.SC.Timer_Restore_Skill[(int)MySkill_Slot.Number_Slot - 1];
                if (Timer_Restore <= 0.0f)
                {
                    Game_Control.GC.Save();
                    GetComponent<Animation>().Play();
                    Sprite_Ready.Play();
                    NGUITools.SetActive(GetComponent<Skill_Slots>().Mana_cost_root, true);

                    NGUITools.SetActive(Text_Timer_Restore.gameObject, false);
                    Text_Timer_Restore.text = "";

                    enabled = false;
                }
            }
            else if (Timer_Restore <= 0.0f)
            {
                // Reached when the component runs with both timers already at or below zero, so
                // the ready state is applied at once.
                Game_Control.GC.Save();
                GetComponent<Animation>().Play();
                Sprite_Ready.Play();
                NGUITools.SetActive(GetComponent<Skill_Slots>().Mana_cost_root, true);

                NGUITools.SetActive(Text_Timer_Restore.gameObject, false);
                Text_Timer_Restore.text = "";

                enabled = false;
            }
        }
    }
}
