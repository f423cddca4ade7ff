/*
 * Work event that can fire once the points allocated to the job reach severity. Resolving clears
 * both that allocation and the current action points.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Burnout", menuName = "Random Event/Work/Burnout")]
public class BurnOutEvent : RandomEvent
{
	public int severity;
	public override bool CanOccur(Protagonist protagonist)
	{
		return Manager.Game.Protagonist.Job != null && Manager.Game.Protagonist.actionPointsInProfession >= severity;
	}

	public override void Resolve(Protagonist protagonist, int choice)
	{
		protagonist.actionPointsInProfession = 0;
		protagonist.ActionPoints = 0;
	}
}
