/*
 * Holds one achievement's values; Select_Ach copies this instance and its number, type and
 * required amount into static fields that keep the last selection.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class Achievement : MonoBehaviour
{
	public static Achievement SelectAch; 

	public ObscuredInt number_ach;
	
	public static ObscuredInt Selected_number_ach;

	public static ObscuredString Selected_typeAch;

	public static ObscuredDouble Selected_NeedForAch;

	public ObscuredInt Reward;

	public UISprite icon_ach;

	public UISprite myAch_icon;

	public ObscuredBool isOpen;

	public ObscuredBool is_old_ach;

	public ObscuredString typeAch;

	public ObscuredString GooglePlay_Achiv_id;

	public ObscuredInt Int_NeedForAch;

	/// <summary>
	/// Each call overwrites all four static selection fields.
	/// </summary>
	public void Select_Ach ()
	{
		Achievement.SelectAch = this;

		Achievement.Selected_number_ach = this.number_ach;

		Achievement.Selected_typeAch = this.typeAch;

		// The int requirement is widened to double when stored.
		Achievement.Selected_NeedForAch = (int)this.Int_NeedForAch;
	}

	void Start ()
	{
		
	}

	void Awake ()
	{
		
	}
}
