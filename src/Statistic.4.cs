/*
 * Accumulates play time by adding each frame's elapsed seconds to a running total.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Storage;

public partial class Statistic : MonoBehaviour {

    void Update () {
        // Time.deltaTime is seconds since the previous frame, so the sum stays in seconds.
        Stat_Total_Time_In_Game += Time.deltaTime;
    }
}
