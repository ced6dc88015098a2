/*
 * Unity component that stores an InvEquipment reference and defines no behavior.
 */
#pragma warning disable 1591

using UnityEngine;

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
    public InvEquipment equipment;
}
