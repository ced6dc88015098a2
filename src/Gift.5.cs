/*
 * Starts a download of a gift text file when the component starts and splits the response into
 * lines: title, message, crystal amount and gift code. If the code differs from the stored one and
 * is not "null", it shows the mail button, adds any crystals, refreshes the crystal labels and
 * saves the code.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;

public partial class Gift : MonoBehaviour
{


	IEnumerator Start ()
	{
		WWW request = new WWW(this.Url_Gift + "TAPCRAFT2_All_a.txt");
		yield return request;
		
		if (request.error == null)
		{
			
			// Carriage returns are turned into plain newlines first, so the fixed line indexes
			// work whatever line endings the file uses.
			string[] data = request.text.Replace("\r\n", "\n").Replace("\r", "\n").Split(new string[] { "\n" }, System.StringSplitOptions.None);
			// A code equal to the stored one means this gift was already applied.
			if(this.code!=(ObscuredString)data[3])
			{
				if(data[3] != "null")
				{    
					NGUITools.SetActive(this.Button_Mail, true);
					this.Text_Root_Mail.text = "[b]" + data[0];
					this.Text_Mail.text = data[1];
					if(data[2] != "0")
					{
						NGUITools.SetActive(this.Icon_gift_crystals, true);
						this.Text_Gift_Crystal.text = "[b]+" + data[2];
						Game_Control.Crystals = (ObscuredInt)((int)Game_Control.Crystals + int.Parse(data[2]));
						ObscuredPrefs.SetInt("Crystals", (int)Game_Control.Crystals);
					}
					else
					{
						NGUITools.SetActive(this.Icon_gift_crystals, false);
						this.Text_Gift_Crystal.text = string.Empty;
					}
					Game_Control.GC.Text_Crystal_iap_panel.text = "[b]" + Game_Control.Crystals;
					// The inventory upgrade price is shown as (Warehouse_Max - 19) * 5, so a
					// Warehouse_Max of 23 shows 20.
					Game_Control.GC.Text_Crystal_Upgrade_Inventory.text = "[b]" +  (((int)Game_Control.Warehouse_Max-19)*5) + " / " + Game_Control.Crystals;
					Game_Control.GC.Text_Crystal_Upgrade_Talants.text = "[b]5 / " + Game_Control.Crystals;
					Game_Control.GC.CheckEnoughtCrystal();
					// Storing the code in memory and prefs stops a later start from granting the
					// same gift again.
					this.code = (ObscuredString)data[3];
					ObscuredPrefs.SetString("gift_code_all", data[3]);
				}
			}
		}
	}

}
