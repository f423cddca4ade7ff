/*
 * An event that asks the protagonist to pay cost for a chance to win, then shows a follow-up event
 * for winning, losing or refusing.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Scam", menuName = "Random Event/Scam")]
public class ScamEvent : RandomEvent
{
    public int cost;
    public float winProbability;
    public RandomEvent acceptEventWin;
    public RandomEvent acceptEventLose;
    public RandomEvent refuseEvent;

    public override bool CanOccur(Protagonist protagonist)
    {
        // Only offered when money covers cost, so paying at that moment cannot go below zero.
        return protagonist.possessions.Money >= cost;
    }

    public override void Resolve(Protagonist protagonist, int choice)
    {
        // Choice 0 accepts; every other choice counts as refusing.
        if (choice == 0) {
            protagonist.possessions.Money -= cost;
            Manager.UI.ShowProtagonist(protagonist);
            // Range(0, 100) yields 0 to 99, so winProbability acts as a percentage: 30 wins on
            // rolls 0 to 29.
            if (Random.Range(0, 100) < winProbability)
                Manager.RandomEvents.ShowRandomEvent(protagonist, acceptEventWin);
            else
                Manager.RandomEvents.ShowRandomEvent(protagonist, acceptEventLose);
        }
        else
            Manager.RandomEvents.ShowRandomEvent(protagonist, refuseEvent);
    }
}
