using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Carries no data; applying it only tags the target for reflection lookups.
/// </summary>
public class MarkerAttribute : Attribute
{
}
