/*
 * An event that finds the first acquaintance of the game's protagonist whose affinity reaches
 * minAffinity and who is not pregnant, then makes her pregnant.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Pregnant", menuName = "Random Event/Pregnant")]
public class PregnantEvent : RandomEvent
{
    public float minAffinity = 90;


    public override bool CanOccur(Protagonist protagonist)
    {
        return PregnantGirl() != null;
    }

    public override void Resolve(Protagonist protagonist, int choice)
    {
        // Repeats the search, so it relies on CanOccur having just returned true.
        PregnantGirl().GetPregnant();
    }

    public override string Message()
    {
        // Fills the {target} placeholder, so it must run while the same acquaintance still
        // matches.
        return message.Replace("{target}", PregnantGirl().name);
    }

    private Target PregnantGirl()
    {
        return Manager.Game.Protagonist.Acquaintances.Find(x => x.Affinity >= minAffinity && !x.Pregnant);
    }
}
