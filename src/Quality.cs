/*
 * Keeps a two-level quality setting (1 high, 0 medium) in obscured prefs and restores it on Awake.
 * Each selector method stores the value, highlights its own button while dimming the other, and
 * switches every effect object on or off.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class Quality : MonoBehaviour
{
    public static ObscuredInt Quality_value;

    public UISprite Button_Quality_High;

    public UISprite Button_Quality_Medium;

    public GameObject[] Effects;

    private void Awake()
    {
        // With no saved key this reads 0, so a first run takes the medium path.
        Quality_value = ObscuredPrefs.GetInt("Quality_value", 0);
        // Any stored value other than 0 or 1 leaves the buttons and effects as they are.
        if (Quality_value == 1)
        {
            SelectQuality_High();
        }
        else if (Quality_value == 0)
        {
            SelectQuality_Medium();
        }
    }

    // Use this for initialization
    private void Start()
    {
    }

    public void SelectQuality_High()
    {
        Quality_value = 1;
        ObscuredPrefs.SetInt("Quality_value", 1);
        Button_Quality_High.spriteName = "Button Turquoise A2";
        Button_Quality_Medium.spriteName = "Button Turquoise A2_black";
        foreach (var t in Effects)
            NGUITools.SetActive(t, true);
    }

    public void SelectQuality_Medium()
    {
        Quality_value = 0;
        ObscuredPrefs.SetInt("Quality_value", 0);
        Button_Quality_Medium.spriteName = "Button Turquoise A2";
        Button_Quality_High.spriteName = "Button Turquoise A2_black";
        foreach (var t in Effects)
            NGUITools.SetActive(t, false);
    }
}
