/*
 * Loads a persistent random player ID from obscured prefs on Awake, creating and saving one the
 * first time.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class PlayerID : MonoBehaviour
{
    public static ObscuredInt player_id;

    void Awake()
    {
        player_id = ObscuredPrefs.GetInt("Player_id", 0);

        // Zero means no stored ID, so new IDs start at 1; Random.Range excludes int.MaxValue.
        if (player_id == 0)
        {
            // new user - no data available
            player_id = Random.Range(1, int.MaxValue);
            ObscuredPrefs.SetInt("Player_id", player_id);
        }
    }
}
