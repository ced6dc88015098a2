/*
 * Lets C# code work with an Android Play services status object held on the Java side, built on
 * JavaObjWrapper. A wrapper gets its Java reference in one of two ways: the int, string and
 * PendingIntent constructors pass their arguments to CreateInstance, while the IntPtr constructor
 * hands an existing reference straight to the base class. Instance methods then forward to
 * InvokeCall or InvokeCallVoid with a Java method name, a JNI type descriptor and a boxed argument
 * array. Static properties read fields of the Java class by name through the base class's static
 * field getters. No value is cached here, so every call and every property read goes back across
 * to Java.
 */
using UnityEngine;
using System;
using Google.Developers;

/// <summary>
/// Every instance member needs the base class to already hold a Java reference, so construct
/// through one of the constructors before calling anything.
/// </summary>
public class Status : JavaObjWrapper, IResult
{
	/// <summary>
	/// Slash-separated JNI form of the Java class name, which is the form CreateInstance and the
	/// static field getters receive below.
	/// </summary>
	private const string CLASS_NAME = "com/google/android/gms/common/api/Status";

	public string StringCall1()
	{
		return InvokeCall<System.String>("item_", "Button Turquoise A2", new object[] { null });
	}

	/// <summary>
	/// The descriptor "()Z" means no parameters and a boolean return. The empty argument array
	/// matches that empty parameter list, and JNI finds a method only when both the name and the
	/// descriptor match the Java declaration.
	/// </summary>
	public bool IsSuccess()
	{
		return InvokeCall<System.Boolean>("isSuccess", "()Z", new object[] {  });
	}

	public int IntCall1()
	{
		return InvokeCall<System.Int32>(" / 10", "//", new object[] { null });
	}

	public bool BoolCall1()
	{
		return InvokeCall<System.Boolean>("Stat_Razobrano", "-", new object[] {  });
	}

	public int IntCall2()
	{
		return InvokeCall<System.Int32>("com/google/android/gms/games/stats/PlayerStats", "InventorySlot_type_attrib_3", new object[] { null });
	}

	/// <summary>
	/// Reads the static int field by name on every get, with no caching. The field is a flag value
	/// meant for the flags argument of WriteToParcel.
	/// </summary>
	public static int ParcelableWriteReturnValue
	{
		get
		{
			return GetStaticIntField("com/google/android/gms/common/api/Status", "PARCELABLE_WRITE_RETURN_VALUE");
		}
	}

	public int IntCall3()
	{
		return InvokeCall<System.Int32>("Button Turquoise A2_black", "[SUB]", new object[] {  });
	}

	public bool BoolCall2()
	{
		return InvokeCall<System.Boolean>("Button Turquoise A2", "Text_Bonus_info_5_empty", new object[] {  });
	}

	public bool BoolCall3()
	{
		return InvokeCall<System.Boolean>("J", "Stat_Create_Armor", new object[] {  });
	}

	/// <summary>
	/// Like ParcelableWriteReturnValue, this reads a fresh static int field on every access. The
	/// result is a bit flag of the kind DescribeContents can report.
	/// </summary>
	public static int ContentsFileDescriptor
	{
		get
		{
			return GetStaticIntField("com/google/android/gms/common/api/Status", "CONTENTS_FILE_DESCRIPTOR");
		}
	}

	public bool BoolCall4()
	{
		return InvokeCall<System.Boolean>("English", "Button Turquoise A2_black", new object[] { null });
	}

	public int IntCall4()
	{
		return InvokeCall<System.Int32>("Button Turquoise A2_black", "PARCELABLE_WRITE_RETURN_VALUE", new object[] {  });
	}

	/// <summary>
	/// Same "()Z" shape as IsSuccess, so the argument array must stay empty for the call to match.
	/// </summary>
	public bool IsInterrupted()
	{
		return InvokeCall<System.Boolean>("isInterrupted", "()Z", new object[] {  });
	}

	public string StringCall2()
	{
		return InvokeCall<System.String>("_", " [FF6666FF][b] (", new object[] { null });
	}
	
