/*
 * Location actions. The base adds an optional vehicle requirement to the cost checks; one variant
 * raises a stat by a fixed quantity, and the other starts a dialogue with a new or known person.
 */
using UnityEngine;

public abstract class GoToAction : Action
{
	public bool needsVehicle = false;

	public override bool IsPossible(Protagonist character)
	{        
		// Allowed when the costs are covered and either a vehicle is owned or none is required.
		return base.IsPossible(character) && (character.possessions.HasVehicle() || !needsVehicle);
	}
}

[CreateAssetMenu(menuName = "Action/Go to (learn)", fileName = "Go to")]
public class GoToLearn : GoToAction
{
	public Characteristics.Name characteristic;
	public int quantity;

	public override void PerformAction(Protagonist character, object parameter = null)
	{
		// Costs are deducted first; the stat write is clamped, so 95 plus 10 stores 100.
		base.PerformAction(character, parameter);
		// Increase the chosen statistic by the quantity.
		character.characteristics.SetCharacteristicValue(characteristic,
		    character.characteristics.GetCharacteristicValue(characteristic) + quantity);
		Manager.UI.ShowProtagonist(character);
	}
	
}

[CreateAssetMenuAttribute(menuName = "Action/Go to (meet)", fileName = "Go to")]
public class GoToMeet : GoToAction
{	
	public int newEncountersPercentage;

	public DialogueManager.Setting setting;

	public override void PerformAction(Protagonist character, object parameter = null)
	{
		base.PerformAction(character, parameter);
		// With no acquaintances a stranger is always generated. Otherwise Range(0, 100) yields
		// 0..99, and a percentage of 30 passes for rolls 0..30.
		bool newEncounter = character.Acquaintances.Count == 0 || Random.Range(0, 100) <= newEncountersPercentage;
		// Creation of a stranger OR we choose a random aquaintance
        Target target = newEncounter
				? CharacterFactory.GenerateTargetFromPrestige(Random.Range(0f, Characteristics.MAX_PRESTIGE))
				: character.Acquaintances[Random.Range(0, character.Acquaintances.Count)];

		// The conversation flag is true when the person is an existing acquaintance.
		Manager.Dialogue.StartDialogue(target, Manager.Dialogue.GenerateConversation(setting, !newEncounter));
	}

}
