/*
 * Base asset for random events, holding weight, message, choice labels and cooldown, while
 * subclasses decide when the event may occur and how a choice resolves.
 */
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;

public abstract class RandomEvent : ScriptableObject
{
    public int probability;
    [MultiLineProperty]
    public string message;
    public List<string> choices;
    public int cooldown;
    public abstract bool CanOccur(Protagonist protagonist);
    public abstract void Resolve(Protagonist protagonist, int choice);

    public virtual string Message()
    {
        return message;
    }
}