	/// <summary>
	/// Equality is decided by the Java object's equals, not by C# reference equality between two
	/// wrappers. The single-element array carries other as the one java.lang.Object parameter named
	/// in the descriptor.
	/// </summary>
	public bool JavaEquals(System.Object other)
	{
		return InvokeCall<System.Boolean>("equals", "(Ljava/lang/Object;)Z", new System.Object[] { other});
	}

	public void VoidCall1(System.Object arg, int flags)
	{
		InvokeCallVoid("Points_skill_", ", ", new object[] { null, flags, null, null, null, null, null });
	}

	public string StringCall3()
	{
		return InvokeCall<System.String>("InventorySlot_have_slot_for_gem", "Skill_9_Active", new object[] { null });
	}

	public int IntCall5()
	{
		return InvokeCall<System.Int32>("Curr_Exp_Craft_1", "[b]", new object[] { null });
	}

	public void VoidCall2(System.Object arg, int flags)
	{
		InvokeCallVoid("item_", "equals", new object[] { flags, arg, null, null, null, null });
	}

	/// <summary>
	/// The argument array holds only the boxed status code. Its length and element types are what
	/// set this constructor apart from the two- and three-argument forms, which send the same class
	/// path to CreateInstance.
	/// </summary>
	public Status(int statusCode)
	{
		base.CreateInstance("com/google/android/gms/common/api/Status", new System.Object[] { statusCode});
	}

	public Status StatusCall1()
	{
		return InvokeCall<Status>("Events", "[NGUI] ", new object[] { null });
	}

	public string StringCall4()
	{
		return InvokeCall<System.String>("player_level", "InventorySlot_gem_inside_type", new object[] { null });
	}

	public static string StaticString1
	{
		get
		{
			return GetStaticStringField("\"", "M3");
		}
	}

	public object ObjectCall1()
	{
		return InvokeCall<System.Object>("UpdateAnchors", " (", new object[] { null });
	}

	public static int StaticInt1
	{
		get
		{
			return GetStaticIntField("Lcom/google/android/gms/games/stats/Stats;", " / ");
		}
	}

	public bool BoolCall5()
	{
		return InvokeCall<System.Boolean>("InventorySlot_Rank", "[b]", new object[] {  });
	}

	public string StringCall5()
	{
		return InvokeCall<System.String>("isConnecting", " / 10", new object[] { null });
	}

	public string StringCall6()
	{
		return InvokeCall<System.String>("[b]", "[b]", new object[] { null });
	}

	public void VoidCall3(System.Object arg, int flags)
	{
		InvokeCallVoid("InventorySlot_ItemID", "InventorySlot_gem_inside_type", new object[]{null, flags, null, null, null});
	}

	public static int StaticInt2
	{
		get
		{
			return GetStaticIntField("250", "[-]");
		}
	}

	public bool BoolCall6()
	{
		return InvokeCall<System.Boolean>(" / 10", "J", new object[] { });
	}

	public int IntCall6()
	{
		return InvokeCall<System.Int32>("[/SUP]", "InventorySlot_have_slot_for_gem", new object[] { null });
	}

	public int IntCall7()
	{
		return InvokeCall<System.Int32>("Purchase_text_value_craft", "Res_Value_5", new object[] {  });
	}

	/// <summary>
	/// Returns the Java-side hash ("()I" means no parameters, int result). It does not override C#
	/// GetHashCode, so C# collections keyed on the wrapper will not use it.
	/// </summary>
	public int JavaHashCode()
	{
		return InvokeCall<System.Int32>("hashCode", "()I", new object[] {  });
	}

	public int IntCall8()
	{
		return InvokeCall<System.Int32>("English", "isSuccess", new object[] { null });
	}

	public string StringCall7()
	{
		return InvokeCall<System.String>("180000000000000000", "O!", new object[] { null });
	}

