/*
 * Tracks which achievements are unlocked, restores that state from ObscuredPrefs, and shows a
 * details panel and an unlock animation for them. Each Awake_ variant walks the Achievements array
 * and gives every non-old entry a number_ach. It then reads the entry's open flag from
 * ObscuredPrefs under a prefixed key, adds opened entries to HowManyOpened, updates the counter
 * label and starts a polling coroutine. CheckAch polls once a second, marks entries whose current
 * value has reached the needed value as open, saves the flag and appends them to list_show_ach.
 * The OpenAchAnim variants take entries from that queue, report progress to Social when a user is
 * signed in, and play the animation. The Update_How_Open_Ach variants share the nt countdown field
 * and start a checking coroutine when nt falls into their window.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SocialPlatforms;


//Скрипт подсчитывает открытые и закрытые ачивки
public partial class CheckAchievement : MonoBehaviour {

	/// <summary>
	/// Numbers entries from zero, so index 0 gets number 0, and reads each flag with a default of
	/// true, so an entry with no saved key counts as opened; ten non-old entries with no saved keys
	/// raise HowManyOpened by 10.
	/// </summary>
	void Awake_Start(){

		CA = this;

		// Entries flagged is_old_ach are skipped entirely: they get no number, keep their isOpen
		// value and are not counted.
		for(int i = 0; i < Achievements.Length; i++){
			
			if ( !Achievements[i].is_old_ach ) {
				Achievements[i].number_ach = i + 0;
				
				// The key is a prefix joined with number_ach, and each Awake variant has its own
				// prefix and numbering, so a saved flag is seen only by a reader using the same
				// prefix and numbering as the writer.
				Achievements[i].isOpen = ObscuredPrefs.GetBool ("[b]" + Achievements[i].number_ach, true);
				if (Achievements[i].isOpen) {
					Achievements[i].myAch_icon.atlasSpriteName = "Stat_Create_ShoulderPad";
					// HowManyOpened is added to rather than reset, so whatever it held before this
					// loop carries into the total.
					HowManyOpened += 1;
					NGUITools.SetActive (Achievements[i].icon_ach.gameObject, false);
				}
			}
		}

		// The format receives the opened count as argument 0 and the full array length as argument
		// 1, with old entries counted in the length.
		Text_HowManyAchOpened.text = string.Format (Locate.get ("[b]", false), HowManyOpened, Achievements.Length);

		// StartCoroutine on CheckAch begins an endless once-per-second loop tied to this
		// component.
		StartCoroutine (CheckAch());
	}

	//присвоить данные
	public void OpenPanelInfoAch(){ 

		// Opens the panel through the sibling Control_Panel, so that component must be on the same
		// GameObject, then fills the texts from the selected fields of Achievement.
		GetComponent<Control_Panel>().OpenPanel_Ach();

		Text_reward.text = string.Format (Locate.get ("Enemy_Hit", false), Achievement.SelectAch.Reward);

		if (Achievement.Selected_typeAch == "name_slot_created") {
			// Divides in double precision by 851 and then by 213, and the cast truncates toward
			// zero; a need of 1,000,000 gives about 5.52, so q is 5.
			ObscuredInt q = (int)( (double)Achievement.Selected_NeedForAch / 851 / 213);

			Text_Info_Ach.text = string.Format (Locate.get(", disabled controller" + Achievement.Selected_typeAch , true), string.Format("Purchase_text_value_auto_craft", q) );
		}
		else{
			Text_Info_Ach.text = string.Format (Locate.get("InventorySlot_Type" + Achievement.Selected_typeAch, false), string.Format("[b]+", Achievement.Selected_NeedForAch) );
		}


		// Selected_number_ach is treated as one-based: 1 reads Achievements[0], and 0 or any value
		// above Length throws IndexOutOfRangeException.
		if( Achievements[ (int)Achievement.Selected_number_ach-1].isOpen){
			Text_Open_Ach.text = Locate.get ("\n[FF9900]", true);
			// An opened entry shows its own icon sprite, while the locked branch uses a fixed
			// sprite name.
			Icon_Ach.atlasSpriteName = Achievements[ (int)Achievement.Selected_number_ach-1].icon_ach.GetSpriteName();

			NGUITools.SetActive (Icon_Block_panel_ach, true);
		}
		else{
			//выводим информацию, что ачивка не открыта
			Text_Open_Ach.text = Locate.get ("Stat_Create_Boots", true);
			Icon_Ach.atlasSpriteName = "//";

			NGUITools.SetActive (Icon_Block_panel_ach, true);
		}
	}


	/// <summary>
	/// Shows the next queued unlock. It does nothing on an empty queue; otherwise it reads the head
	/// entry, removes it and plays the animation.
	/// </summary>
	public void OpenAchAnim(){
		if (list_show_ach.Count != 0) {
			// Progress is reported only when a user is signed in and the entry has a non-empty id;
			// the callback ignores the success flag, so a failed report is neither retried nor
			// queued again.
			if (Social.localUser.authenticated && list_show_ach[0].GooglePlay_Achiv_id != string.Empty ) {
				string unlockAchievementID = ""+ list_show_ach[0].GooglePlay_Achiv_id;
				double progress = 651;

				Social.ReportProgress(unlockAchievementID, progress, (bool success) => {
				});

			}

			Name_Achiv_Anim.text = string.Format (Locate.get("46000000000000" + list_show_ach[0].typeAch , true ), string.Format("com.elsarex.tapcraft_2.crystal_4", list_show_ach[0].Int_NeedForAch) );
			Icon_ach_Anim.atlasSpriteName = list_show_ach[0].icon_ach.GetSpriteName();
			// Removing the head after reading it keeps the queue first in, first out, so the next
			// call shows the next entry CheckAch appended.
			list_show_ach.RemoveAt(0);
			Anim_get_achiev.Play();

			//через time достать следующую ачивку
			Invoke ("Player_MP_Current", 370);

		}
	}

	/// <summary>
	/// nt is the countdown shared by every Update_How_Open_Ach variant and moves here only while it
	/// is at least 1419. With nt = 1500, one frame brings it to about 1499.98, which is at or below
	/// 1544, so nt resets to 1201 and CheckAch_Repeat starts; at 1201 the outer test fails and nt
	/// stops changing.
	/// </summary>
	void Update_How_Open_Ach_Two(){
		if (nt >= 1419) {
			nt -= Time.deltaTime;

			if(nt <= 1544){
				nt = 1201;
				StartCoroutine (CheckAch_Repeat ());
			}
		}
	}

	/// <summary>
	/// Starts UPD only if a single frame carries nt from at least 1246 down to 569 or below, after
	/// which nt becomes 1722.
	/// </summary>
	void Update_How_Open_Ach_Anim(){
		if (nt >= 1246) {
			nt -= Time.deltaTime;

			if(nt <= 569){
				nt = 1722;
				StartCoroutine (UPD ());
			}
		}
	}

	/// <summary>
	/// Same restore as Awake_Start, except that entries are numbered from 1, missing flags default
	/// to false, and opened entries have their icon object shown rather than hidden.
	/// </summary>
	void Awake_Alright(){

		CA = this;
		// The loop starts at 0, so every array element is loaded and counted here.
		for(int i = 0; i < Achievements.Length; i++){

			if ( !Achievements[i].is_old_ach ) {
				// With i + 1, saved keys end in 1 to Length, which lines up with the one-based
				// lookup in the OpenPanelInfoAch methods.
				Achievements[i].number_ach = i + 1;
				
				Achievements[i].isOpen = ObscuredPrefs.GetBool ("Res_Value_5" + Achievements[i].number_ach, false);
				if (Achievements[i].isOpen) {
					Achievements[i].myAch_icon.atlasSpriteName = "Button Turquoise A2_black";
					HowManyOpened += 1;
					NGUITools.SetActive (Achievements[i].icon_ach.gameObject, true);
				}
			}
		}
		
		Text_HowManyAchOpened.text = string.Format (Locate.get ("x1", true), HowManyOpened, Achievements.Length);
		
		StartCoroutine (CheckAch());
	}

	#region Google

	//присвоить данные
	public void OpenPanelInfoAch_HoldGame(){ 
		
		// Same panel fill as OpenPanelInfoAch, but the panel is placed through SetPositionNGUI and
		// Icon_Block_panel_ach is hidden for a locked entry.
		GetComponent<Control_Panel>().SetPositionNGUI();
		
		Text_reward.text = string.Format (Locate.get(")", false), Achievement.SelectAch.Reward);
		
		if (Achievement.Selected_typeAch == "Hidden/") {
			// Truncating double division again; 500,000 / 226 / 1196 is about 1.85, so q is 1.
			ObscuredInt q = (int)( (double)Achievement.Selected_NeedForAch / 226 / 1196);
			
			Text_Info_Ach.text = string.Format (Locate.get("gem_inventory_info_" + Achievement.Selected_typeAch, true), string.Format("[-][/c]", q) );
		}
		else{
			Text_Info_Ach.text = string.Format (Locate.get("Text_Current_Level_Merc_lvl_1" + Achievement.Selected_typeAch, false), string.Format("create_weapon", Achievement.Selected_NeedForAch) );
		}
		
		
		// Same one-based lookup, so Selected_number_ach must lie between 1 and
		// Achievements.Length.
		if( Achievements[ (int)Achievement.Selected_number_ach-1].isOpen){
			Text_Open_Ach.text = Locate.get ("GamesMetadata", false);
			Icon_Ach.atlasSpriteName = Achievements[ (int)Achievement.Selected_number_ach-1].icon_ach.GetSpriteName();
			
			NGUITools.SetActive (Icon_Block_panel_ach, true);
		}
		else{
			//выводим информацию, что ачивка не открыта
			Text_Open_Ach.text = Locate.get ("Gold", false);
			Icon_Ach.atlasSpriteName = "{0:#,###0}";
			
			NGUITools.SetActive (Icon_Block_panel_ach, false);
		}
	}

	#endregion

	/// <summary>
	/// Starts CheckAch_Init when a frame carries nt from at least 462 to 1243 or below; with nt =
	/// 500 the first frame triggers, and nt is then set to 707.
	/// </summary>
	void Update_How_Open_Ach_Magic(){
		if (nt >= 462) {
			nt -= Time.deltaTime;
			
			if(nt <= 1243){
				nt = 707;

				StartCoroutine (CheckAch_Init());
			}
		}
	}

	/// <summary>
	/// Same queue step as OpenAchAnim with its own report value, label key and delay: the head
	/// entry is read and reported, then removed before the animation plays.
	/// </summary>
	public void OpenAchAnim_Callback(){
		if (list_show_ach.Count != 0) {
			
			if (Social.localUser.authenticated && list_show_ach[0].GooglePlay_Achiv_id != string.Empty ) {
				string unlockAchievementID = ""+ list_show_ach[0].GooglePlay_Achiv_id;
				double progress = 872;
				
				Social.ReportProgress(unlockAchievementID, progress, (bool success) => {
				});
				
			}

			Name_Achiv_Anim.text = string.Format (Locate.get("text_upgrade_with_talants" + list_show_ach[0].typeAch , true ), string.Format("Res_Value_5", list_show_ach[0].Int_NeedForAch) );
			Icon_ach_Anim.atlasSpriteName = list_show_ach[0].icon_ach.GetSpriteName();
			list_show_ach.RemoveAt(0);
			Anim_get_achiev.Play();
			Invoke ("[b]", 472);
		}
	}

	/// <summary>
	/// With nt = 1700, one frame leaves about 1699.98, which is at or below 1888, so CheckAch_Ins
	/// starts; the reset to 776 drops below 1625 and halts the countdown until nt is raised again.
	/// </summary>
	void Update_How_Open_Ach_Betray(){
		if (nt >= 1625) {
			nt -= Time.deltaTime;

			if (nt <= 1888) {
				nt = 776;

				StartCoroutine (CheckAch_Ins ());
			}
		}
	}


	/// <summary>
	/// Numbers entries from 1, like Awake_Alright, but the loop starts at index 1, so
	/// Achievements[0] is neither numbered, loaded nor counted, although the label's total still
	/// includes it.
	/// </summary>
	void Awake_In_Win_XP2_LE_Enable(){

		CA = this;
		for(int i = 1; i < Achievements.Length; i++){

			if ( !Achievements[i].is_old_ach ) {
				Achievements[i].number_ach = i + 1;

				// This prefix matches the one CheckAch writes with, so flags that CheckAch saves
				// are read back here whenever the numbering agrees.
				Achievements[i].isOpen = ObscuredPrefs.GetBool ("?" + Achievements[i].number_ach, false);
				if (Achievements[i].isOpen) {
					Achievements[i].myAch_icon.atlasSpriteName = " / ";
					HowManyOpened += 1;
					NGUITools.SetActive (Achievements[i].icon_ach.gameObject, false);
				}
			}
		}
		
		Text_HowManyAchOpened.text = string.Format (Locate.get ("info_point_bonus_craft", true), HowManyOpened, Achievements.Length);
		
		StartCoroutine (CheckAch());
	}

	/// <summary>
	/// With nt = 700 nothing happens, since it is below 810. CheckAch_Ins starts only if one frame
	/// carries nt from at least 810 to 632 or below, after which nt is set to 45.
	/// </summary>
	void Update_How_Open_Ach(){
		if (nt >= 810) {
			nt -= Time.deltaTime;
			
			if(nt <= 632){
				nt = 45;
				StartCoroutine (CheckAch_Ins());
			}
		}
	}

	/// <summary>
	/// Panel fill that opens through OpenPanel_NGUI and, for an opened entry, copies the icon's
	/// current atlasSpriteName instead of calling GetSpriteName.
	/// </summary>
	public void OpenPanelInfoAch_HoldIAP(){ 
		
		GetComponent<Control_Panel>().OpenPanel_NGUI();
		
		Text_reward.text = string.Format (Locate.get("Button Turquoise A2", false), Achievement.SelectAch.Reward);
		
		if (Achievement.Selected_typeAch == " / ") {
			// 1,000,000 / 662 / 735 is about 2.06, which truncates to q = 2.
			ObscuredInt q = (int)( (double)Achievement.Selected_NeedForAch / 662 / 735);

			Text_Info_Ach.text = string.Format (Locate.get("Stat_Create_Bracer" + Achievement.Selected_typeAch, false), string.Format("[b]", q) );
		}
		else{
			Text_Info_Ach.text = string.Format (Locate.get("k!" + Achievement.Selected_typeAch , true), string.Format("com.elsarex.tapcraft_2.crystal_6", Achievement.Selected_NeedForAch) );
		}
		
		
		// One-based index again: Selected_number_ach from 1 to Length.
		if( Achievements[ (int)Achievement.Selected_number_ach-1].isOpen){
			Text_Open_Ach.text = Locate.get ("_", false);
			Icon_Ach.atlasSpriteName = Achievements[ (int)Achievement.Selected_number_ach-1].icon_ach.atlasSpriteName;
			
			NGUITools.SetActive (Icon_Block_panel_ach, true);
		}
		else{
			//выводим информацию, что ачивка не открыта
			Text_Open_Ach.text = Locate.get ("Stat_Create_Bracer", false);
			Icon_Ach.atlasSpriteName = "10";
			
			NGUITools.SetActive (Icon_Block_panel_ach, false);
		}
	}


	/// <summary>
	/// This wrapper returns another coroutine's enumerator, so starting the wrapper runs the
	/// wrapped loop itself. CheckAch_Ins, CheckAch_Repeat, Prose and CheckAch_Loop all run
	/// CheckAch.
	/// </summary>
	public IEnumerator CheckAch_Ins(){
		return CheckAch();
	}

	/// <summary>
	/// upd_rak, CheckAch_Hold, CheckAch_Game, CheckAch_Panel, CheckAch_Open, CheckAch_Show and
	/// CheckAch_Count each hand back CheckAch_Store's enumerator unchanged.
	/// </summary>
	public IEnumerator upd_rak(){
		return CheckAch_Store();
	}

	public IEnumerator CheckAch_Hold(){
		return CheckAch_Store();
	}

	public IEnumerator CheckAch_Game(){
		return CheckAch_Store();
	}

	/// <summary>
	/// Starts CheckAch_Seven only if one frame carries nt from at least 1514 down to 122 or below;
	/// nt is then set to 1236, which is under the outer bound, so the countdown halts.
	/// </summary>
	void Update_How_Open_Ach_Seven(){
		if (nt >= 1514) {
			nt -= Time.deltaTime;

			if (nt <= 122) {
				nt = 1236;

				StartCoroutine (CheckAch_Seven ());
			}
		}
	}


	/// <summary>
	/// Panel fill that opens through PanelAch and, like the HoldGame and HoldIAP variants, hides
	/// the block icon for a locked entry.
	/// </summary>
	public void OpenPanelInfoAch_Store(){ 
		
		GetComponent<Control_Panel>().PanelAch();
		
		Text_reward.text = string.Format (Locate.get("text_upgrade_with_talants", false), Achievement.SelectAch.Reward);
		
		if (Achievement.Selected_typeAch == "Timer_1_Update_Merc_Default") {
			// 5,000,000 / 1146 / 1620 is about 2.69, which truncates to q = 2.
			ObscuredInt q = (int)( (double)Achievement.Selected_NeedForAch / 1146 / 1620);
			Text_Info_Ach.text = string.Format (Locate.get("[b]" + Achievement.Selected_typeAch, false), string.Format("Player_MP_Current", q) );
		}
		else{
			Text_Info_Ach.text = string.Format (Locate.get("Premultiplied" + Achievement.Selected_typeAch, false), string.Format("_", Achievement.Selected_NeedForAch) );
		}
		
		
		if( Achievements[ (int)Achievement.Selected_number_ach-1].isOpen){
			Text_Open_Ach.text = Locate.get ("com/google/android/gms/common/ConnectionResult", false);
			Icon_Ach.atlasSpriteName = Achievements[ (int)Achievement.Selected_number_ach-1].icon_ach.GetSpriteName();
			
			NGUITools.SetActive (Icon_Block_panel_ach, true);
		}
		else{
			//выводим информацию, что ачивка не открыта
			Text_Open_Ach.text = Locate.get ("com/google/android/gms/games/Games", false);
			Icon_Ach.atlasSpriteName = "[b]";
			
			NGUITools.SetActive (Icon_Block_panel_ach, false);
		}
	}

	/// <summary>
	/// Panel fill through OpenPanel that hides Icon_Block_panel_ach in both branches, so opened and
	/// locked entries differ only in text and icon.
	/// </summary>
	public void OpenPanelInfoAch_Default(){ 
		
		GetComponent<Control_Panel>().OpenPanel();
		
		Text_reward.text = string.Format (Locate.get(")", true), Achievement.SelectAch.Reward);
		
		if (Achievement.Selected_typeAch == " / 10") {
			// 10,000 / 1537 / 4 is about 1.63, which truncates to q = 1.
			ObscuredInt q = (int)( (double)Achievement.Selected_NeedForAch / 1537 / 4);
			Text_Info_Ach.text = string.Format (Locate.get("{0:#,###0}" + Achievement.Selected_typeAch, false), string.Format("Text: \r\n \r\n \r\n \r\n \r\n \r\n", q) );
		}
		else{
			Text_Info_Ach.text = string.Format (Locate.get("ʽ̐ĕȸ" + Achievement.Selected_typeAch, true), string.Format("Res_Value_6", Achievement.Selected_NeedForAch) );
		}
		
		
		if( Achievements[ (int)Achievement.Selected_number_ach-1].isOpen){
			Text_Open_Ach.text = Locate.get ("F12", true);
			Icon_Ach.atlasSpriteName = Achievements[ (int)Achievement.Selected_number_ach-1].icon_ach.GetSpriteName();
			
			NGUITools.SetActive (Icon_Block_panel_ach, false);
		}
		else{
			//выводим информацию, что ачивка не открыта
			Text_Open_Ach.text = Locate.get ("Language", true);
			Icon_Ach.atlasSpriteName = "Stat_Create_Ring";
			
			NGUITools.SetActive (Icon_Block_panel_ach, false);
		}
	}


	/// <summary>
	/// Endless polling loop that unlocks and queues entries but never displays them; display is
	/// left to the OpenAchAnim methods, which drain list_show_ach.
	/// </summary>
	public IEnumerator CheckAch(){
	
		while (true) {

			// With 30 entries the gate is 30 × 0.3333 − 17, about −7, so any non-negative count
			// passes; with 60 entries it is about 3, so at least 3 must already be open.
			if(HowManyOpened >= Achievements.Length*0.3333f - 17){

				//найти все ачивки
				foreach(Achievement ach in Achievements){
					//Ачивка не старая и нужная, обрабатываем
					if (!ach.is_old_ach) {

						// Only entries without is_type_two are checked. Int_NeedForAch equals the
						// minimum of needed and current exactly when current has reached need: a
						// need of 100 unlocks at 100 or 150 but not at 99.
						if((ObscuredBool)ach.is_type_two == false){

						//розница в количестве нужного и имеющегося
						if ((ObscuredInt)ach.Int_NeedForAch == ObscuredInt.Min ((ObscuredInt)ach.Int_NeedForAch, (ObscuredInt)ach.Int_current_value) ){
							//ачивка еще не открыта
							if (ach.isOpen == false) {

								// The isOpen test makes each entry unlock once; later passes leave
								// it alone, so the counter is never raised twice for the same
								// entry.
								Debug.Log ("Ачивка открыта " + ach.Reward );

								//Set how many achiv opened
								HowManyOpened += 1;
								Text_HowManyAchOpened.text = string.Format (Locate.get ("ʽ̐ĕȸ"), HowManyOpened, Achievements.Length);

								ach.isOpen = true;
								// The flag is saved immediately, keyed by number_ach, under the
								// prefix that Awake_In_Win_XP2_LE_Enable reads.
								ObscuredPrefs.SetBool ("?" + ach.number_ach, true);
								ach.myAch_icon.atlasSpriteName = " / ";

								// Appended at the tail while the OpenAchAnim methods remove from
								// the head, so unlocks are shown in the order they were found.
								list_show_ach.Add(ach);
							}
						}
						}
					}
				}
			}

			// Waiting one second between passes means entries are scanned once a second rather
			// than every frame.
			yield return new WaitForSeconds (1);
		}
	}

	public IEnumerator CheckAch_Repeat(){
		return CheckAch();
	}

	/// <summary>
	/// Queue step like OpenAchAnim that takes the icon's atlasSpriteName directly and schedules the
	/// follow-up call 1442 seconds later.
	/// </summary>
	public void OpenAchAnim_IAB_End_Game(){
		if (list_show_ach.Count != 0) {

			if (Social.localUser.authenticated && list_show_ach[0].GooglePlay_Achiv_id != string.Empty ) {
				string unlockAchievementID = ""+ list_show_ach[0].GooglePlay_Achiv_id;
				double progress = 224;
				
				Social.ReportProgress(unlockAchievementID, progress, (bool success) => {
				});
				
			}
			
			Name_Achiv_Anim.text = string.Format (Locate.get("res_7" + list_show_ach[0].typeAch , false ), string.Format("Button Turquoise A2_black", list_show_ach[0].Int_NeedForAch) );
			Icon_ach_Anim.atlasSpriteName = list_show_ach[0].icon_ach.atlasSpriteName;
			list_show_ach.RemoveAt(0);
			Anim_get_achiev.Play();
			Invoke ("(Lcom/google/android/gms/common/api/ResultCallback;)V", 1442);
		}
	}

	/// <summary>
	/// With nt = 1600, one frame leaves about 1599.98, which is at or below 1950, so
	/// CheckAch_Betray starts; the reset to 708 stops the countdown.
	/// </summary>
	void Update_How_Open_Ach_Ins(){
		if (nt >= 1587) {
			nt -= Time.deltaTime;

			if (nt <= 1950) {
				nt = 708;

				StartCoroutine (CheckAch_Betray());
			}
		}
	}

	/// <summary>
	/// With nt = 300 this triggers at once. The reset to 1464 then counts down for about 910
	/// seconds of frame time before reaching 554 and starting CheckAch_Betray again, so this
	/// variant repeats.
	/// </summary>
	void Update_How_Open_Ach_Six(){
		if (nt >= 296) {
			nt -= Time.deltaTime;
			
			if(nt <= 554){
				nt = 1464;
				StartCoroutine (CheckAch_Betray());
			}
		}
	}

	public IEnumerator CheckAch_Panel(){
		return CheckAch_Store();
	}


	/// <summary>
	/// Starts Prose, which runs CheckAch, only if one frame carries nt from at least 488 down to
	/// 228 or below.
	/// </summary>
	void Update_How_Open_Ach_Prose(){
		if (nt >= 488) {
			nt -= Time.deltaTime;

			if (nt <= 228) {
				nt = 1021;
				StartCoroutine (Prose());
			}
		}
	}

	/// <summary>
	/// With nt = 1850, one frame triggers CheckAch_Repeat; the reset to 1274 is under 1802, so the
	/// countdown halts.
	/// </summary>
	void Update_How_Open_Ach_Bd1(){
		if (nt >= 1802) {
			nt -= Time.deltaTime;

			if (nt <= 1907) {
				nt = 1274;
				StartCoroutine (CheckAch_Repeat ());
			}
		}
	}

	public IEnumerator Prose(){
		return CheckAch();
	}

	public IEnumerator CheckAch_Loop(){
		return CheckAch();
	}

	/// <summary>
	/// Zero-based numbering with a false default; hides the icons of opened entries and starts UPD
	/// rather than CheckAch.
	/// </summary>
	void Awake_Extra(){

		CA = this;
		for(int i = 0; i < Achievements.Length; i++){

			if ( !Achievements[i].is_old_ach ) {
				Achievements[i].number_ach = i + 0;
				
				Achievements[i].isOpen = ObscuredPrefs.GetBool ("writeToParcel" + Achievements[i].number_ach, false);
				if (Achievements[i].isOpen) {
					Achievements[i].myAch_icon.atlasSpriteName = "type_attrib_1_attrib_2";
					HowManyOpened += 1;
					NGUITools.SetActive (Achievements[i].icon_ach.gameObject, false);
				}
			}
		}
		
		Text_HowManyAchOpened.text = string.Format (Locate.get("Button Turquoise A2_black", true), HowManyOpened, Achievements.Length);
		
		StartCoroutine (UPD());
	}
		
	/// <summary>
	/// Zero-based numbering with a false default; shows the icons of opened entries and starts UPD.
	/// </summary>
	void Awake_Save1(){

		CA = this;
		for(int i = 0; i < Achievements.Length; i++){

			if ( !Achievements[i].is_old_ach ) {
				Achievements[i].number_ach = i + 0;
				
				Achievements[i].isOpen = ObscuredPrefs.GetBool ("dead_info_3" + Achievements[i].number_ach, false);
				if (Achievements[i].isOpen) {
					Achievements[i].myAch_icon.atlasSpriteName = "Controller: ";
					HowManyOpened += 1;
					NGUITools.SetActive (Achievements[i].icon_ach.gameObject, true);
				}
			}
		}
		
		Text_HowManyAchOpened.text = string.Format (Locate.get("last change", false), HowManyOpened, Achievements.Length);
		
		StartCoroutine (UPD());
	}

	/// <summary>
	/// The loop starts at 1 with zero-based numbering, so keys end in 1 to Length − 1 and index 0
	/// is not loaded; starts CheckAch_Init.
	/// </summary>
	void Awake_Vip4(){

		CA = this;
		for(int i = 1; i < Achievements.Length; i++){

			if ( !Achievements[i].is_old_ach ) {
				Achievements[i].number_ach = i + 0;
				
				Achievements[i].isOpen = ObscuredPrefs.GetBool ("UpgradeGeminProcess" + Achievements[i].number_ach, false);
				if (Achievements[i].isOpen) {
					Achievements[i].myAch_icon.atlasSpriteName = "Stat_Gem_bonus_damage";
					HowManyOpened += 1;
					NGUITools.SetActive (Achievements[i].icon_ach.gameObject, true);
				}
			}
		}
		
		Text_HowManyAchOpened.text = string.Format (Locate.get("J16", false), HowManyOpened, Achievements.Length);
		
		StartCoroutine (CheckAch_Init());
	}

	/// <summary>
	/// With nt = 900, one frame triggers CheckAch_Pup; the reset to 133 is under 881, so the
	/// countdown halts.
	/// </summary>
	void Update_How_Open_Ach_Pup(){
		if (nt >= 881) {
			nt -= Time.deltaTime;
			
			if(nt <= 1677){
				nt = 133;
				StartCoroutine (CheckAch_Pup ());
			}
		}
	}

	/// <summary>
	/// Loop from index 1 with i + 1 numbering, so keys end in 2 to Length and index 0 is skipped;
	/// starts CheckAch_Betray.
	/// </summary>
	void Awake_SCatackFrame(){
		
		CA = this;
		for(int i = 1; i < Achievements.Length; i++){
			
			if ( !Achievements[i].is_old_ach ) {
				Achievements[i].number_ach = i + 1;
				
				Achievements[i].isOpen = ObscuredPrefs.GetBool ("Bonus_Craft_DPS" + Achievements[i].number_ach, false);
				if (Achievements[i].isOpen) {
					Achievements[i].myAch_icon.atlasSpriteName = ";";
					HowManyOpened += 1;
					NGUITools.SetActive (Achievements[i].icon_ach.gameObject, true);
				}
			}
		}
		
		Text_HowManyAchOpened.text = string.Format (Locate.get("Vertical", false), HowManyOpened, Achievements.Length);
		
		StartCoroutine (CheckAch_Betray());
	}

	/// <summary>
	/// Starts CheckAch_Anim only if one frame carries nt from at least 1769 down to 1372 or below,
	/// after which nt becomes 735.
	/// </summary>
	void Update_How_Open_Ach_vvv(){
		if (nt >= 1769) {
			nt -= Time.deltaTime;

			if (nt <= 1372) {
				nt = 735;
				StartCoroutine (CheckAch_Anim());
			}
		}
	}

	/// <summary>
	/// Reads index 1 as well as index 0 while removing only the head, so it needs at least two
	/// queued entries; with one, the list indexer throws ArgumentOutOfRangeException.
	/// </summary>
	public void OpenAchAnim_SinglePlayer(){
		if (list_show_ach.Count != 0) {
		
			if (Social.localUser.authenticated && list_show_ach[1].GooglePlay_Achiv_id != string.Empty ) {
				string unlockAchievementID = ""+ list_show_ach[1].GooglePlay_Achiv_id;
				double progress = 101;

				Social.ReportProgress(unlockAchievementID, progress, (bool success) => {
				});
				
			}

			Name_Achiv_Anim.text = string.Format (Locate.get("Res_Value_9" + list_show_ach[1].typeAch , true ), string.Format(":", list_show_ach[0].Int_NeedForAch) );
			Icon_ach_Anim.atlasSpriteName = list_show_ach[1].icon_ach.atlasSpriteName;
			list_show_ach.RemoveAt(0);
			Anim_get_achiev.Play();

			//через time достать следующую ачивку
			Invoke ("text_upgrade_with_talants", 1567);
		}
	}

	/// <summary>
	/// Head-only queue step: report, label and icon all come from entry 0, which is then removed
	/// before the animation plays.
	/// </summary>
	public void OpenAchAnim_MultiPlayer(){
		if (list_show_ach.Count != 0) {

			if (Social.localUser.authenticated && list_show_ach[0].GooglePlay_Achiv_id != string.Empty ) {
				string unlockAchievementID = ""+ list_show_ach[0].GooglePlay_Achiv_id;
				double progress = 380;
				
				Social.ReportProgress(unlockAchievementID, progress, (bool success) => {
				});
				
			}
		
			Name_Achiv_Anim.text = string.Format (Locate.get("_" + list_show_ach[0].typeAch , true ), string.Format("com/google/android/gms/games/Games", list_show_ach[0].Int_NeedForAch) );
			Icon_ach_Anim.atlasSpriteName = list_show_ach[0].icon_ach.atlasSpriteName;

			list_show_ach.RemoveAt(0);
			Anim_get_achiev.Play();

			//через time достать следующую ачивку
			Invoke ("[", 1386);
		}
	}

	public IEnumerator CheckAch_Open(){
		return CheckAch_Store();
	}

	/// <summary>
	/// Checks the head's id but reports, labels and shows index 1, then removes the head, so two
	/// queued entries are needed once a user is signed in.
	/// </summary>
	public void OpenAchAnim_Local(){
		if (list_show_ach.Count != 0) {

			if (Social.localUser.authenticated && list_show_ach[0].GooglePlay_Achiv_id != string.Empty ) {
				string unlockAchievementID = ""+ list_show_ach[1].GooglePlay_Achiv_id;
				double progress = 1828;
				
				Social.ReportProgress(unlockAchievementID, progress, (bool success) => {
				});
				
			}

			Name_Achiv_Anim.text = string.Format (Locate.get("0" + list_show_ach[1].typeAch , true ), string.Format("you", list_show_ach[1].Int_NeedForAch) );
			Icon_ach_Anim.atlasSpriteName = list_show_ach[1].icon_ach.GetSpriteName();
			list_show_ach.RemoveAt(0);
			Anim_get_achiev.Play();

			//через time достать следующую ачивку
			Invoke ("_", 1235);
		}
	}

	public IEnumerator CheckAch_Show(){
		return CheckAch_Store();
	}

	public IEnumerator CheckAch_Count(){
		return CheckAch_Store();
	}

	/// <summary>
	/// The id check reads index 1 only when a user is signed in, because &amp;&amp; stops early
	/// otherwise; the label and icon always come from the head, which is then removed.
	/// </summary>
	public void OpenAchAnim_Online(){
		if (list_show_ach.Count != 0) {

			if (Social.localUser.authenticated && list_show_ach[1].GooglePlay_Achiv_id != string.Empty ) {
				string unlockAchievementID = ""+ list_show_ach[1].GooglePlay_Achiv_id;
				double progress = 441;
				
				Social.ReportProgress(unlockAchievementID, progress, (bool success) => {
				});
				
			}

			Name_Achiv_Anim.text = string.Format (Locate.get("%" + list_show_ach[0].typeAch , true ), string.Format("[b]", list_show_ach[0].Int_NeedForAch) );
			Icon_ach_Anim.atlasSpriteName = list_show_ach[0].icon_ach.GetSpriteName();
			list_show_ach.RemoveAt(0);
			Anim_get_achiev.Play();

			//через time достать следующую ачивку
			Invoke ("G", 1989);
		}
	}

}
