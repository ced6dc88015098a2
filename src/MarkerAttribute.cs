/*
 * Defines an attribute with no members, so applying it only marks the target and carries no data.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// Without an AttributeUsage declaration, it defaults to any target, at most once each, and is
/// inherited.
/// </summary>
public class MarkerAttribute : Attribute
{
}