	/// <summary>
	/// The descriptor returns android.app.PendingIntent, but it is surfaced here as a plain object.
	/// Callers must pass it on to Java-facing APIs rather than use it as a C# type.
	/// </summary>
	public object GetResolution()
	{
		return InvokeCall<System.Object>("getResolution", "()Landroid/app/PendingIntent;", new object[] {  });
	}

	public int IntCall9()
	{
		return InvokeCall<System.Int32>("J17", "InventorySlot_type_attrib_5", new object[] { });
	}

	public bool BoolCall7()
	{
		return InvokeCall<System.Boolean>("Lcom/google/android/gms/games/achievement/Achievements;", "hell_quality", new object[] { }
		);
	}

	public bool BoolCall8()
	{
		return InvokeCall<System.Boolean>("OnKey", "Button Turquoise A2_black", new object[] { });
	}

	public static int StaticInt3
	{
		get
		{
			return GetStaticIntField("(RB)", "_");
		}
	}

	public string StringCall8()
	{
		return InvokeCall<System.String>("Leaderboards", "res_", new object[] {  });
	}

	public void VoidCall4(System.Object arg, int flags)
	{
		InvokeCallVoid("[b]100%", "player_level", new object[]{flags, null, null, null, null, null});
	}

	public int IntCall10()
	{
		return InvokeCall<System.Int32>("_", "[c][", new object[]{null});
	}

	public bool BoolCall9()
	{
		return InvokeCall<System.Boolean>("res_7", "Button Turquoise A2", new object[] { });
	}

	public int IntCall11()
	{
		return InvokeCall<System.Int32>("[b]", "Timer_1_Update_Merc", new object[] {  });
	}

	public void VoidCall5(System.Object arg, int flags)
	{
		InvokeCallVoid("CraftInProcess", "[-]", new object[]{flags, arg, null, null, null});
	}

	public string StringCall9()
	{
		return InvokeCall<System.String>("com.google.android.gms.common.api.GoogleApiClient", "Button Turquoise A2", new object[] { null });
	}

	public void VoidCall6(System.Object arg, int flags)
	{
		InvokeCallVoid("_", "()F", new object[] { flags, null, null, null, null, null, null});
	}

	public Status StatusCall2()
	{
		return InvokeCall<Status>("SubPanel_Shoulder Pad", "name_slot_created", new object[] { null });
	}

	public string StringCall10()
	{
		return InvokeCall<System.String>("Res_Value_3", "(RS)", new object[] { null });
	}

	public bool BoolCall10()
	{
		return InvokeCall<System.Boolean>("res_2", "Res_Value_3", new object[] { null });
	}

	public object ObjectCall2()
	{
		return InvokeCall<System.Object>("C", "0", new object[] {  });
	}

	public object ObjectCall3()
	{
		return InvokeCall<System.Object>("InventorySlot_ItemID", "getDaysSinceLastPlayed", new object[] { null });
	}

	public bool BoolCall11()
	{
		return InvokeCall<System.Boolean>("getStatusCode", "Curr_Exp_Craft_11", new object[] { });
	}

	public bool BoolCall12(System.Object arg)
	{
		object[] args = new object[1];
		args[0] = arg;
		return InvokeCall<System.Boolean>("Premultiplied", "{0:#00}", args);
	}

	public bool BoolCall13()
	{
		return InvokeCall<System.Boolean>("MaxLevel", "Stat_Gem_bonus_gold", new object[] { null });
	}

	public static int StaticInt4
	{
		get
		{
			return GetStaticIntField("[b]", "Button Turquoise A2");
		}
	}

	public string StringCall11()
	{
		return InvokeCall<System.String>("Stat_Gem_bonus_craft", "break_item", new object[] { });
	}

	public static string StaticString2
	{
		get
		{
			return GetStaticStringField("Curr_Exp_Craft_7", "_MainTex");
		}
	}

	public Status StatusCall3()
	{
		return InvokeCall<Status>("LS", "Button Turquoise A2_black", new object[] { });
	}

	public bool BoolCall14()
	{
		return InvokeCall<System.Boolean>(")", "Button_empty_inside", new object[] {});
	}

