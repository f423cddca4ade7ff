/*
 * An event that is always allowed to occur and whose resolution changes nothing, whatever the
 * choice.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "No Event", menuName = "Random Event/No Event")]
public class NoRandomEvent : RandomEvent
{
    public override bool CanOccur(Protagonist protagonist)
    {
        return true;
    }

    public override void Resolve(Protagonist protagonist, int choice)
    {

    }
}
