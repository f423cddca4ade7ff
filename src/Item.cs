/*
 * Purchasable asset with a name and a cost; CanBuy only compares the character's money to cost.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Item", menuName = "Item/Common", order = 0)]
public class Item : ScriptableObject
{
	public string name;
	public int cost = 10;

	public bool CanBuy(Character character)
	{
		return character.possessions.Money >= cost;
	}
}