	public void VoidCall7(System.Object arg, int flags)
	{
		InvokeCallVoid("[b]", "(LS)", new object[] { null, flags, null });
	}

	public static string NullValue
	{
		get
		{
			return GetStaticStringField("com/google/android/gms/common/api/Status", "NULL");
		}
	}

	public int IntCall12()
	{
		return InvokeCall<System.Int32>("%20", "Stat_Use_Skill_8", new object[] {  });
	}

	public static int StaticInt5
	{
		get
		{
			return GetStaticIntField("InventorySlot_type_attrib_3", "Russian");
		}
	}

	public static int StaticInt6
	{
		get
		{
			return GetStaticIntField("InventorySlot_type_attrib_3", "item_11_");
		}
	}

	public void VoidCall8(System.Object arg, int flags)
	{
		InvokeCallVoid("Text_Bonus_info_1_empty", "hasConnectedApi", new object[]{null, flags, null, null, null, null});
	}

	public static int StaticInt7
	{
		get
		{
			return GetStaticIntField("Stat_GemCreate", "hp_player");
		}
	}

	public static int StaticInt8
	{
		get
		{
			return GetStaticIntField("vibrator", "[b]");
		}
	}

	public void VoidCall9(System.Object arg, int flags)
	{
		InvokeCallVoid("com/google/android/gms/common/ConnectionResult", "InventorySlot_Attrib_1", new object[]{ null, flags, null, null, null, null, null, null });
	}

	public bool BoolCall15()
	{
		return InvokeCall<System.Boolean>("Stat_Create_ShinPad", "[b]", new object[] {  });
	}

	public static object StaticObject1
	{
		get
		{
			return GetStaticObjectField<System.Object>("30000000000", "ʾΎʁ˫", "͉ϵþΏ");
		}
	}

	public bool BoolCall16()
	{
		return InvokeCall<System.Boolean>("Stat_Create_Belt", ")", new object[] { null });
	}

	/// <summary>
	/// The descriptor "()Ljava/lang/String;" uses the L...; form for an object return type, and the
	/// result is converted to a C# string by InvokeCall&lt;string&gt;.
	/// </summary>
	public string GetStatusMessage()
	{
		return InvokeCall<System.String>("getStatusMessage", "()Ljava/lang/String;", new object[] {  });
	}

	/// <summary>
	/// The Java return type named in the descriptor is Status itself, so the result comes back
	/// through InvokeCall&lt;Status&gt; as this wrapper type.
	/// </summary>
	public Status getStatus()
	{
		return InvokeCall<Status>("getStatus", "()Lcom/google/android/gms/common/api/Status;", new object[] {  });
	}

	/// <summary>
	/// Another no-argument boolean query. It follows the same pattern as IsSuccess and
	/// IsInterrupted, so any change to its descriptor must keep "()Z".
	/// </summary>
	public bool IsCanceled()
	{
		return InvokeCall<System.Boolean>("isCanceled", "()Z", new object[] {  });
	}

	public static int StaticInt9
	{
		get
		{
			return GetStaticIntField("F0", "FreePointSkill");
		}
	}

	public void VoidCall10(System.Object arg, int flags)
	{
		InvokeCallVoid("Button Turquoise A2_black", "[b]", new object[]{arg, flags, null, null, null, null, null, null});
	}

	/// <summary>
	/// The array order must follow the Java constructor's parameter order of int, String and
	/// PendingIntent. Swapping statusMessage and pendingIntent would describe a constructor that
	/// does not exist. pendingIntent is typed object, so the caller must supply a Java
	/// PendingIntent reference.
	/// </summary>
	public Status(int statusCode, string statusMessage, System.Object pendingIntent)
	{
		base.CreateInstance("com/google/android/gms/common/api/Status", new System.Object[] { statusCode, statusMessage, pendingIntent});
	}

	public bool BoolCall17()
	{
		return InvokeCall<System.Boolean>("Button Turquoise A2", "Stat_Use_Skill_4", new object[] { null });
	}

