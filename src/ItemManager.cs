/*
 * Lists the items the given protagonist can buy, in the list's order.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemManager : MonoBehaviour
{
	public List<Item> items;

	public List<Item> GetBuyableItems(Protagonist protagonist)
	{
		return items.FindAll(x => x.CanBuy(protagonist));
	}
}
