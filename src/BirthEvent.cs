/*
 * Random event offered once an acquaintance's pregnancy is far enough along. Message must run
 * before Resolve, because Message creates the candidate child that Resolve either adds to the
 * lineage or discards.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Birth", menuName = "Random Event/Birth")]
public class BirthEvent : RandomEvent
{
	public override bool CanOccur(Protagonist protagonist)
	{
		return Mother() != null;
	}

	public override void Resolve(Protagonist protagonist, int choice)
	{
		if (choice == 0)
		{
			Manager.Game.AddToLineage(Manager.Game.Protagonist.PossibleChild);
		} else Manager.Game.Protagonist.PossibleChild = null;
	}

	public override string Message()
	{
		Target mother = Mother();
		// Previews the money passed to the child, e.g. 1000 money times 0.1 shows "100".
		string moneyInherit = Mathf.RoundToInt(Manager.Game.Protagonist.possessions.Money * Possessions.INHERITANCE_PERCENTAGE).ToString();
		// GiveBirth also moves the inheritance out of the protagonist's money and ends the
		// mother's pregnancy, so each call to Message has those effects.
		Manager.Game.Protagonist.PossibleChild = Manager.Game.Protagonist.GiveBirth(mother);

		return message.Replace("{protagonist}", Manager.Game.Protagonist.name).Replace("{cost}", moneyInherit)
			.Replace("{child}", "Child characteristics:\n" + Manager.Game.Protagonist.PossibleChild).Replace("{target}", mother.name);
	}

	private Target Mother()
	{
		return Manager.Game.Protagonist.Acquaintances.Find(x => x.CanGiveBirth());
	}
}