	public string StringCall12()
	{
		return InvokeCall<System.String>("name_", "[b]0 / ", new object[] { });
	}

	public int IntCall13()
	{
		return InvokeCall<System.Int32>(" +", "type_attrib_3_attrib_1", new object[] { });
	}

	public string StringCall13()
	{
		return InvokeCall<System.String>("Stat_Create_Ring", "Stat_Kill_Monster", new object[] { null });
	}

	public bool BoolCall18(System.Object arg)
	{
		object[] args = new object[1];
		args[0] = arg;
		return InvokeCall<System.Boolean>("res_6", "[b]", args);
	}

	public object ObjectCall4()
	{
		return InvokeCall<System.Object>("Button Turquoise A2_black", "time_upgrade_sec", new object[] {  });
	}

    public static string StaticString3
	{
		get
		{
			return GetStaticStringField("gem_replace", "Gem_ID");
		}
	}

	public bool BoolCall19()
	{
		return InvokeCall<System.Boolean>("Stat_Create_Belt", "com.google.android.gms.common.api.PendingResult", new object[] {  });
	}

	public string StringCall14()
	{
		return InvokeCall<System.String>("Button Turquoise A2_black", " Controller", new object[] { });
	}

	public static string StaticString4
	{
		get
		{
			return GetStaticStringField("com/google/android/gms/games/Games", "b!");
		}
	}

	public bool BoolCall20()
	{
		return InvokeCall<System.Boolean>("Merc_", "getPlayerStats", new object[] { null });
	}

	public static object StaticObject2
	{
		get
		{
			return GetStaticObjectField<System.Object>("talant_info_", " to ", "Q");
		}
	}

	/// <summary>
	/// Two-element form of the constructor, carrying a status code and a message. As with the other
	/// constructors, the class path and the array are all that CreateInstance receives.
	/// </summary>
	public Status(int statusCode, string statusMessage)
	{
		base.CreateInstance("com/google/android/gms/common/api/Status", new System.Object[] { statusCode, statusMessage});
	}

	/// <summary>
	/// Calls Java's toString rather than overriding C# ToString, so string interpolation of the
	/// wrapper does not use this text.
	/// </summary>
	public string JavaToString()
	{
		return InvokeCall<System.String>("toString", "()Ljava/lang/String;", new object[] {  });
	}

	public void VoidCall11(System.Object arg, int flags)
	{
		InvokeCallVoid("Enemy_Hit", "750000000000000000000000000000000000000000000000000", new object[]{flags, null, null, null, null, null});
	}

	public static int StaticInt10
	{
		get
		{
			return GetStaticIntField(" / ", "dead_info_2");
		}
	}

	public bool BoolCall21()
	{
		return InvokeCall<System.Boolean>("CurrentMonsterKill", "[/sub]", new object[] {  });
	}

	public string StringCall15()
	{
		return InvokeCall<System.String>("_", "Box Dark 2", new object[] { null });
	}

	/// <summary>
	/// Uses the three-argument field getter because an object field needs a type descriptor as
	/// well. "Landroid/os/Parcelable$Creator;" is the JNI form of the nested Parcelable.Creator
	/// type, where $ separates the outer and inner class.
	/// </summary>
	public static object Creator
	{
		get
		{
			return GetStaticObjectField<System.Object>("com/google/android/gms/common/api/Status", "CREATOR", "Landroid/os/Parcelable$Creator;");
		}
	}

	public static int StaticInt11
	{
		get
		{
			return GetStaticIntField("API", "[b]");
		}
	}

	public bool BoolCall22()
	{
		return InvokeCall<System.Boolean>("K", "InventorySlot_ItemID", new object[] { });
	}

	public bool BoolCall23(System.Object arg)
	{
		object[] args = new object[1];
		args[0] = arg;
		return InvokeCall<System.Boolean>("you", "Total_created_craft_item_", args);
	}

	public static object StaticObject3
	{
		get
		{
			return GetStaticObjectField<System.Object>("writeToParcel", "UpgradeGeminProcess", "Button Turquoise A2");
		}
	}

