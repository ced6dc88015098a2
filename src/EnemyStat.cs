/*
 * Builds a static table of enemy hit points as obscured strings, filled when scene 0 loads and
 * shared through the class.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class EnemyStat : MonoBehaviour
{
    /// <summary>
    /// Indexed by level, 0 through 5000.
    /// </summary>
    public static ObscuredString[] HP = new ObscuredString[5001];

    private void Awake()
    {
        if (Application.loadedLevel == 0)
        {
            FillHitPoints();
        }
    }

    private void Start()
    {
    }

    private void FillHitPoints()
    {
        HP[0] = "10";
        HP[1] = "27";
        HP[2] = "46";
        HP[3] = "71";
        HP[4] = "105";
        HP[5] = "155";
        HP[6] = "228";
        HP[7] = "338";
        HP[8] = "510";
        HP[9] = "772";
        HP[10] = "1200";
        HP[11] = "1870";
        double value = 0d;
        double previous = 1870d;
        // Each later level is the previous value times 1.18f, rounded up: 1870 times 1.18 is about
        // 2206.6, which becomes 2207.
        for (int level = 12; level < 5001; level++)
        {
            value = System.Math.Ceiling(previous * 1.18f);
            previous = value;
            HP[level] = value.ToString();
        }
    }
}
