/*
 * Event that can always occur: it adds amount to the protagonist's money and refreshes the
 * protagonist display.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Get Money", menuName = "Random Event/Get Money")]
public class GetMoneyEvent : RandomEvent
{
	public int amount = 1000;
	
	public override bool CanOccur(Protagonist protagonist)
	{
		return true;
	}

	public override void Resolve(Protagonist protagonist, int choice)
	{
		protagonist.possessions.Money += amount;
		Manager.UI.ShowProtagonist(protagonist);
	}
}
