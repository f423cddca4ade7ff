/*
 * Non-player character with affinity clamped to 0..100 that drops each turn, preferences the
 * protagonist may satisfy, an eight-turn pregnancy timer and a call cooldown.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Target : Character
{
	public static readonly float STARTING_AFFINITY = 20.0f;
	public static readonly float MAX_AFFINITY = 100.0f;
	public static readonly float AFFINITY_REDUCTION_PER_MONTH = 0.75f;
	public static readonly int TIME_BETWEEN_CALLS = 3;

	public float Affinity
	{
		get { return affinity; }
		set
		{
			affinity = Mathf.Clamp(value, 0, MAX_AFFINITY);
		}
	}
	/// <summary>
	/// Starts at 20 without going through the setter; at 0.75 per turn, it reaches 0 after 27 turns
	/// with no gains.
	/// </summary>
	private float affinity = STARTING_AFFINITY;

	public bool Pregnant { get; private set; }
	private int pregnancyStart;
	private int lastCall = -1;

	public List<Preference> preferences = new List<Preference>();
	
	public Target() : base(Manager.Name.GetName(), Manager.Name.GetAge(18, 25))
	{
	}

	public bool ArePreferencesMet(Protagonist protagonist)
	{
		foreach (Preference preference in preferences)
		{
			if (!preference.ArePreferencesMet(protagonist)) return false;
		}
		return true;
	}

	public int PreferencesDeficit(Protagonist protagonist)
	{
		// Sums all deficits; characteristic preferences can add negative values.
		return preferences.Aggregate(0, (acc, preference) => acc += preference.Deficit(protagonist));
	}
	
	public override void NextTurn()
	{
		Affinity -= AFFINITY_REDUCTION_PER_MONTH;
	}
	
	
	public void GetPregnant()
	{
		Pregnant = true;
		pregnancyStart = Manager.Game.CurrentTurn;
	}

	public bool CanGiveBirth()
	{
		// A pregnancy starting at turn 10 allows birth from turn 18.
		return Pregnant && (Manager.Game.CurrentTurn - pregnancyStart >= 8);
	}
	
	public void StopPregnancy()
	{
		Pregnant = false;
	}

	public void Call()
	{
		lastCall = Manager.Game.CurrentTurn;
	}

	public bool CanCall()
	{
		// -1 means never called; with a 3-turn gap, a call at turn 5 allows the next one at turn
		// 8.
		return lastCall == -1 || (Manager.Game.CurrentTurn - lastCall >= TIME_BETWEEN_CALLS);
	}
}
