/*
 * Declares private Control_Click fields: a Ray and three ObscuredInt values.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Control_Click
{
	private Ray rb;
	private ObscuredInt rd;
	private ObscuredInt re;
	private ObscuredInt anim_index;
}
