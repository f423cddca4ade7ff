/*
 * Draws a random name from the list, and an age with both bounds included.
 */
using System.Collections.Generic;
using UnityEngine;

public class NameManager : MonoBehaviour
{
	public List<string> names;

	public string GetName()
	{
		return names[Random.Range(0, names.Count)];
	}

	public int GetAge(int min, int max)
	{
		return Random.Range(min, max + 1);
	}
}
