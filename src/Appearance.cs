/*
 * Asset pairing a body-part sprite with a beauty score that adds to the owner's Beauty.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Appearance", menuName = "Appearance", order = 0)]
public class Appearance : ScriptableObject
{
	public Sprite sprite;
	public int beauty;
}
