/*
 * CanOccur returns false, so this event never qualifies that way; resolving makes the protagonist
 * quit the current profession.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Fired", menuName = "Random Event/Work/Fired")]
public class FiredEvent : RandomEvent
{
	public override bool CanOccur(Protagonist protagonist)
	{
		return false;
	}

	public override void Resolve(Protagonist protagonist, int choice)
	{
		Manager.Professions.QuitProfession(protagonist);
	}
}
