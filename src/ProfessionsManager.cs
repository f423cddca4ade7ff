/*
 * Filters the professions the current protagonist can take, holds the fired event, and quits a job
 * by moving the set-aside AP back, e.g. 5 AP with 3 aside becomes 8 with 0.
 */
using System.Collections.Generic;
using UnityEngine;

public class ProfessionsManager : MonoBehaviour
{
	public List<Profession> professions;
	public FiredEvent firedEvent;

	public List<Profession> AvailableProfessions()
	{
		return professions.FindAll(x => x.CanTake(Manager.Game.Protagonist));
	}

	// The points set aside for the job come back.
	public void QuitProfession(Protagonist protagonist)
	{
		protagonist.Job = null;
		protagonist.ActionPoints += protagonist.actionPointsInProfession;
		protagonist.actionPointsInProfession = 0;
	}
}