	public bool BoolCall24(System.Object arg)
	{
		return InvokeCall<System.Boolean>("Timer_1_Update_Merc_Default", "Packed", new object[]{arg});
	}

	public bool BoolCall25()
	{
		return InvokeCall<System.Boolean>("_", "bonus_4_", new object[] { null });
	}

	public bool BoolCall26(System.Object arg)
	{
		object[] args = new object[1];
		args[0] = arg;
		return InvokeCall<System.Boolean>("create_helmet", "an_ClosePanel", args);
	}

	public bool BoolCall27()
	{
		return InvokeCall<System.Boolean>("Stat_Create_Heroic", "InventorySlot_Attrib_1", new object[] { null });
	}

	public bool BoolCall28(System.Object arg)
	{
		object[] args = new object[1];
		args[0] = arg;
		return InvokeCall<System.Boolean>("no arguments", "Stat_Click_Blacksmith", args);
	}

	/// <summary>
	/// Returns the Java Parcelable contents bit mask, which can be compared against
	/// ContentsFileDescriptor.
	/// </summary>
	public int DescribeContents()
	{
		return InvokeCall<System.Int32>("describeContents", "()I", new object[] {  });
	}

	/// <summary>
	/// Takes an existing Java reference instead of creating one, so no CreateInstance call happens
	/// here. The pointer must refer to a Java Status object for the forwarding methods to resolve.
	/// </summary>
	public Status(IntPtr ptr) : base(ptr)
	{
	}

	public bool BoolCall29()
	{
		return InvokeCall<System.Boolean>("{0:#,###0}", "InventorySlot_gem_inside_type", new object[] {});
	}

	public static object StaticObject4
	{
		get
		{
			return GetStaticObjectField<System.Object>("res_7", "dev.contact@mail.example", "[b]");
		}
	}

	public static int StaticInt12
	{
		get
		{
			return GetStaticIntField("Curr_Exp_Craft_0", "DN");
		}
	}

	public bool BoolCall30()
	{
		return InvokeCall<System.Boolean>("player_level", "com/google/android/gms/common/ConnectionResult", new object[] {  });
	}

	public Status StatusCall4()
	{
		return InvokeCall<Status>("[/i]", "X8", new object[] { null });
	}

	public bool BoolCall31()
	{
		return InvokeCall<System.Boolean>("Tutorial_Step", "[b]", new object[] { null });
	}

	public bool BoolCall32(System.Object arg)
	{
		object[] args = new object[1];
		args[0] = arg;
		return InvokeCall<System.Boolean>("com/google/android/gms/common/ConnectionResult", "x", args);
	}

	public bool BoolCall33()
	{
		return InvokeCall<System.Boolean>(" needs the 'Root For Bounds' parameter to be set", "A", new object[] { null });
	}

	public void VoidCall12(System.Object arg, int flags)
	{
		InvokeCallVoid("Skill_Restore_", "Button Turquoise A2", new object[]{flags, arg, null});
	}

	public bool BoolCall34()
	{
		return InvokeCall<System.Boolean>("[00]", "Language", new object[] { null });
	}

	public Status StatusCall5()
	{
		return InvokeCall<Status>(" Controller", "Button Turquoise A2", new object[] { null });
	}

	public int IntCall14()
	{
		return InvokeCall<System.Int32>("res_9", "InventorySlot_type_attrib_5", new object[] { null });
	}

	public int IntCall15()
	{
		return InvokeCall<System.Int32>("Button_Inventory", "[sub]", new object[] { null });
	}

	public bool BoolCall35()
	{
		return InvokeCall<System.Boolean>("SIGN_IN_FAILED", "item_3_", new object[] { null });
	}

	public int IntCall16()
	{
		return InvokeCall<System.Int32>("[b]", "\n", new object[] { null });
	}

	public Status StatusCall6()
	{
		return InvokeCall<Status>("Stat_total_click_blacksmith", "ƐǶ\u03A2ˬ", new object[] {});
	}

