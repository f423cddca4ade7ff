/*
 * Base asset for checks on whether a protagonist meets some condition.
 */
using UnityEngine;

public abstract class Condition : ScriptableObject
{
    public abstract bool IsConditionFulfilled(Protagonist protagonist);
}
