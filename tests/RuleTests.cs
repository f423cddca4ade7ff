/*
 * Checks the game rules one by one by calling the models directly, and uses the UI only where a
 * rule is triggered through it. Most tests still begin with Play.NewGame, because the factories,
 * visuals and events they call are the ones that the built scene provides. Randomised rules are
 * checked over many draws against ranges or sets, not single values.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The rules that the jobs rest on.
public class RuleTests
{
	[Fact]
	public void CharacteristicsAreClampedAndMakePrestige()
	{
		// Setters clamp each value to the 0 to 100 range, so 150 becomes 100 and -5 becomes 0.
		// With these values prestige comes to 2.5.
		Characteristics characteristics = new Characteristics { Beauty = 150, Fitness = -5, Intelligence = 50 };
		Assert.Equal(100, characteristics.Beauty);
		Assert.Equal(0, characteristics.Fitness);
		Assert.Equal(2.5f, characteristics.Prestige, 3);
	}

	[Fact]
	public void MixedCharacteristicsStayBetweenTheParentsWithinFive()
	{
		Characteristics mother = new Characteristics { Beauty = 10, Fitness = 40, Intelligence = 0 };
		Characteristics father = new Characteristics { Beauty = 30, Fitness = 40, Intelligence = 100 };
		// Mixing is random, so 50 draws test the range. Each value falls between the parents'
		// values widened by 5 on each side and then clamped. For example, Beauty 10 and 30 gives 5
		// to 35, and Intelligence 0 and 100 stays within 0 to 100.
		for (int i = 0; i < 50; i++)
		{
			Characteristics child = Characteristics.MixCharacteristics(mother, father);
			Assert.InRange(child.Beauty, 5, 35);
			Assert.InRange(child.Fitness, 35, 45);
			Assert.InRange(child.Intelligence, 0, 100);
		}
	}

	[Fact]
	public void PrestigeMakesCharacteristicsAndPreferences()
	{
		Play.NewGame();
		// The number of preferences grows with prestige: none at 0.5, two at 3 and three at 8. A
		// low-prestige target also keeps Fitness plus Intelligence at 32 or under.
		Target humble = CharacterFactory.GenerateTargetFromPrestige(0.5f);
		Target star = CharacterFactory.GenerateTargetFromPrestige(8f);
		Assert.Empty(humble.preferences);
		Assert.Equal(3, star.preferences.Count);
		Assert.InRange(humble.characteristics.Fitness + humble.characteristics.Intelligence, 0, 32);
		Assert.Equal(2, CharacterFactory.GenerateTargetFromPrestige(3f).preferences.Count);
	}

	[Fact]
	public void AppearanceIsTheNearestToTheTargetedBeauty()
	{
		Play.NewGame();
		CharactersVisualsManager.BodyPartVisuals hair = Manager.CharactersVisuals.GetBodyPartVisualFromName(TotalBody.Name.Hair, true);
		// Picks the appearance whose beauty is nearest the request: 14 gives 10, and values above
		// the range or below it give the top or bottom appearance. At 5, the values 0 and 10 are
		// equally near, so either may be picked.
		Assert.Equal(10, hair.RandomAppearance(14).beauty);
		Assert.Equal(20, hair.RandomAppearance(90).beauty);
		Assert.Equal(0, hair.RandomAppearance(-3).beauty);
		Assert.Contains(hair.RandomAppearance(5).beauty, new[] { 0, 10 });
	}

	[Fact]
	public void BeautyIsTheSumOfTheBodyParts()
	{
		Play.NewGame();
		Target target = CharacterFactory.GenerateTargetFromPrestige(4f);
		// Beauty is kept as the sum over every body part. Swapping the eyes for the first
		// appearance lowers it by exactly the old eyes' beauty. Brows share the hair colour.
		int sum = System.Enum.GetValues(typeof(TotalBody.Name)).Cast<TotalBody.Name>().Sum(x => target.totalBody.GetBodyPart(x).appearance.beauty);
		Assert.Equal(sum, target.characteristics.Beauty);
		Appearance plain = Manager.CharactersVisuals.GetBodyPartVisualFromName(TotalBody.Name.Eyes, true).appearances[0];
		int eyes = target.totalBody.Eyes.appearance.beauty;
		target.totalBody.SetAppearance(plain, TotalBody.Name.Eyes);
		Assert.Equal(sum - eyes, target.characteristics.Beauty);
		Assert.True(target.totalBody.HasAppearance(plain, TotalBody.Name.Eyes));
		Assert.Equal(target.totalBody.Hair.Color(), target.totalBody.Brows.Color());
	}

	[Fact]
	public void PreferencesAreMetOrShowTheirDeficit()
	{
		Protagonist protagonist = Play.NewGame();
		Item car = Manager.Item.items.Last();
		protagonist.possessions.Money = 30;
		Target target = Play.Meet(protagonist, 20f);
		target.preferences.Add(new MoneyPreference(50));
		target.preferences.Add(new CharacteristicPreference(Characteristics.Name.Fitness, 10));
		target.preferences.Add(new ItemPreference(car));
		Assert.False(target.ArePreferencesMet(protagonist));
		// Each unmet preference adds its shortfall: 50 minus 30 money is 20, 10 missing Fitness is
		// 10, and the missing item counts as 1.
		Assert.Equal(20 + 10 + 1, target.PreferencesDeficit(protagonist));
		protagonist.possessions.Money = 60;
		protagonist.characteristics.Fitness = 10;
		protagonist.possessions.items.Add(car);
		Assert.True(target.ArePreferencesMet(protagonist));
	}

	[Fact]
	public void ChildInheritsTheItemsAndTenPercentOfTheMoney()
	{
		Protagonist protagonist = Play.NewGame();
		Target mother = Play.Meet(protagonist, 20f);
		protagonist.possessions.Money = 1000;
		protagonist.possessions.items.Add(Manager.Item.items[0]);
		mother.possessions.items.Add(Manager.Item.items[1]);
		Possessions inherited = Possessions.Inherit(protagonist, mother);
		// The child receives a tenth of the parent's money, 100 of 1000, which is taken from the
		// parent. The child also gets the items of both parents.
		Assert.Equal(100, inherited.Money);
		Assert.Equal(900, protagonist.possessions.Money);
		Assert.Equal(2, inherited.items.Count);
	}

	[Fact]
	public void EventDrawSkipsEventsThatCannotOccurOrAreCoolingDown()
	{
		Protagonist protagonist = Play.NewGame();
		RandomEvent getMoney = Manager.RandomEvents.randomEvents.Find(x => x is GetMoneyEvent);
		RandomEvent noEvent = Manager.RandomEvents.randomEvents.Find(x => x is NoRandomEvent);
		Manager.RandomEvents.randomEvents = new List<RandomEvent> { getMoney, noEvent, Manager.RandomEvents.randomEvents.Find(x => x is ScamEvent) };
		// Over 50 draws only GetMoney and NoRandomEvent come up, and the scam is never drawn for
		// this protagonist. After GetMoney is shown, only NoRandomEvent is drawn until its
		// cooldown turns have passed.
		List<RandomEvent> drawn = Enumerable.Range(0, 50).Select(x => Manager.RandomEvents.GetRandomEvent(protagonist)).ToList();
		Assert.Equal(new[] { getMoney, noEvent }, drawn.Distinct().OrderBy(x => x.probability));
		Manager.RandomEvents.ShowRandomEvent(protagonist, getMoney);
		for (int turn = 0; turn < getMoney.cooldown; turn++)
		{
			for (int i = 0; i < 20; i++) Assert.Same(noEvent, Manager.RandomEvents.GetRandomEvent(protagonist));
			Manager.Game.NextTurn();
		}
	}

	[Fact]
	public void TooFewPointsInTheJobCanGetYouFiredAndTooManyBurnYouOut()
	{
		Protagonist protagonist = Play.NewGame();
		protagonist.Job = Manager.Professions.professions[0];
		// A probability of 100 forces the firing when too few points are set aside. Being fired
		// clears the job and returns the action points to 10.
		Manager.Professions.firedEvent.probability = 100;
		protagonist.AddPointToProfession();
		Manager.Game.NextTurn();
		Assert.Equal(Manager.Professions.firedEvent.message, Manager.RandomEvents.messageText.text);
		Play.Click("Too bad");
		Assert.Null(protagonist.Job);
		Assert.Equal(10, protagonist.ActionPoints);

		BurnOutEvent burnOut = (BurnOutEvent)Manager.RandomEvents.randomEvents.Find(x => x is BurnOutEvent);
		protagonist.Job = Manager.Professions.professions[0];
		for (int i = 0; i < burnOut.severity - 1; i++) protagonist.AddPointToProfession();
		// Burn-out becomes possible only once the points in the job reach its severity. Resolving
		// it zeroes both the job points and the action points.
		Assert.False(burnOut.CanOccur(protagonist));
		protagonist.AddPointToProfession();
		Assert.True(burnOut.CanOccur(protagonist));
		burnOut.Resolve(protagonist, 0);
		Assert.Equal(0, protagonist.actionPointsInProfession);
		Assert.Equal(0, protagonist.ActionPoints);
	}

	[Fact]
	public void ImpossibleClicksThrowTheScriptsOwnMessages()
	{
		Protagonist protagonist = Play.NewGame();
		Play.Click("Maps");
		// Impossible actions throw a plain System.Exception carrying a readable message, and they
		// leave the action points and the open panel untouched. A phone action created with no
		// number cannot be performed.
		Assert.Equal("This action is not possible", Assert.Throws<System.Exception>(() => Play.Click("Go to the gym")).Message);
		Assert.Throws<System.Exception>(() => Play.Click("Go to the beach"));
		Assert.Equal(10, protagonist.ActionPoints);
		Assert.True(Manager.UI.appsUIObject.activeSelf);
		Assert.Equal("You don't have enough money", Assert.Throws<System.Exception>(() => protagonist.Buy(Manager.Item.items[0])).Message);
		PhoneAction call = ScriptableObject.CreateInstance<PhoneAction>();
		Assert.Equal("Unknown number, cannot call.", Assert.Throws<System.Exception>(() => protagonist.PerformAction(call)).Message);
	}
}
