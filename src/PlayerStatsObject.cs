/*
 * Exposes a Java player-statistics object to C# through the JavaObjWrapper base from
 * Google.Developers and the PlayerStats interface. An instance wraps a native handle passed to the
 * constructor. Each instance method forwards to base.InvokeCall with a name string, a signature
 * string and an argument array, and returns the reply as int or float. Static members read
 * class-level values through GetStaticIntField or GetStaticFloatField, using a class path and a
 * field name, and need no instance. The class declares no fields of its own apart from one string
 * constant, so any state lives in the base class.
 */
using System;
using System.Runtime.InteropServices;
using Google.Developers;

/// <summary>
/// Adds only the constructor and thin forwarding members; the JNI calls themselves are made by
/// JavaObjWrapper.
/// </summary>
public class PlayerStatsObject : JavaObjWrapper, PlayerStats
{
	/// <summary>
	/// JNI-style class path with slashes in place of dots; UnsetValue, ParcelableWriteReturnValue
	/// and ContentsFileDescriptor write the same path out literally instead of reading this
	/// constant.
	/// </summary>
	private const string JavaClassName = "com/google/android/gms/games/stats/PlayerStats";

	/// <summary>
	/// Shape shared by the FloatCall members: the first string goes to InvokeCall as the name, the
	/// second as the signature, and the result comes back typed as float.
	/// </summary>
	public float FloatCall01()
	{
		// new object[1] is an array of length one whose single element is null, so one null
		// argument is sent; methods built with new object[0] send no arguments.
		return base.InvokeCall<float>("talant_info_", "Stat_Create_ShinPad", new object[1]);
	}

	/// <summary>
	/// The static IntField and FloatField members take a class path first and a field name second,
	/// and can be called before any PlayerStatsObject exists.
	/// </summary>
	public static int IntField01()
	{
		return JavaObjWrapper.GetStaticIntField("2000000000000000000000000000000", "Button Turquoise A2");
	}

	/// <summary>
	/// Read-only property rather than a method, but still a JNI read on every get, because nothing
	/// is cached here.
	/// </summary>
	public static float UnsetValue
	{
		get
		{
			// Class path and field name here match the constant JavaClassName and the Java field
			// UNSET_VALUE.
			return JavaObjWrapper.GetStaticFloatField("com/google/android/gms/games/stats/PlayerStats", "UNSET_VALUE");
		}
	}

	public float FloatCall02()
	{
		return base.InvokeCall<float>("Stat_Total_Necklace", "Button_Close_Gem_Panel", new object[1]);
	}

	/// <summary>
	/// Same static int lookup as IntField01, with a different pair of strings passed through
	/// unchanged.
	/// </summary>
	public static int IntField02()
	{
		return JavaObjWrapper.GetStaticIntField("{0:#,###0}", "Button Turquoise A2");
	}

	public static int IntField03()
	{
		return JavaObjWrapper.GetStaticIntField("[b]", "D$");
	}

	/// <summary>
	/// Float counterpart of the static int lookups, going through GetStaticFloatField instead.
	/// </summary>
	public static float FloatField01()
	{
		return JavaObjWrapper.GetStaticFloatField("Gold", "Button Turquoise A2");
	}

	public float FloatCall03()
	{
		return base.InvokeCall<float>("Text_Current_Level_Merc_lvl_1", "Curr_Exp_Craft_5", new object[1]);
	}

	public static float FloatField02()
	{
		return JavaObjWrapper.GetStaticFloatField("_count", "[b]");
	}

	public float FloatCall04()
	{
		return base.InvokeCall<float>("168000000000000000000000000000000000", "mp_player", new object[1]);
	}

	public float FloatCall05()
	{
		return base.InvokeCall<float>("Stat_Total_Armor", "LateClosePanel", new object[1]);
	}

	public float FloatCall06()
	{
		return base.InvokeCall<float>("bonus_attrib_", "+", new object[1]);
	}

	public float FloatCall07()
	{
		// Passes new object[0], so no arguments follow the name and signature.
		return base.InvokeCall<float>("{0:#,###0}", "Button Turquoise A2_black", new object[0]);
	}

