/*
 * Locks a magic skill slot until enough locations are complete, then swaps this lock for the skill
 * sprite, and can show a localized message giving the required count.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Block_Magic : MonoBehaviour
{
	public ObscuredInt need_lvl_for_open_slot_magic;
	public GameObject Skill_Sprite;

	public void CheckOpen ()
	{
		// The comparison is >=, so with a threshold of 5 the slot opens as soon as the fifth
		// location is complete.
		if (Game_Control.LocationComplete >= need_lvl_for_open_slot_magic) {
			gameObject.SetActive (false);
			Skill_Sprite.SetActive (true);
		}
	}

	public void Info_block_skill ()
	{
		Game_Control.GC.Dead_Skull.SetActive (false);
		Control_Click.CC.Dead_Info.Stop ();
		Control_Click.CC.Dead_Info.Play ();
		// The required count fills the localized string's format placeholder.
		Control_Click.CC.Text_Dead_On_Boss.text = string.Format (Localization.Get ("block_magic_info", true), need_lvl_for_open_slot_magic);
	}
}
