/*
 * Items and money owned by a character. Money is clamped at zero, and Inherit builds a child's
 * holdings from both parents.
 */
using System.Collections.Generic;
using UnityEngine;

public class Possessions
{
	public HashSet<Item> items = new HashSet<Item>();
	public static readonly float INHERITANCE_PERCENTAGE = 0.1f;
	private int money;

	public static Possessions Inherit(Protagonist protagonist, Target target)
	{
		Possessions inheritance = new Possessions();
		inheritance.items.UnionWith(protagonist.possessions.items);
		// Items are combined into the child's set and also stay with both parents.
		inheritance.items.UnionWith(target.possessions.items);
		
		// The child gets 10% truncated, and the same amount leaves the protagonist: 1055 money
		// gives 105 and leaves 950.
		inheritance.money = (int) (protagonist.possessions.Money * INHERITANCE_PERCENTAGE);
		protagonist.possessions.Money -= (int) (protagonist.possessions.Money * INHERITANCE_PERCENTAGE);

		return inheritance;
	}

	public int Money
	{
		get { return money; }
		set { money = Mathf.Max(0, value); }
	}

	public bool HasItem(Item item)
	{
		return items.Contains(item);
	}
	
	public bool HasVehicle()
	{
		foreach(Item item in items) 
		{
			// Any item whose runtime type is Vehicle or derives from it counts.
			if (item as Vehicle != null) return true;
		}
		return false;
	}
}
