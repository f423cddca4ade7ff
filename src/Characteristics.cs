/*
 * Stores stats in a list indexed by Name and clamps every write to 0..100. Prestige is the mean
 * stat fraction scaled to 0..5, and MixCharacteristics builds a child's stats from two parents.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Characteristics
{
	public static readonly float MAX_STAT_VALUE = 100f;
	public static readonly int MAX_PRESTIGE = 5;
	public static int NB_STATS { get { return System.Enum.GetValues(typeof(Name)).Length; } }
	
	public enum Name
	{
		Beauty = 0,
		Fitness,
		Intelligence	
	}
	
	/// <summary>
	/// Sized from the enum, so each Name value indexes one slot; all stats start at zero.
	/// </summary>
	private List<int> stats = new List<int>(new int[NB_STATS]);
	
	private void SetStat(Name name, int value)
	{
		// Clamps first, so a write of 130 stores 100 and -4 stores 0.
		stats[(int)name] = (int)Mathf.Clamp(value, 0, MAX_STAT_VALUE);
	}

	public int Beauty
	{
		get { return stats[(int)Name.Beauty]; }
		set { SetStat(Name.Beauty, value); }
	}

	public int Fitness
	{
		get { return stats[(int)Name.Fitness]; }
		set { SetStat(Name.Fitness, value); }
	}
	
	public int Intelligence
	{
		get { return stats[(int)Name.Intelligence]; }
		set { SetStat(Name.Intelligence, value); }
	}
	
	public float Prestige
	{
		// Example: stats 50, 100 and 0 give fractions summing to 1.5; divided by 3 and multiplied
		// by 5, that is 2.5.
		get { return stats.Aggregate(0f, (acc, stat) =>
		{
			acc += (stat / MAX_STAT_VALUE);
			return acc;
		}) / NB_STATS * MAX_PRESTIGE; }
	}
	
	public int GetCharacteristicValue(Name characteristics)
	{
		return stats[(int)characteristics];
	}

	public void SetCharacteristicValue(Name characteristic, int value)
	{
		SetStat(characteristic, value);
	}

	//It will generate new Characteristics from characteristics1 and characteristics2.
	//The mix[i] = random value between min(characteristics1[i], characteristics2[i]) and max(characteristics1[i], characteristics2[i]) + randomOffset 
	//randomOffset is a random value between -5 and 5
	public static Characteristics MixCharacteristics(Characteristics characteristics1, Characteristics characteristics2)
	{
		System.Random random = new System.Random();
		Characteristics mixc = new Characteristics();
		foreach(Name characteristic in System.Enum.GetValues(typeof(Name)))
		{
			// Next(0, 11) yields 0..10, so after the -5 the offset is -5..5; Next(min, max + 1)
			// includes max. Parents at 40 and 60 give 35..65, clamped by SetStat.
			int randomOffset = random.Next(0, 11);
			int min = Mathf.Min(characteristics1.GetCharacteristicValue(characteristic), characteristics2.GetCharacteristicValue(characteristic));
			int max = Mathf.Max(characteristics1.GetCharacteristicValue(characteristic), characteristics2.GetCharacteristicValue(characteristic));
			mixc.SetCharacteristicValue(characteristic,
				random.Next(min, max + 1) + randomOffset - 5);
		}
		return mixc;
	}
}
