/*
 * Conditions a target places on the protagonist. Each kind reports whether it is met and a
 * deficit, and Target sums the deficits to measure how far the protagonist falls short.
 */
using UnityEngine;

public abstract class Preference
{
    public abstract bool ArePreferencesMet(Protagonist protagonist);
    public abstract int Deficit(Protagonist protagonist);
}
    
public class CharacteristicPreference : Preference
{
	public Characteristics.Name characteristic;
	private int quantity;

	public int Quantity
	{
		get { return quantity; }
		set { quantity = (int) Mathf.Clamp(value, 0, Characteristics.MAX_STAT_VALUE); }
	}

	public CharacteristicPreference(Characteristics.Name characteristic, int quantity)
	{
		this.characteristic = characteristic;
		// Writes the field directly, so the 0..100 clamp in Quantity does not apply here.
		this.quantity = quantity;
	}
    
	public override bool ArePreferencesMet(Protagonist protagonist)
	{
		Debug.Log($"Chara :{characteristic}");
		Debug.Log($"Quantity : {quantity}");
		if (protagonist.characteristics.GetCharacteristicValue(characteristic) < Quantity)	return false;

		return true;
    }

    public override int Deficit(Protagonist protagonist)
    {
	    // Negative when the protagonist exceeds the requirement, so a surplus can offset other
	    // deficits in Target's sum.
	    return quantity - protagonist.characteristics.GetCharacteristicValue(characteristic);
    }

    public static CharacteristicPreference GeneratePreference(float prestige)
    {
	    var types = System.Enum.GetValues(typeof(Characteristics.Name));
	    var roll = Random.Range(0, types.Length);
	    // Maps prestige onto 0..90 and adds a -5..5 jitter: prestige 2.5 gives 45, so 40..50;
	    // prestige 0 can give a negative requirement.
	    return new CharacteristicPreference((Characteristics.Name)types.GetValue(roll),
		    (int)(prestige / Characteristics.MAX_PRESTIGE * (Characteristics.MAX_STAT_VALUE - 10f) + (Random.Range(0, 11) - 5)));
    }
}

public class ItemPreference : Preference
{
    public Item item;
    
    public ItemPreference(Item item)
    {
        this.item = item;
    }
    
    public override bool ArePreferencesMet(Protagonist protagonist)
    {
        return protagonist.possessions.HasItem(item);
    }

    public override int Deficit(Protagonist protagonist)
    {
	    // Binary deficit: 1 if the item is missing, otherwise 0.
	    if (!ArePreferencesMet(protagonist)) return 1;
	    return 0;
    }
}

public class MoneyPreference : Preference
{
	public int quantity = 1;
    
	public MoneyPreference(int quantity)
	{
		this.quantity = quantity;
	}
    
	public override bool ArePreferencesMet(Protagonist protagonist)
	{
		return protagonist.possessions.Money >= quantity;
	}

	public override int Deficit(Protagonist protagonist)
	{
		// Only a shortfall counts: wanting 80 with 50 owned gives 30, and a surplus gives 0.
		if (!ArePreferencesMet(protagonist)) return quantity - protagonist.possessions.Money;
		return 0;
	}

	public static MoneyPreference GeneratePreference(float prestige)
	{
		// Uses the same scaling as stat preferences, so demands fall roughly in -5..95.
		return new MoneyPreference((int)(prestige / Characteristics.MAX_PRESTIGE * (Characteristics.MAX_STAT_VALUE - 10f) + (Random.Range(0, 11) - 5)));
	}
}
