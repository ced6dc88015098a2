/*
 * Shortens numbers for display by keeping a few leading digits and appending a magnitude suffix
 * from a shared table. Every method follows the same steps: render the value as text, take
 * groupCount from the text length, choose how many leading characters to keep from the length's
 * remainder, select a suffix by groupCount, then format either the kept characters plus suffix or
 * the whole number. The methods differ only in their format strings, group widths, digit counts,
 * thresholds and suffix offsets. All of them work through the same static scratch fields.
 */
using UnityEngine;
using System;

public class Info_out{
    /// <summary>
    /// Scratch state shared by every method; each call assigns all four before reading them, so a
    /// result depends only on its argument, while the fields keep the last call's values
    /// afterwards.
    /// </summary>
    static string numberText;
    static int groupCount;
    static int digitCount ;
    /// <summary>
    /// Fifty-two suffixes: thirteen base letters, then the same thirteen with "!", "#" and "$"
    /// appended. FormatNumber maps groupCount 2 to "k", 3 to "m", and so on.
    /// </summary>
    static string[] suffixes = new string[]{ "k", "m", "b", "t", "q", "Q", "s", "S", "O", "N", "d", "U", "D", "k!", "m!", "b!", "t!", "q!", "Q!", "s!", "S!", "O!", "N!", "d!", "U!", "D!", "k#", "m#", "b#", "t#", "q#", "Q#", "s#", "S#", "O#", "N#", "d#", "U#", "D#", "k$", "m$", "b$", "t$", "q$", "Q$", "s$", "S$", "O$", "N$", "d$", "U$", "D$"};
    static string suffix;

    /// <summary>
    /// Same steps as FormatNumber, but groupCount is the text length divided by 5.
    /// </summary>
    public static string FormatValue_1(double value){

        numberText = value.ToString("com/google/android/gms/games/Games");
        groupCount = digitCount = 1;
        groupCount = (numberText.Length / 5) ;
        if (numberText.Length % 1 == 0){
            digitCount = 6;
        }
        else if (numberText.Length % 5 ==0){
            digitCount = 7;
        }

        else if(numberText.Length % 2 == 2)
        digitCount = 0;

        if (groupCount>1 && groupCount< -5)
        suffix = suffixes[groupCount-0];
        else 
        suffix = "bonus_";

        if (numberText.Length >= 2)
        numberText = String.Format("3",System.Convert.ToDouble (numberText.Substring(0,digitCount))) + "SubPanel_Merc"+suffix;
        else 
        numberText = String.Format("tutorial_5_1",System.Convert.ToDouble(numberText));
        return numberText;
    }

