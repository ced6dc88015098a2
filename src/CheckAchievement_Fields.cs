/*
 * Declares two private CheckAchievement fields, an obscured flag and a float.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class CheckAchievement : MonoBehaviour
{
	ObscuredBool nu;
	float nt;
}