	public float FloatCall08()
	{
		return base.InvokeCall<float>("m", "type_attrib_7_attrib_1", new object[1]);
	}

	public float FloatCall09()
	{
		return base.InvokeCall<float>("_ClipArgs3", "res_2", new object[0]);
	}

	/// <summary>
	/// Returns the int that the wrapped Java object reports for getNumberOfSessions.
	/// </summary>
	public int GetNumberOfSessions()
	{
		// The JNI descriptor "()I" means no parameters and an int return, which matches the empty
		// argument array and the InvokeCall<int> type argument.
		return base.InvokeCall<int>("getNumberOfSessions", "()I", new object[0]);
	}

	public float FloatCall10()
	{
		return base.InvokeCall<float>("Stat_Create_ShinPad", "Current_progress", new object[1]);
	}

	public float FloatCall11()
	{
		return base.InvokeCall<float>("\u0097ðȰØ", "is_upgrade_process", new object[1]);
	}

	public static int IntField04()
	{
		return JavaObjWrapper.GetStaticIntField("Button Turquoise A2_black", "Crystals");
	}

	public float FloatCall12()
	{
		return base.InvokeCall<float>("you", "Button_Cancel_Craft", new object[1]);
	}

	public float FloatCall13()
	{
		return base.InvokeCall<float>("Language", "[b]", new object[1]);
	}

	/// <summary>
	/// Int counterpart of the FloatCall shape: identical forwarding, but InvokeCall&lt;int&gt; sets
	/// the return type.
	/// </summary>
	public int IntCall01()
	{
		return base.InvokeCall<int>("\n", "|", new object[1]);
	}

	public static int IntField05()
	{
		return JavaObjWrapper.GetStaticIntField("Points_skill_", "{0:#,###0}");
	}

	public float FloatCall14()
	{
		return base.InvokeCall<float>("item_", "ItemCraft_Type", new object[1]);
	}

	public int IntCall02()
	{
		return base.InvokeCall<int>("Button Turquoise A2", "Current_progress", new object[0]);
	}

	public int IntCall03()
	{
		return base.InvokeCall<int>(" (", "Player_MP_Current", new object[0]);
	}

	public static float FloatField03()
	{
		return JavaObjWrapper.GetStaticFloatField(" ", "m#");
	}

	public static int IntField06()
	{
		return JavaObjWrapper.GetStaticIntField("(Lcom/google/android/gms/common/api/GoogleApiClient$OnConnectionFailedListener;)V", "Points_skill_");
	}

	public static float FloatField04()
	{
		return JavaObjWrapper.GetStaticFloatField("]", "Purchase_text_value_warrior");
	}

	public static int IntField07()
	{
		return JavaObjWrapper.GetStaticIntField("0", "InventorySlot_Quality");
	}

	public static float FloatField05()
	{
		return JavaObjWrapper.GetStaticFloatField("d!", "Total_created_craft_item_");
	}

	/// <summary>
	/// Named getter for a float statistic on the wrapped object.
	/// </summary>
	public float GetTotalSpendNext28Days()
	{
		// The descriptor "()F" means no parameters and a float return; for example, a Java float
		// result of 12.5 comes back here as the C# float 12.5.
		return base.InvokeCall<float>("getTotalSpendNext28Days", "()F", new object[0]);
	}

	public static int IntField08()
	{
		return JavaObjWrapper.GetStaticIntField("Button Turquoise A2_black", "InventorySlot_ItemID");
	}

	public float FloatCall15()
	{
		return base.InvokeCall<float>("[S]", "last change", new object[0]);
	}

	public static int IntField09()
	{
		return JavaObjWrapper.GetStaticIntField("Button Turquoise A2", "[b]");
	}

	public float FloatCall16()
	{
		return base.InvokeCall<float>("[b]100%", "timer_ressurect_player", new object[1]);
	}

	public static int IntField10()
	{
		return JavaObjWrapper.GetStaticIntField("[b]", ", ");
	}

