/*
 * Item subtype whose presence in possessions satisfies HasVehicle.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Item", menuName = "Item/Vehicle", order = 0)]
public class Vehicle : Item
{

}
