/*
 * Counts down in an obscured float and, each time it drops below zero, resets it and re-keys a
 * fixed set of obscured static values on Game_Control and Control_Click. The first re-key comes
 * about ten seconds after Awake, later ones about every five seconds while the component updates.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class AntiCheat : MonoBehaviour
{
    /// <summary>
    /// Seconds left until the next re-key.
    /// </summary>
    ObscuredFloat OT;

    private void Awake()
    {
        OT = 10;
    }
    private void Update()

    {
        // Subtracts frame time, so the interval follows seconds rather than frames; any overshoot
        // below zero is dropped by the reset to 5.
        OT -= Time.deltaTime;
        if (OT < 0)
        {
            OT = 5;
            // Each call gives the value a new encryption key; the value read back stays the same.
            Game_Control.Crystals.RandomizeCryptoKey();
            Game_Control.Gold.RandomizeCryptoKey();
            Game_Control.Player_HP_Current.RandomizeCryptoKey();
            Game_Control.Player_HP_Max.RandomizeCryptoKey();
            Game_Control.Player_MP_Current.RandomizeCryptoKey();
            Game_Control.Player_MP_Max.RandomizeCryptoKey();
            Game_Control.Player_Level.RandomizeCryptoKey();
            Game_Control.FreePointSkill.RandomizeCryptoKey();
            Control_Click.CurrentExp.RandomizeCryptoKey();
            Control_Click.Damage.RandomizeCryptoKey();
            Control_Click.DPS.RandomizeCryptoKey();
            Game_Control.Res_Value_1.RandomizeCryptoKey();
            Game_Control.Res_Value_2.RandomizeCryptoKey();
            Game_Control.Res_Value_3.RandomizeCryptoKey();
            Game_Control.Res_Value_4.RandomizeCryptoKey();
            Game_Control.Res_Value_5.RandomizeCryptoKey();
            Game_Control.Res_Value_6.RandomizeCryptoKey();
            Game_Control.Res_Value_7.RandomizeCryptoKey();
            Game_Control.Res_Value_8.RandomizeCryptoKey();
            Game_Control.Res_Value_9.RandomizeCryptoKey();
            Control_Click.Current_progress.RandomizeCryptoKey();
            Control_Click.Need_Craft.RandomizeCryptoKey();
            Control_Click.Craft_for_click.RandomizeCryptoKey();

        }
    }
}