	/// <summary>
	/// The strings reach InvokeCall as name and signature in the order written;
	/// GetNumberOfPurchases further down pairs that method name with "()I".
	/// </summary>
	public int IntCall04()
	{
		return base.InvokeCall<int>("com/google/android/gms/common/api/Status", "getNumberOfPurchases", new object[1]);
	}

	public static int IntField11()
	{
		return JavaObjWrapper.GetStaticIntField("(Y)", "_");
	}

	public static int IntField12()
	{
		return JavaObjWrapper.GetStaticIntField("5", "Αȧ¶ǲ");
	}

	/// <summary>
	/// Forwards to getHighSpenderProbability with no arguments and passes the float reply through
	/// unchanged.
	/// </summary>
	public float GetHighSpenderProbability()
	{
		return base.InvokeCall<float>("getHighSpenderProbability", "()F", new object[0]);
	}

	public float FloatCall17()
	{
		return base.InvokeCall<float>("Q!", "Res_Value_1", new object[0]);
	}

	/// <summary>
	/// Int getter in the same form as GetNumberOfSessions, asking the Java object for
	/// getDaysSinceLastPlayed.
	/// </summary>
	public int GetDaysSinceLastPlayed()
	{
		return base.InvokeCall<int>("getDaysSinceLastPlayed", "()I", new object[0]);
	}

	public float FloatCall18()
	{
		return base.InvokeCall<float>("[sup]", "OnNavigate", new object[0]);
	}

	public static int IntField13()
	{
		return JavaObjWrapper.GetStaticIntField("Res_Value_1", "38800000000000000000000000000000000000000000000000000000000");
	}

	public float FloatCall19()
	{
		return base.InvokeCall<float>("item_10_", "an_Slots_inventory_down", new object[1]);
	}

	public float FloatCall20()
	{
		return base.InvokeCall<float>("com/google/android/gms/common/ConnectionResult", "Res_Value_1", new object[0]);
	}

	public static int IntField14()
	{
		return JavaObjWrapper.GetStaticIntField("Stat_Total_Ring", "71");
	}

	public static int IntField15()
	{
		return JavaObjWrapper.GetStaticIntField("[b]", "(Landroid/support/v4/app/FragmentActivity;)V");
	}

	/// <summary>
	/// Hands the native handle to the base class. All InvokeCall members act on the object behind
	/// that pointer, while the static members ignore it.
	/// </summary>
	public PlayerStatsObject(System.IntPtr ptr) : base(ptr)
	{
	}

	/// <summary>
	/// Like FloatCall07, this sends an empty argument array.
	/// </summary>
	public float FloatCall21()
	{
		return base.InvokeCall<float>("com/google/android/gms/games/Games", "F1", new object[0]);
	}

	public float FloatCall22()
	{
		return base.InvokeCall<float>("550000000000", "complete_level", new object[0]);
	}

	public float FloatCall23()
	{
		return base.InvokeCall<float>("10900000000000000000000000000", "[b]", new object[1]);
	}

	public float FloatCall24()
	{
		return base.InvokeCall<float>("gem_", "res_", new object[0]);
	}

	public float FloatCall25()
	{
		return base.InvokeCall<float>("Stat_total_time_in_game", "[b]", new object[1]);
	}

	public static int IntField16()
	{
		return JavaObjWrapper.GetStaticIntField("InventorySlot_gem_inside_type", "com.elsarex.tapcraft_2.crystal_3");
	}

	public float FloatCall26()
	{
		return base.InvokeCall<float>("idle", "Button Turquoise A2", new object[1]);
	}

	public float FloatCall27()
	{
		return base.InvokeCall<float>("Language", "\\", new object[1]);
	}

	public int IntCall05()
	{
		return base.InvokeCall<int>("Num", " / ", new object[0]);
	}

	public float FloatCall28()
	{
		return base.InvokeCall<float>(" / ", "Stat_Create_Bracer", new object[1]);
	}

