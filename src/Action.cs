using UnityEngine;

/// <summary>
/// Base for actions. Costs are deducted here without an IsPossible check; Protagonist.PerformAction
/// runs that check first.
/// </summary>
public abstract class Action : ScriptableObject
{
	public int apCost = 1;
	public int moneyCost = 0;

	// Action made on the protagonist
	public virtual void PerformAction(Protagonist character, object parameter = null)
	{
		character.possessions.Money -= moneyCost;
		character.ActionPoints -= apCost;
	}    

	// If the protagonist possesses enough action points and money to realize this action
    public virtual bool IsPossible(Protagonist character)
    {        
        return character.ActionPoints >= apCost && character.possessions.Money >= moneyCost;
    }
}
