/*
 * Job asset with a salary paid per allocated action point and a minimum allocation. CanTake
 * requires every condition to pass, and it returns true when the list is empty.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "Job", menuName = "Job", order = 0)]
public class Profession : ScriptableObject
{
	public int salary = 10;
	public int minimumActionPoints = 1;
	public List<Condition> conditions;
	
	public bool CanTake(Protagonist protagonist)
	{
		foreach (Condition condition in conditions)
		{
			if (!condition.IsConditionFulfilled(protagonist)) return false;
		}
		return true;
	}
}