	public static float FloatField06()
	{
		return JavaObjWrapper.GetStaticFloatField("name_Merc_", "bonus_");
	}

	public float FloatCall29()
	{
		return base.InvokeCall<float>("Button Turquoise A2_black", "(Lcom/google/android/gms/common/api/GoogleApiClient$OnConnectionFailedListener;)Z", new object[1]);
	}

	/// <summary>
	/// Pairs getNumberOfPurchases with "()I", giving a zero-argument call that returns an int.
	/// </summary>
	public int GetNumberOfPurchases()
	{
		return base.InvokeCall<int>("getNumberOfPurchases", "()I", new object[0]);
	}

	public static int IntField17()
	{
		return JavaObjWrapper.GetStaticIntField("Stat_Use_Skill_6", "Crystals");
	}

	public float FloatCall30()
	{
		return base.InvokeCall<float>("Button Turquoise A2_black", "info_point_bonus_craft", new object[0]);
	}

	/// <summary>
	/// Reads getChurnProbability as a float on each call; the result is never stored, so repeated
	/// calls each cross into Java.
	/// </summary>
	public float GetChurnProbability()
	{
		return base.InvokeCall<float>("getChurnProbability", "()F", new object[0]);
	}

	public static int IntField18()
	{
		return JavaObjWrapper.GetStaticIntField("com/google/android/gms/games/Games", "Button Turquoise A2_black");
	}

	public int IntCall06()
	{
		return base.InvokeCall<int>("InventorySlot_Rank", "Purchase_text_value_craft", new object[0]);
	}

	public float FloatCall31()
	{
		return base.InvokeCall<float>("\"\"", "Text_Upgrade_Forge", new object[1]);
	}

	public float FloatCall32()
	{
		return base.InvokeCall<float>("[b]", "Unlit/Transparent Colored", new object[0]);
	}

	public int IntCall07()
	{
		return base.InvokeCall<int>("Text_Current_Level_Merc_lvl_1", "item_2_", new object[0]);
	}

	public float FloatCall33()
	{
		return base.InvokeCall<float>("TimeOffline", "000", new object[1]);
	}

	/// <summary>
	/// Static int field PARCELABLE_WRITE_RETURN_VALUE on the same class as UnsetValue, exposed as a
	/// getter-only property.
	/// </summary>
	public static int ParcelableWriteReturnValue
	{
		get
		{
			return JavaObjWrapper.GetStaticIntField("com/google/android/gms/games/stats/PlayerStats", "PARCELABLE_WRITE_RETURN_VALUE");
		}
	}

	public int IntCall08()
	{
		return base.InvokeCall<int>("InventorySlot_Quality", "[b]", new object[1]);
	}

	public int IntCall09()
	{
		return base.InvokeCall<int>("gem_inventory_info_", "Stat_total_time_in_game", new object[0]);
	}

	public float FloatCall34()
	{
		return base.InvokeCall<float>("[b]", "CANCELED", new object[1]);
	}

	/// <summary>
	/// Static int field CONTENTS_FILE_DESCRIPTOR, read in the same way as
	/// ParcelableWriteReturnValue.
	/// </summary>
	public static int ContentsFileDescriptor
	{
		get
		{
			return JavaObjWrapper.GetStaticIntField("com/google/android/gms/games/stats/PlayerStats", "CONTENTS_FILE_DESCRIPTOR");
		}
	}

	/// <summary>
	/// Named float getter in the same form as GetChurnProbability, using getAverageSessionLength.
	/// </summary>
	public float GetAverageSessionLength()
	{
		return base.InvokeCall<float>("getAverageSessionLength", "()F", new object[0]);
	}

	public int IntCall10()
	{
		return base.InvokeCall<int>("Player_MP_Current", "Res_Value_2", new object[0]);
	}

	public float FloatCall35()
	{
		return base.InvokeCall<float>("InventorySlot_gem_inside_rank", "[b]", new object[1]);
	}

	public float FloatCall36()
	{
		return base.InvokeCall<float>("{0:#0}", "Lcom/google/android/gms/games/multiplayer/realtime/RealTimeMultiplayer;", new object[0]);
	}