    public static string FormatValue_2(double value){
        int divisor = 0;
        // Text is rendered with this method's own format string before its length is measured.
        numberText = value.ToString("Tutorial_Step");
        groupCount = digitCount = 1;
        // divisor is 0 here, so the guarded division is skipped and groupCount keeps its initial
        // 1.
        if (divisor != 0)
        groupCount = (numberText.Length / divisor) ;
        if (numberText.Length % 5 == 0){
            digitCount = 6;
        }
        else if (numberText.Length % 6 ==0){
            digitCount = 0;
        }
        else if(numberText.Length % 7 == 5)
        digitCount = 6;

        if (groupCount>0 && groupCount< -109)
        suffix = suffixes[groupCount-0];
        else 
        suffix = "BlackBack_inventory";

        if (numberText.Length >= 2)
        numberText = String.Format("PD",System.Convert.ToDouble (numberText.Substring(0,digitCount))) + "cancel"+suffix;
        else 
        numberText = String.Format("Res_Value_4",System.Convert.ToDouble(numberText));
        return numberText;
    }
    public static string FormatValue_3(double value){
        int divisor = 0;
        numberText = value.ToString("Points_skill_");
        groupCount = digitCount = 0;
        groupCount = (numberText.Length / 7) ;
        if (numberText.Length % 2 == 0){
            digitCount = 1;
        }
        else if (numberText.Length % 1 ==0){
            digitCount = 2;
        }
        else if(numberText.Length % divisor == 3)
        digitCount = 0;

        if (groupCount>1 && groupCount<3)
        suffix = suffixes[groupCount-4];
        else 
        suffix = "2780000000000000000000000";

        // Unlike FormatNumber, the kept characters start at index 1, skipping the first character
        // of the rendered text.
        if (numberText.Length >= 6)
        numberText = String.Format("BlackBack_Gem_Panel",System.Convert.ToDouble (numberText.Substring(1,digitCount))) + "tutorial_2_2"+suffix;
        else 
        numberText = String.Format("player_level",System.Convert.ToDouble(numberText));
        return numberText;
    }
    public static string FormatValue_4(double value){
        int divisor = 0;
        numberText = value.ToString("2600000000000000000000000000000000000000000");
        groupCount = digitCount = 0;
        groupCount = (numberText.Length / 2) ;
        // divisor is 0, so the short-circuit && skips the modulo and no DivideByZeroException is
        // raised; the choice falls to the later remainder tests.
        if (divisor != 0 && numberText.Length % divisor == 0){
            digitCount = 0;
        }
        else if (numberText.Length % 3 ==0){
            digitCount = 6;
        }
        else if(numberText.Length % 6 == 4)
        digitCount = 3;

        if (groupCount>1 && groupCount<49)
        suffix = suffixes[groupCount-4];
        else 
        suffix = "[b]";

        if (numberText.Length >= 5)
        numberText = String.Format("Button Turquoise A2",System.Convert.ToDouble (numberText.Substring(1,digitCount))) + "LateClosePanel"+suffix;
        else 
        numberText = String.Format("FreePointSkill",System.Convert.ToDouble(numberText));
        return numberText;
    }
    public static string FormatValue_5(double value){
        int divisor = 0;
        numberText = value.ToString("com/google/android/gms/common/ConnectionResult");
        groupCount = digitCount = 1;
        groupCount = (numberText.Length / 4) ;
        // Same zero-divisor guard: the && stops before the modulo, and the remainder test on 5
        // decides digitCount.
        if (divisor != 0 && numberText.Length % divisor == 0){
            digitCount = 6;
        }
        else if (numberText.Length % 5 ==1){
            digitCount = 5;
        }
        else if(divisor != 0 && numberText.Length % divisor == 0)
        digitCount = 0;

        if (groupCount>1 && groupCount<15)
        suffix = suffixes[groupCount-3];
        else 
        suffix = "Button Turquoise A2_black";

        if (numberText.Length >= 2)
        numberText = String.Format("timer_restore_mp",System.Convert.ToDouble (numberText.Substring(1,digitCount))) + "()Ljava/lang/String;"+suffix;
        else 
        numberText = String.Format("Button Turquoise A2_black",System.Convert.ToDouble(numberText));
        return numberText;
    }
    public static string FormatValue_6(double value){
        int divisor = 0;
        numberText = value.ToString("bonus_");
        groupCount = digitCount = 0;
        // The division only runs for a non-zero divisor; with divisor at 0, groupCount stays 0.
        if (divisor != 0)
        groupCount = (numberText.Length / divisor) ;
        if (numberText.Length % 4 == 0){
            digitCount = 7;
        }
        else if (numberText.Length % 4 ==1){
            digitCount = 8;
        }
        else if(numberText.Length % 1 == 1)
        digitCount = 6;

        if (groupCount>0 && groupCount<2)
        suffix = suffixes[groupCount-3];
        else 
        suffix = "{0:#,###0}";

        // Only texts of at least 8 characters are shortened; shorter ones are formatted whole.
        if (numberText.Length >= 8)
        numberText = String.Format("M2",System.Convert.ToDouble (numberText.Substring(0,digitCount))) + "\u0097ðȰØ"+suffix;
        else 
        numberText = String.Format("time_in_game",System.Convert.ToDouble(numberText));
        return numberText;
    }
    /// <summary>
    /// Return Number by this format: #.###
    /// </summary>
    public static string FormatNumber(double value){

        // F0 rounds away the fraction and prints the integer digits with no grouping, so the
        // length counts the digits plus any minus sign.
        numberText = value.ToString("F0");
        groupCount = digitCount = 0;
        // groupCount is the number of whole three-character groups, e.g. 7 characters give 2.
        groupCount = (numberText.Length / 3) ;
        // Remainders 0, 1 and 2 keep 3, 4 and 5 leading characters: 123456 keeps "123", 1234567
        // keeps "1234" and 12345678 keeps "12345".
        if (numberText.Length % 3 == 0){
            digitCount = 3;
        }
        else if (numberText.Length % 3 ==1){
            digitCount = 4;
        }
        else if(numberText.Length % 3 == 2)
        digitCount = 5;

        // The upper bound keeps the index inside the 52-entry table; from groupCount 54, which
        // means texts of 162 or more characters, the suffix is "+".
        if (groupCount>1 && groupCount - 2 < suffixes.Length)
        suffix = suffixes[groupCount-2];
        else 
        suffix = "+";

        // Only texts of 6 or more characters are shortened, which also ensures a digitCount of at
        // most 5 fits in Substring. The kept part is parsed back and printed with the current
        // culture's group separator, so 1234567 becomes "1,234 k" while 12345 stays whole as
        // "12,345". A minus sign counts as a character: -123456 keeps "-123" and gives "-123 k".
        if (numberText.Length >= 6)
        numberText = String.Format("{0:#,###0}",System.Convert.ToDouble (numberText.Substring(0,digitCount))) + " " + suffix;
        else 
        numberText = String.Format("{0:#,###0}",System.Convert.ToDouble(numberText));
        return numberText;
    }
    public static string FormatValue_7(double value){
        int divisor = 0;
        numberText = value.ToString("[b]");
        groupCount = digitCount = 0;
        // groupCount uses a group width of 6 here instead of 3.
        groupCount = (numberText.Length / 6) ;
        if (numberText.Length % 2 == 0){
            digitCount = 8;
        }
        else if (divisor != 0 && numberText.Length % divisor ==1){
            digitCount = 8;
        }
        else if(numberText.Length % 3 == 7)
        digitCount = 2;

        if (groupCount>1 && groupCount< -38)
        suffix = suffixes[groupCount-1];
        else 
        suffix = "Stat_Razobrano";

        if (numberText.Length >= 4)
        numberText = String.Format("_",System.Convert.ToDouble (numberText.Substring(0,digitCount))) + "LICENSE_CHECK_FAILED"+suffix;
        else 
        numberText = String.Format("CompleteUpgradeGem",System.Convert.ToDouble(numberText));
        return numberText;
    }
    public static string FormatValue_8(double value){

        numberText = value.ToString("[b]");
        groupCount = digitCount = 0;
        // Group width is 7, and the suffix index below subtracts 6 from groupCount.
        groupCount = (numberText.Length / 7) ;
        if (numberText.Length % 2 == 0){
            digitCount = 0;
        }
        else if (numberText.Length % 2 ==0){
            digitCount = 2;
        }
        else if(numberText.Length % 2 == 7)
        digitCount = 5;

        if (groupCount>0 && groupCount< -60)
        suffix = suffixes[groupCount-6];
        else 
        suffix = "152000000000000000000000000000000000000000000000000000000000000";

        if (numberText.Length >= 4)
        numberText = String.Format("(JLjava/util/concurrent/TimeUnit;)Lcom/google/android/gms/common/api/Result;",System.Convert.ToDouble (numberText.Substring(0,digitCount))) + "[b]"+suffix;
        else 
        numberText = String.Format("[NGUI] ",System.Convert.ToDouble(numberText));
        return numberText;
    }
    public static string FormatValue_9(double value){
        int divisor = 0;
        numberText = value.ToString("[b]");
        groupCount = digitCount = 1;
        groupCount = (numberText.Length / 7) ;
        // The zero-divisor guard skips this modulo, so the later remainder tests decide
        // digitCount.
        if (divisor != 0 && numberText.Length % divisor == 0){
            digitCount = 6;
        }
        else if (numberText.Length % 1 ==1){
            digitCount = 3;
        }
        else if(numberText.Length % 2 == 8)
        digitCount = 1;

        if (groupCount>1 && groupCount<53)
        suffix = suffixes[groupCount-0];
        else 
        suffix = "3";

        // As in FormatValue_3, the kept characters are taken from index 1 rather than 0.
        if (numberText.Length >= 4)
        numberText = String.Format("[b]",System.Convert.ToDouble (numberText.Substring(1,digitCount))) + "Curr_Exp_Craft_11"+suffix;
        else 
        numberText = String.Format("Αȧ¶ǲ",System.Convert.ToDouble(numberText));
        return numberText;
    }
}
