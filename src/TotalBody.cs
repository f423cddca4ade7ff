/*
 * Holds one body part per Name slot and keeps the owner's Beauty equal to the sum of its part
 * beauty values. Generation zeroes Beauty, splits the old value across slots by random weights,
 * and picks an appearance near each share; each SetBodyPart then adds the chosen beauty back.
 * Linked parts are built from main slots already filled, so slot order matters.
 */
using System;
using Sirenix.OdinInspector;
using UnityEngine;

public class TotalBody
{
	public enum Name
	{ 
		Body	= 0,
		Hair,
		Eyes,
		Brows,
		Mouth,
		HairBack
	}

	public static int TOTAL_BODY_PART
	{ 
		get { return Enum.GetValues(typeof(Name)).Length; } 
	}

	public BodyPart GetRandomBodyPartFromTargetedBeauty(Name name, int beauty, bool target)
	{
		// target selects the target visual set instead of the protagonist one.
		Appearance appearance = Manager.CharactersVisuals.GetBodyPartVisualFromName(name, target).RandomAppearance(beauty);
		
		switch (name)
		{
			case Name.Body:
				return new Body(appearance);
			case Name.Hair:
				return new Hair(appearance);
			case Name.Eyes:
				return new Eyes(appearance);
			case Name.Brows:
				// Hair and Body sit earlier in enum order, so these getters already return the
				// parts to link.
				return new Brows(Hair, appearance);
			case Name.Mouth:
				return new Mouth(Body, appearance);
			case Name.HairBack:
				return new HairBack(Hair, appearance);
			default:
				return null;
		}
		
	}

	public static TotalBody GenerateBodyWithBeauty(Character character)
	{
		TotalBody totalBody = new TotalBody(character);

		float[] randomList = new float[TOTAL_BODY_PART];
		float randomSum = 0f;

		for (int i = 0; i < randomList.Length; i++)
		{
			randomList[i] = UnityEngine.Random.Range(0f, 1f);
			randomSum += randomList[i];
		}

		var characterBeauty = character.characteristics.Beauty;

		// Zeroed so the increments in SetBodyPart rebuild Beauty from the chosen parts.
		character.characteristics.Beauty = 0;

		int j = 0;
		foreach (Name name in Enum.GetValues(typeof(Name)))
		{
			// Example: beauty 60 and a weight of 0.5 out of a sum of 3 gives a target of ceil(10)
			// = 10 for that slot.
			totalBody.SetBodyPart(totalBody.GetRandomBodyPartFromTargetedBeauty(name, Mathf.CeilToInt((randomList[j] / randomSum) * characterBeauty), character is Target), (int)name);
			j ++;
		}

		return totalBody;
	}
	
	/// <summary>
	/// Indexed by (int)Name and sized from the enum.
	/// </summary>
	private BodyPart[] totalBody = new BodyPart[TOTAL_BODY_PART];
	private Character character;
	
	private TotalBody(Character character)
	{
		this.character = character;
	}

	private void SetFirstBodyPart(Name name, BodyPart part)
	{
		totalBody[(int)name] = part;
	}
	
	private void SetBodyPart(BodyPart part, int index)
	{
		// Adds the new beauty minus the replaced part's: swapping a 7 for a 4 lowers Beauty by 3.
		character.characteristics.Beauty += part.appearance.beauty - (totalBody[index] != null ? totalBody[index].appearance.beauty : 0);
		totalBody[index] = part;
	}
	
	public void SetAppearance(Appearance appearance, Name name)
	{
		// Applies the same delta but changes the existing part's appearance in place, keeping its
		// color and links; the slot must already hold a part.
		character.characteristics.Beauty += appearance.beauty - (totalBody[(int)name] != null ? totalBody[(int)name].appearance.beauty : 0);
		totalBody[(int)name].appearance = appearance;
	}

	public BodyPart GetBodyPart(Name name)
	{
		return totalBody[(int)name];
	}

	public Body Body
	{
		// The casts rely on each slot holding the matching class, which
		// GetRandomBodyPartFromTargetedBeauty produces.
		get	{ return (Body)totalBody[(int)Name.Body]; }
		set { SetBodyPart(value, (int)Name.Body); }
	}
	public Hair Hair
	{
		get { return (Hair)totalBody[(int)Name.Hair]; }
		set { SetBodyPart(value, (int)Name.Hair); }
	}
	public Eyes Eyes
	{
		get { return (Eyes)totalBody[(int)Name.Eyes]; }
		set { SetBodyPart(value, (int)Name.Eyes); }
	}
	public Brows Brows
	{
		get { return (Brows)totalBody[(int)Name.Brows]; }
		set { SetBodyPart(value, (int)Name.Brows); }
	}
	public Mouth Mouth
	{
		get { return (Mouth)totalBody[(int)Name.Mouth]; }
		set { SetBodyPart(value, (int)Name.Mouth); }
	}
	public HairBack HairBack
	{
		get { return (HairBack)totalBody[(int)Name.HairBack]; }
		set { SetBodyPart(value, (int)Name.HairBack); }
	}

	public bool HasAppearance(Appearance appearance, Name name)
	{
		// Compares asset references, not sprites or beauty values.
		return totalBody[(int)name].appearance == appearance;
	}
}