	public float FloatCall37()
	{
		return base.InvokeCall<float>("InventorySlot_isGem", "_", new object[1]);
	}

	public static float FloatField07()
	{
		return JavaObjWrapper.GetStaticFloatField("InventorySlot_Rank", "[b]");
	}

	/// <summary>
	/// Static int lookup whose field-name argument is "CREATOR"; the class-path argument is passed
	/// exactly as written.
	/// </summary>
	public static int IntField19()
	{
		return JavaObjWrapper.GetStaticIntField("[b]", "CREATOR");
	}

	/// <summary>
	/// Int call with an empty argument array, the strings being passed as name and signature in the
	/// order written.
	/// </summary>
	public int IntCall11()
	{
		return base.InvokeCall<int>("writeToParcel", "90000000000000000000000000000000000", new object[0]);
	}

	public float FloatCall38()
	{
		return base.InvokeCall<float>("Button Turquoise A2", "_", new object[1]);
	}

	/// <summary>
	/// Forwards getSpendPercentile with "()F" and returns the float unchanged.
	/// </summary>
	public float GetSpendPercentile()
	{
		return base.InvokeCall<float>("getSpendPercentile", "()F", new object[0]);
	}

	public static int IntField20()
	{
		return JavaObjWrapper.GetStaticIntField("ʖïɈǈ", "[b]");
	}

	public int IntCall12()
	{
		return base.InvokeCall<int>(" (0%)", "[b]", new object[1]);
	}

	public int IntCall13()
	{
		return base.InvokeCall<int>("InventorySlot_Attrib_2", " [00FF00FF][b] (+", new object[0]);
	}

	public int IntCall14()
	{
		return base.InvokeCall<int>("name_gem_norm_", " / ", new object[1]);
	}

	public static int IntField21()
	{
		return JavaObjWrapper.GetStaticIntField("[b]", "Button_Close_Gem_Panel");
	}

	public float FloatCall39()
	{
		return base.InvokeCall<float>("Button Turquoise A2_black", "U#", new object[0]);
	}

	public float FloatCall40()
	{
		return base.InvokeCall<float>("Res_Value_1", "talant_info_next_", new object[0]);
	}

	public static float FloatField08()
	{
		return JavaObjWrapper.GetStaticFloatField("\n", "[b]");
	}

	public float FloatCall41()
	{
		return base.InvokeCall<float>("[b][00FF00FF] +25%", "Sound", new object[1]);
	}

	public float FloatCall42()
	{
		return base.InvokeCall<float>("name_", "Tutorial_Step", new object[0]);
	}

	public float FloatCall43()
	{
		return base.InvokeCall<float>("string.Format(2): ", "Tutorial_Step", new object[0]);
	}

	public float FloatCall44()
	{
		return base.InvokeCall<float>("Curr_Exp_Craft_3", "G", new object[1]);
	}

	/// <summary>
	/// Int call in the same form as IntCall04, sending one null argument.
	/// </summary>
	public int IntCall15()
	{
		return base.InvokeCall<int>("AutoCraft_activate", "com/google/android/gms/games/Games", new object[1]);
	}

	public int IntCall16()
	{
		return base.InvokeCall<int>("[b]0 / ", " / ", new object[0]);
	}

	public float FloatCall45()
	{
		return base.InvokeCall<float>("Lcom/google/android/gms/games/leaderboard/Leaderboards;", "%", new object[0]);
	}

	public static int IntField22()
	{
		return JavaObjWrapper.GetStaticIntField("Button Turquoise A2_black", " / 10");
	}

	public int IntCall17()
	{
		return base.InvokeCall<int>("isConnectionFailedListenerRegistered", "(X)", new object[1]);
	}

	/// <summary>
	/// Forwards getSpendProbability with the "()F" descriptor and no arguments.
	/// </summary>
	public float GetSpendProbability()
	{
		return base.InvokeCall<float>("getSpendProbability", "()F", new object[0]);
	}

