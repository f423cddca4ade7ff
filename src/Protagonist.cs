/*
 * Player character that counts turns from its own start, refreshes action points each turn, and
 * lets the player move points into a job. NextTurn resets the points, lowers each acquaintance's
 * affinity, settles the job, then shows a random event unless a firing was already shown.
 * GiveBirth creates the next protagonist from a pregnant target.
 */
using System.Collections.Generic;
using UnityEngine;

public class Protagonist : Character
{
	public const int STARTING_AGE = 18;
	public static readonly int BASE_ACTION_POINTS = 10;
	private int startingTurn;
	public Target mother;
	public Profession Job { get; set; }
	public Protagonist PossibleChild { get; set; }
	/// <summary>
	/// Turns since this protagonist started, so a newborn child starts at 0.
	/// </summary>
	public int CurrentTurnProtagonist { get { return Manager.Game.CurrentTurn - startingTurn; } }
	public int actionPointsInProfession = 0;
	
	private int actionPoints;

	public int ActionPoints { get { return actionPoints; } 
		set
		{
			actionPoints = Mathf.Max(0, value);
			// Every write refreshes the display, including each step of the allocation methods.
			Manager.UI.ShowProtagonist(this);
		} 
	}
	public List<Target> Acquaintances { get; set; }

	public Protagonist(string name, int startingTurn) : base(name, STARTING_AGE)
	{
		this.startingTurn = startingTurn;
		Acquaintances = new List<Target>();
		// A fixed birth month of 0 makes Age rise every 12 turns from the start, e.g. 19 after 12
		// turns.
		BirthMonth = 0;
	}
	
	public override void NextTurn()
	{
		// Points reset before JobTurn subtracts the allocation: 10 points with 4 allocated leaves
		// 6 and pays 4 times the salary.
		ActionPoints = BASE_ACTION_POINTS;
		foreach (Target target in Acquaintances)
		{
			target.NextTurn();
		}

		bool randomEvent = false;
		if (Job != null) JobTurn(ref randomEvent);

		if(!randomEvent) Manager.RandomEvents.ShowRandomEvent(this, Manager.RandomEvents.GetRandomEvent(this));
	}

	private void JobTurn(ref bool randomEvent)
	{
		ActionPoints -= actionPointsInProfession;
		possessions.Money += Job.salary * actionPointsInProfession;

		// Firing is considered only when the allocation is under the job minimum; Range(0, 100)
		// yields 0..99, so probability p passes for rolls 0..p.
		if (actionPointsInProfession < Job.minimumActionPoints && Random.Range(0, 100) <= Manager.Professions.firedEvent.probability)
		{
			randomEvent = true;
			Manager.RandomEvents.ShowRandomEvent(this, Manager.Professions.firedEvent);
		}
	}

	public void PerformAction(Action action, object parameter = null)
	{                
		if (!action.IsPossible(this))
		{
			throw new System.Exception("This action is not possible");
		}
		
		action.PerformAction(this, parameter);
	}

	public Protagonist GiveBirth(Target target)
	{
		Characteristics mixC = Characteristics.MixCharacteristics(target.characteristics, characteristics);
		Protagonist protagonist = new Protagonist("Child", Manager.Game.CurrentTurn)
		{
			characteristics = mixC,
			possessions = Possessions.Inherit(this, target)
		};
		protagonist.GenerateBody();
		// Runs after GenerateBody so the body exists, then replaces its color with one parent's at
		// random.
		protagonist.totalBody.Body.color = Random.Range(0, 2) == 1 ? totalBody.Body.color : target.totalBody.Body.color;
		
		protagonist.mother = target;
		// Ends the pregnancy, so CanGiveBirth no longer selects this mother.
		target.StopPregnancy();

		return protagonist;
	}

	public void AddPointToProfession()
	{
		// Each move goes through ActionPoints, so free plus allocated points stay the same total.
		if (actionPoints <= 0) return;
		actionPointsInProfession++;
		ActionPoints--;
	}

	public void RemovePointToProfession()
	{
		if (actionPointsInProfession <= 0) return;
		actionPointsInProfession--;
		ActionPoints++;
	}

	public void Buy(Item item)
	{
		// Throws when money is short; because items is a HashSet, buying an owned item charges
		// again without adding a duplicate.
		if (!item.CanBuy(this)) throw new System.Exception("You don't have enough money");
		possessions.Money -= item.cost;
		possessions.items.Add(item);
		Manager.UI.ShowProtagonist(this);
	}

	public override string ToString()
	{
		string result = "";
		result += $"Beauty: {characteristics.Beauty}\n";
		result += $"Fitness: {characteristics.Fitness}\n";
		result += $"Intelligence: {characteristics.Intelligence}\n";

		return result;
	}
}
