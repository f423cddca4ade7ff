/*
 * Builds a random target whose stats roughly add up to the given prestige. Random weights split
 * the prestige across stats, preferences are added by prestige tier, and the body is generated
 * last because it reads Beauty.
 */
using System;
using UnityEngine;

public class CharacterFactory
{
	public static Target GenerateTargetFromPrestige(float prestige)
	{
		// Keeps prestige in 0..5 so each stat share stays near the 0..100 stat range.
		prestige = Mathf.Clamp(prestige, 0, Characteristics.MAX_PRESTIGE);
		Target target = new Target();

		float[] randomList = new float[Characteristics.NB_STATS];
		float randomSum = 0f;

		for (int i = 0; i < randomList.Length; i++)
		{
			randomList[i] = UnityEngine.Random.Range(0f, 1f);
			randomSum += randomList[i];
		}

		int j = 0;
		foreach(Characteristics.Name name in Enum.GetValues(typeof(Characteristics.Name)))
		{
			// Example with 3 stats and equal weights: prestige 5 gives (5/3)·(3/5)·100 = 100 each,
			// prestige 2.5 gives 50; uneven weights can push a share over 100, and SetStat clamps
			// it.
			target.characteristics.SetCharacteristicValue(name,
			// Formula to find the percentage of stat repartition.
				Mathf.CeilToInt((randomList[j] * prestige / randomSum) * ((float)Characteristics.NB_STATS / Characteristics.MAX_PRESTIGE) * Characteristics.MAX_STAT_VALUE));
			j++;
		}
		
		AddPreferencesFromPrestige(target, prestige);
		target.GenerateBody();
		
		return target;
	}

	private static void AddPreferencesFromPrestige(Target target, float prestige)
	{
		// MAX_PRESTIGE / 5 is integer division giving 1: below 1 no preference, 1 to under 3 one,
		// 3 to under 5 two, exactly 5 three.
		if (prestige < Characteristics.MAX_PRESTIGE / 5) return;
		if(prestige >= Characteristics.MAX_PRESTIGE / 5) target.preferences.Add(GenerateRandomPreference(prestige));
		if(prestige >= (Characteristics.MAX_PRESTIGE / 5) * 3) target.preferences.Add(GenerateRandomPreference(prestige));
		if(prestige == Characteristics.MAX_PRESTIGE) target.preferences.Add(GenerateRandomPreference(prestige));
	}

	private static Preference GenerateRandomPreference(float prestige)
	{
		// The integer Range excludes 3, so one roll in three yields a characteristic preference
		// and two in three a money preference.
		var roll = UnityEngine.Random.Range(0, 3);
		switch (roll)
		{
			case 0: 
				return CharacteristicPreference.GeneratePreference(prestige);
			case 1: 
			case 2: 
				return MoneyPreference.GeneratePreference(prestige);
		}
		throw new Exception("AH SHIT I'M IN TROUBLE !");
	}
}