	public float FloatCall46()
	{
		return base.InvokeCall<float>("Res_Value_7", "Button Turquoise A2_black", new object[1]);
	}

	public float FloatCall47()
	{
		return base.InvokeCall<float>("[/I]", "O#", new object[0]);
	}

	public float FloatCall48()
	{
		return base.InvokeCall<float>(" / ", "147000000000000000000000000000000000000000000000000000000000000000000000", new object[1]);
	}

	public int IntCall18()
	{
		return base.InvokeCall<int>("Button Turquoise A2_black", "_", new object[0]);
	}

	public float FloatCall49()
	{
		return base.InvokeCall<float>("com/google/android/gms/common/ConnectionResult", "{0:#,###0}", new object[1]);
	}

	public float FloatCall50()
	{
		return base.InvokeCall<float>(" [FF6666FF][b] (", "Stat_Use_Skill_5", new object[1]);
	}

	public float FloatCall51()
	{
		return base.InvokeCall<float>("Quality_value", "tutorial_5_1", new object[1]);
	}

	public int IntCall19()
	{
		return base.InvokeCall<int>("res_9", "Button Turquoise A2_black", new object[1]);
	}

	public static int IntField23()
	{
		return JavaObjWrapper.GetStaticIntField("com/google/android/gms/common/ConnectionResult", "_");
	}

	public float FloatCall52()
	{
		return base.InvokeCall<float>("Attack_icon", " +", new object[1]);
	}

	public float FloatCall53()
	{
		return base.InvokeCall<float>("timer_restore_mp", "[b]", new object[0]);
	}

	public float FloatCall54()
	{
		return base.InvokeCall<float>("_count", "ItemCraft_Rank", new object[1]);
	}

	/// <summary>
	/// Sends one null argument, unlike GetChurnProbability, which passes the same method name with
	/// "()F" and no arguments.
	/// </summary>
	public float FloatCall55()
	{
		return base.InvokeCall<float>("getChurnProbability", "CONTENTS_FILE_DESCRIPTOR", new object[1]);
	}

	public int IntCall20()
	{
		return base.InvokeCall<int>("[b]", "J", new object[1]);
	}

	public static float FloatField09()
	{
		return JavaObjWrapper.GetStaticFloatField("Purchase_text_value_auto_warrior", "[C]");
	}

	public float FloatCall56()
	{
		return base.InvokeCall<float>("Button_Close_Gem_Panel", "lvl_gem", new object[0]);
	}

	public float FloatCall57()
	{
		return base.InvokeCall<float>("SERVICE_VERSION_UPDATE_REQUIRED", ")", new object[0]);
	}

	/// <summary>
	/// Static float lookup; both strings go straight to GetStaticFloatField as class path and field
	/// name.
	/// </summary>
	public static float FloatField10()
	{
		return JavaObjWrapper.GetStaticFloatField("\r", "*");
	}

	public float FloatCall58()
	{
		return base.InvokeCall<float>("_count", "Stat_Create_Armor", new object[1]);
	}

	public static int IntField24()
	{
		return JavaObjWrapper.GetStaticIntField("Curr_Exp_Craft_0", " / ");
	}

	public float FloatCall59()
	{
		return base.InvokeCall<float>("Purchase_text_value_warrior", "Button Turquoise A2", new object[1]);
	}

	/// <summary>
	/// Named float getter using getSessionPercentile with "()F", in the same form as the other Get
	/// members.
	/// </summary>
	public float GetSessionPercentile()
	{
		return base.InvokeCall<float>("getSessionPercentile", "()F", new object[0]);
	}

	/// <summary>
	/// Last int call of the FloatCall/IntCall shape, sending an empty argument array.
	/// </summary>
	public int IntCall21()
	{
		return base.InvokeCall<int>("{0:#,###0}", "[b]", new object[0]);
	}

	/// <summary>
	/// Last static int lookup, again taking the class path first and the field name second.
	/// </summary>
	public static int IntField25()
	{
		return JavaObjWrapper.GetStaticIntField("BlackBack_Skill_Panel", "[b]");
	}
}
