/*
 * Drives the game end to end as a player would: each test starts a new seeded game with
 * Play.NewGame, presses buttons through Play.Click by their labels, and then checks the
 * protagonist and the texts that the managers show. Play keeps no state of its own. Everything it
 * touches lives in the static Manager instances that Scene.Build sets up, and every test rebuilds
 * them. The assembly attribute below turns off xUnit's parallel runs so that tests sharing those
 * statics cannot interleave.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the scene that example/ builds, as a player's clicks do.
public static class Play
{
	public static Protagonist NewGame()
	{
		// A fixed seed makes Unity's random draws follow the same sequence on every run, so the
		// tests can assert exact characters and outcomes.
		Random.InitState(7);
		Scene.Build();
		return Manager.Game.Protagonist;
	}

	public static void Click(string label)
	{
		Scene.Print();
		// Matches on the start of the label, and List.Find returns the first match in
		// Scene.Buttons order. That is why "Call" and "Call " plus a name can both be used. If no
		// label matches, Find gives null and the onClick access throws.
		Scene.Buttons.Find(x => x.GetComponent<Text>().text.StartsWith(label)).onClick.Invoke();
	}

	public static List<Transform> Entries()
	{
		// Enumerating a Transform yields its direct children, here the entries that the last
		// opened app built.
		return Manager.UI.appsUIRoot.Cast<Transform>().ToList();
	}

	public static Target Meet(Protagonist protagonist, float affinity)
	{
		// Adds the target straight to the acquaintances with a chosen affinity, skipping the
		// dialogue that normally decides both.
		Target target = CharacterFactory.GenerateTargetFromPrestige(0f);
		target.Affinity = affinity;
		protagonist.Acquaintances.Add(target);
		return target;
	}
}

public class JobTests
{
	[Fact]
	public void StartShowsTheFirstProtagonist()
	{
		Protagonist protagonist = Play.NewGame();
		Assert.Contains(protagonist.name, Manager.Name.names);
		Assert.Equal(protagonist.name + ", 18", Manager.UI.nameText.text);
		Assert.Equal("AP: 10", Manager.UI.actionPointsText.text);
		Assert.Equal(protagonist.ToString(), Manager.UI.characteristicsText.text);
		Assert.Equal(protagonist.totalBody.Hair.appearance.sprite, Manager.UI.hair.sprite);
		Assert.Equal(protagonist.totalBody.Hair.color, Manager.UI.brows.color);
	}

	[Fact]
	public void NextMonthPaysTheJobDecaysAffinityAndShowsAnEvent()
	{
		Protagonist protagonist = Play.NewGame();
		Target target = Play.Meet(protagonist, 50f);
		Target neglected = Play.Meet(protagonist, 0.5f);
		protagonist.Job = Manager.Professions.professions[0];
		// Each point set aside for the job comes out of the action points, so two points leave 8
		// of the 10 after the turn.
		protagonist.AddPointToProfession();
		protagonist.AddPointToProfession();
		Play.Click("Next month");
		Assert.Equal("Month 1", Manager.UI.monthText.text);
		Assert.Equal(8, protagonist.ActionPoints);
		Assert.Equal(20, protagonist.possessions.Money);
		// Both values drop over the month: 50 falls to 49.25, and 0.5 bottoms out at 0 rather than
		// going negative.
		Assert.Equal(49.25f, target.Affinity);
		Assert.Equal(0f, neglected.Affinity);
		Assert.True(Manager.RandomEvents.eventPanel.activeSelf);
	}

	[Fact]
	public void ScamChoiceResolvesAndShowsItsFollowUp()
	{
		Protagonist protagonist = Play.NewGame();
		protagonist.possessions.Money = 100;
		ScamEvent scam = (ScamEvent)Manager.RandomEvents.randomEvents.Find(x => x is ScamEvent);
		// Shows the scam directly instead of waiting for a random draw.
		Manager.RandomEvents.ShowRandomEvent(protagonist, scam);
		Assert.Equal(scam.message, Manager.RandomEvents.messageText.text);
		Assert.Equal(2, Manager.RandomEvents.choicesRoot.Cast<Transform>().Count());
		Play.Click("Refuse");
		Assert.Equal(scam.refuseEvent.message, Manager.RandomEvents.messageText.text);
		Manager.RandomEvents.ShowRandomEvent(protagonist, scam);
		// Accepting takes 50 of the 100 at once. The outcome is random, so the test reads which
		// follow-up message appeared and clicks its button. A win brings the money to 150.
		Play.Click("Give 50 $");
		Assert.Equal(50, protagonist.possessions.Money);
		bool won = Manager.RandomEvents.messageText.text == scam.acceptEventWin.message;
		Play.Click(won ? "Great" : "Damn");
		Assert.Equal(won ? 150 : 50, protagonist.possessions.Money);
		Assert.False(Manager.RandomEvents.eventPanel.activeSelf);
	}

	[Fact]
	public void MapsLearnRaisesACharacteristicAndMeetAddsAnAcquaintance()
	{
		Protagonist protagonist = Play.NewGame();
		Play.Click("Maps");
		// Maps lists five places. The library costs 2 AP and raises Intelligence to 5, and picking
		// a place closes the apps panel.
		Assert.Equal(5, Play.Entries().Count);
		Play.Click("Go to the library");
		Assert.Equal(5, protagonist.characteristics.Intelligence);
		Assert.Equal(8, protagonist.ActionPoints);
		Assert.False(Manager.UI.appsUIObject.activeSelf);
		Play.Click("Maps");
		Play.Click("Go to the bar");
		Assert.Single(protagonist.Acquaintances);
		Assert.Equal(6, protagonist.ActionPoints);
	}

	[Fact]
	public void DialogueRaisesAffinityWhenPreferencesAreMetAndLowersItWhenNot()
	{
		Protagonist protagonist = Play.NewGame();
		Target target = CharacterFactory.GenerateTargetFromPrestige(0f);
		// A new target met at the bar ends at affinity 30 and joins the acquaintances. The second
		// conversation with an unmet money preference of 100 lowers it to 20, and the target is
		// not added twice.
		Manager.Dialogue.StartDialogue(target, Manager.Dialogue.GenerateConversation(DialogueManager.Setting.Bar, false));
		Assert.Equal(30f, target.Affinity);
		Assert.Contains(target, protagonist.Acquaintances);
		Assert.Equal(target.name + ", " + target.Age, Manager.Dialogue.targetPanel.trNameAge.text);
		Assert.Equal("\"Hi, can I buy you a drink?\"", Manager.Dialogue.dialogueText.text);
		target.preferences.Add(new MoneyPreference(100));
		Manager.Dialogue.StartDialogue(target, Manager.Dialogue.GenerateConversation(DialogueManager.Setting.Bar, true));
		Assert.Equal(20f, target.Affinity);
		Assert.Single(protagonist.Acquaintances);
		Assert.Equal(3, Manager.Dialogue.targetPanel.gaugesRoot.Cast<Transform>().Count());
	}

	[Fact]
	public void CallWorksOnceEveryThreeMonths()
	{
		Protagonist protagonist = Play.NewGame();
		Target target = Play.Meet(protagonist, 50f);
		Play.Click("Call");
		// The first click opens the phone and the second calls. The call costs 1 AP and changes
		// affinity. The target then disappears from the list until three turns have passed.
		Play.Click("Call " + target.name);
		Assert.Equal(9, protagonist.ActionPoints);
		Assert.True(target.Affinity != 50f);
		Play.Click("Call");
		Assert.Empty(Play.Entries());
		for (int i = 0; i < 3; i++) Manager.Game.NextTurn();
		Play.Click("Call");
		Assert.Single(Play.Entries());
	}

	[Fact]
	public void StalkedexShowsEachAcquaintance()
	{
		Protagonist protagonist = Play.NewGame();
		Target first = Play.Meet(protagonist, 100f);
		Target second = Play.Meet(protagonist, 0f);
		Play.Click("Stalkedex");
		List<TargetPanel> panels = Play.Entries().Select(x => x.GetComponent<TargetPanel>()).ToList();
		// Entries follow the acquaintance order. The heart scales with affinity, from 1 at 100
		// down to 0.2 at 0.
		Assert.Equal(new[] { first.name + ", " + first.Age, second.name + ", " + second.Age }, panels.Select(x => x.trNameAge.text));
		Assert.Equal(1f, panels[0].heart.rectTransform.localScale.x);
		Assert.Equal(0.2f, panels[1].heart.rectTransform.localScale.x);
		Assert.Equal(Manager.UI.affinityColors.colorKeys[1].color.ToString(), panels[0].heart.color.ToString());
		Assert.Equal(3, panels[1].gaugesRoot.Cast<Transform>().Count());
	}

	[Fact]
	public void StoreSellsAVehicleThatOpensTheBeach()
	{
		Protagonist protagonist = Play.NewGame();
		// With 100 money only one item is listed, and with 400 three are. Buying the car leaves
		// 100. Owning a vehicle is what makes the beach reachable.
		protagonist.possessions.Money = 100;
		Play.Click("Store");
		Assert.Single(Play.Entries());
		protagonist.possessions.Money = 400;
		Play.Click("Store");
		Assert.Equal(3, Play.Entries().Count);
		Play.Click("Car");
		Assert.Equal(100, protagonist.possessions.Money);
		Assert.True(protagonist.possessions.HasVehicle());
		Play.Click("Maps");
		Play.Click("Go to the beach");
		Assert.Single(protagonist.Acquaintances);
	}

	[Fact]
	public void JobCanBeTakenStaffedAndQuit()
	{
		Protagonist protagonist = Play.NewGame();
		Play.Click("Job");
		Assert.Single(Play.Entries());
		// At the start only one job is listed. Intelligence 30 makes Engineer available.
		protagonist.characteristics.Intelligence = 30;
		Play.Click("Job");
		Play.Click("Engineer");
		Assert.Equal("Job: Engineer", Manager.UI.jobText.text);
		Play.Click("Job");
		Play.Click("+");
		Play.Click("+");
		// Two "+" clicks and one "-" click leave 1 point set aside and 9 AP. Quitting returns that
		// point, back to 10 AP.
		Play.Click("-");
		Assert.Equal(1, protagonist.actionPointsInProfession);
		Assert.Equal(9, protagonist.ActionPoints);
		Assert.EndsWith("AP set aside: 1", Play.Entries()[0].GetComponent<JobInfo>().info.text);
		Play.Click("Quit");
		Assert.Null(protagonist.Job);
		Assert.Equal(10, protagonist.ActionPoints);
		Assert.False(Manager.UI.appsUIObject.activeSelf);
	}

	[Fact]
	public void BeautyParlorChangesAPartAndBeauty()
	{
		Protagonist protagonist = Play.NewGame();
		Play.Click("Beauty parlor");
		Assert.Equal(12, Play.Entries().Count);
		// The parlor lists 12 options. Buying Hair 20 swaps the sprite and sets Beauty to 20, and
		// the owned option is no longer offered.
		Play.Click("Hair 20");
		Assert.Equal("Hair-20", Manager.UI.hair.sprite.name);
		Assert.Equal(20, protagonist.characteristics.Beauty);
		Play.Click("Beauty parlor");
		Assert.DoesNotContain(Play.Entries(), x => x.GetComponent<Text>().text == "Hair 20");
	}

	[Fact]
	public void PregnancyLeadsToABirthWhoseChildBecomesTheProtagonist()
	{
		Protagonist protagonist = Play.NewGame();
		protagonist.possessions.Money = 40;
		Target mother = Play.Meet(protagonist, 95f);
		Manager.RandomEvents.ShowRandomEvent(protagonist, Manager.RandomEvents.randomEvents.Find(x => x is PregnantEvent));
		Play.Click("Wonderful");
		Assert.True(mother.Pregnant);
		while (!Manager.RandomEvents.messageText.text.Contains("gave birth")) Manager.Game.NextTurn();
		Assert.True(Manager.Game.CurrentTurn >= 8);
		Play.Click("Take the child");
		Protagonist child = Manager.Game.Protagonist;
		Assert.NotSame(protagonist, child);
		Assert.Same(mother, child.mother);
		// The child starts with 4, ten percent of the parent's 40, and the lineage keeps the
		// parent followed by the child.
		Assert.Equal(4, child.possessions.Money);
		Assert.Equal(new[] { protagonist, child }, Manager.Game.lineage);
		Assert.Equal("Child, 18", Manager.UI.nameText.text);
	}
}
