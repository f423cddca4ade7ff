using System;
using UnityEngine;

public abstract class Character
{
    public string name;
    public int age;
    public TotalBody totalBody;
	public int BirthMonth { get; protected set; }
	
	public int Age
	{
		// Uses integer division, e.g. age 18, BirthMonth 7, 5 turns: 18 + 12/12 = 19. Every
		// character ages on the protagonist's turn count.
		get { return age + (Manager.Game.Protagonist.CurrentTurnProtagonist + BirthMonth) / 12; }
	}

	public Characteristics characteristics = new Characteristics();
	public Possessions possessions = new Possessions();
	
	public Character(string name, int age)
	{
		this.name = name;
		this.age = age;
		// Gives 0..11, because an int Range excludes the upper bound.
		BirthMonth = UnityEngine.Random.Range(0, 12);
	}

	//Attention, cette fonction doit être appelée après avoir assigné toutes les characteristiques (pour la beauté notamment)
	public void GenerateBody()
	{
		totalBody = TotalBody.GenerateBodyWithBeauty(this);
	}

	public abstract void NextTurn();
}
