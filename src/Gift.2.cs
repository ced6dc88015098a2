/*
 * Downloads a per-player text file, and when its fourth line holds a gift code that differs from
 * the stored one and isn't "null", shows the mail, adds any crystals, refreshes crystal labels and
 * saves the code.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Collections;
using UnityEngine;


public partial class Gift : MonoBehaviour
{
	private IEnumerator CheckGift()
	{
		WWW ʿȘȴȘ = new WWW(this.aap + "TAPCRAFT2_a_" + PlayerID.player_id + ".txt");
		yield return ʿȘȴȘ;
		if (ʿȘȴȘ.error == null)
		{
			// Line endings are normalized to "\n" first; the lines are read as title, message,
			// crystal amount and gift code.
			string[] array = ʿȘȴȘ.text.Replace("\r\n", "\n").Replace("\r", "\n").Split(new string[]
			{
				"\n"
			}, StringSplitOptions.None);
			if (this.ϙ̑ˍЭ != array[3] && array[3] != "null")
			{
				NGUITools.SetActive(this.Button_Mail, true);
				this.Text_Root_Mail.text = "[b]" + array[0];
				this.Text_Mail.text = array[1];
				if (array[2] != "0")
				{
					NGUITools.SetActive(this.Icon_gift_crystals, true);
					this.Text_Gift_Crystal.text = "[b]+" + array[2];
					Game_Control.Crystals += int.Parse(array[2]);
					ObscuredPrefs.SetInt("Crystals", Game_Control.Crystals);
				}
				else
				{
					NGUITools.SetActive(this.Icon_gift_crystals, false);
					this.Text_Gift_Crystal.text = string.Empty;
				}
				Game_Control.GC.Text_Crystal_iap_panel.text = "[b]" + Game_Control.Crystals;
				// The upgrade cost is five crystals per warehouse slot above 19; for example, a
				// Warehouse_Max of 21 shows "10 / " plus the balance.
				Game_Control.GC.Text_Crystal_Upgrade_Inventory.text = "[b]" + ((int)Game_Control.Warehouse_Max - 19) * 5 + " / " + Game_Control.Crystals;
				Game_Control.GC.Text_Crystal_Upgrade_Talants.text = "[b]5 / " + Game_Control.Crystals;
				Game_Control.GC.CheckEnoughtCrystal();
				// The code is kept in both the field and prefs, so the same gift isn't granted
				// again on a later check.
				this.ϙ̑ˍЭ = array[3];
				ObscuredPrefs.SetString("gift_code", array[3]);
			}
		}
		yield break;
	}
}
