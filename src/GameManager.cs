/*
 * Keeps the month counter, the lineage and the current protagonist. Start creates the first
 * protagonist at turn 0 with a random name and body; AddToLineage makes any added protagonist
 * current with base AP; NextTurn advances the month, then the protagonist, then redraws the HUD.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public int CurrentTurn { get; private set; }
	public Protagonist Protagonist { get; private set; }
	public List<Protagonist> lineage = new List<Protagonist>();

	private void Start()
	{
		Protagonist protagonist = new Protagonist(Manager.Name.GetName(), CurrentTurn);
		protagonist.GenerateBody();
		AddToLineage(protagonist);
	}

	public void AddToLineage(Protagonist protagonist)
	{
		lineage.Add(protagonist);
		Protagonist = protagonist;
		Protagonist.ActionPoints = Protagonist.BASE_ACTION_POINTS;
	}

	public void NextTurn()
	{
		CurrentTurn++;
		Protagonist.NextTurn();
		Manager.UI.ShowProtagonist(Protagonist);
	}
}
