/*
 * The condition is met when the protagonist's chosen characteristic reaches the minimum; equality
 * counts, so a minimum of 30 accepts 30.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Characteristic Condition", menuName = "Condition/Characteristic")]
public class CharacteristicCondition : Condition
{
	public Characteristics.Name characteristic;
	public int minimum;

	public override bool IsConditionFulfilled(Protagonist protagonist)
	{
		return protagonist.characteristics.GetCharacteristicValue(characteristic) >= minimum;
	}
}
