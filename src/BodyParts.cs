/*
 * Models body parts that hold an appearance and a color. Main parts roll their own color when
 * constructed; linked parts report the color of the main part they are attached to, so they follow
 * later changes to it.
 */
using UnityEngine;

public abstract class BodyPart
{
	public Appearance appearance;
	public abstract Color Color();
    
	public BodyPart(Appearance appearance)
	{
		this.appearance = appearance;
	}
	/// <summary>
	/// Finds the visuals entry whose part name equals this object's type name, so each class name
	/// must match a TotalBody.Name member; target switches to the targets' list.
	/// </summary>
	protected CharactersVisualsManager.BodyPartVisuals PossibleVisuals(bool target = false)
	{
		string partName = GetType().ToString();
		return (target ? Manager.CharactersVisuals.targetsVisuals : Manager.CharactersVisuals.protagonistsVisuals).Find(x => x.part.ToString() == partName);
	}
}

public class Body : MainBodyPart
{
	public Body(Appearance appearance) : base(appearance){}
}

public class Eyes : MainBodyPart
{
	public Eyes(Appearance appearance) : base(appearance){}
}

public class Hair : MainBodyPart
{
	public Hair(Appearance appearance) : base(appearance){}
}

public abstract class LinkedBodyPart : BodyPart
{
	public MainBodyPart mainPart;
	public LinkedBodyPart(MainBodyPart mainPart, Appearance appearance) : base(appearance)
	{
		this.mainPart = mainPart;
	}
	public override Color Color()
	{
			return mainPart.Color();
	}
}
public abstract class MainBodyPart : BodyPart
{
	public Color color;
	
	public MainBodyPart(Appearance appearance) : base(appearance)
	{
		// Called without target, so the color always comes from the protagonists' visuals, even
		// for a target's body.
		color = PossibleVisuals().RandomColor();
	}
	public override Color Color()
	{
		return color;
	}
}

public class Brows : LinkedBodyPart
{
	public Brows(MainBodyPart mainPart, Appearance appearance) : base(mainPart, appearance){}
}

public class Mouth : LinkedBodyPart
{
	public Mouth(MainBodyPart mainPart, Appearance appearance) : base(mainPart, appearance){}
}

public class HairBack : LinkedBodyPart
{
	public HairBack(MainBodyPart mainPart, Appearance appearance) : base(mainPart, appearance){}
}
