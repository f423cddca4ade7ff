/*
 * Event for vehicle owners that removes severity action points and then caps the work allocation
 * to what remains.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Car Accident", menuName = "Random Event/Car Accident")]
public class CarAccidentEvent : RandomEvent
{
    public int severity = 8;
    public override bool CanOccur(Protagonist protagonist)
    {
        return protagonist.possessions.HasVehicle();
    }

    public override void Resolve(Protagonist protagonist, int choice)
    {
        protagonist.ActionPoints -= severity;
        // With 10 points and severity 8, 2 remain; an allocation of 5 then drops to 2 and the free
        // points go to 0.
        if (protagonist.actionPointsInProfession > protagonist.ActionPoints)
        {
            protagonist.actionPointsInProfession = protagonist.ActionPoints;
            protagonist.ActionPoints = 0;
        }
    }
}