	public bool BoolCall36()
	{
		return InvokeCall<System.Boolean>(" / ", "[B]", new object[] { null});
	}

	public void VoidCall13(System.Object arg, int flags)
	{
		InvokeCallVoid("[b]", "time_upgrade_min", new object[]{flags, null, null});
	}

	public int IntCall17()
	{
		return InvokeCall<System.Int32>("market://details?id=com.elsarex.tapcraft_2", "Res_Value_9", new object[] {});
	}

	public bool BoolCall37()
	{
		return InvokeCall<System.Boolean>(" (SoftClip)", "Button Turquoise A2_black", new object[] { null });
	}

	public string StringCall16()
	{
		return InvokeCall<System.String>("27", "_", new object[] { null });
	}

	public void VoidCall14(System.Object arg, int flags)
	{
		InvokeCallVoid("Alt+", "Total_created_craft_item_", new object[]{flags, arg, null, null, null, null, null, null});
	}

	public void VoidCall15(System.Object arg, int flags)
	{
		object[] args = new object[1];
		args[0] = arg;
		InvokeCallVoid("<null>", "TimeOffline", args);
	}

	public bool BoolCall38()
	{
		return InvokeCall<System.Boolean>("Music", "Text_Level_Merc_update", new object[] {  });
	}

	public bool BoolCall39(System.Object arg)
	{
		object[] args = new object[1];
		args[0] = arg;
		return InvokeCall<System.Boolean>("UpgradeForgeinProcess", "[b]", args);
	}

	/// <summary>
	/// Check this before calling StartResolutionForResult, since the resolution path relies on the
	/// PendingIntent that GetResolution exposes.
	/// </summary>
	public bool HasResolution()
	{
		return InvokeCall<System.Boolean>("hasResolution", "()Z", new object[] {  });
	}

	/// <summary>
	/// The descriptor "()I" returns a Java int, which comes back as a C# int with no range checking
	/// in this wrapper.
	/// </summary>
	public int GetStatusCode()
	{
		return InvokeCall<System.Int32>("getStatusCode", "()I", new object[] {  });
	}

	public static int StaticInt13
	{
		get
		{
			return GetStaticIntField("_", "InventorySlot_Type");
		}
	}

	public int IntCall18()
	{
		return InvokeCall<System.Int32>("Button Turquoise A2_black", "Text_Bonus_info_7_empty", new object[] {  });
	}

	public bool BoolCall40(System.Object arg)
	{
		object[] args = new object[1];
		args[0] = arg;
		return InvokeCall<System.Boolean>("Curr_Exp_Craft_8", "[b]", args);
	}

	public bool BoolCall41()
	{
		return InvokeCall<System.Boolean>("Αȧ¶ǲ", "Curr_Exp_Craft_1", new object[] {  });
	}

	public void VoidCall16(System.Object arg, int flags)
	{
		object[] args = new object[1];
		args[0] = arg;
		InvokeCallVoid("Language", "com/google/android/gms/common/api/Status", args);
	}

	/// <summary>
	/// The descriptor "(Landroid/app/Activity;I)V" takes an Activity and an int and returns void.
	/// activity must therefore be a Java Activity reference, not a Unity or C# object. requestCode
	/// is passed through unchanged so the caller can match the later activity result to this
	/// request.
	/// </summary>
	public void StartResolutionForResult(System.Object activity, int requestCode)
	{
		InvokeCallVoid("startResolutionForResult", "(Landroid/app/Activity;I)V", new System.Object[] { activity, requestCode});
	}

	/// <summary>
	/// The descriptor takes an android.os.Parcel and int flags. parcel must be a Java Parcel
	/// reference, and flags can be ParcelableWriteReturnValue or zero.
	/// </summary>
	public void WriteToParcel(System.Object parcel, int flags)
	{
		InvokeCallVoid("writeToParcel", "(Landroid/os/Parcel;I)V", new System.Object[] { parcel, flags});
	}
}
