/*
 * Draws and shows monthly random events. GetRandomEvent keeps the events that can occur and whose
 * cooldown has passed since the turn stored in lastShown, then makes a weighted draw;
 * ShowRandomEvent stores the turn and builds one button per choice, passing that choice's index to
 * Resolve.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class RandomEventsManager : MonoBehaviour
{
	public List<RandomEvent> randomEvents;
	public GameObject eventPanel;
	public Text messageText;
	public RectTransform choicesRoot;
	public GameObject choicePrefab;
	private Dictionary<RandomEvent, int> lastShown = new Dictionary<RandomEvent, int>();

	// Among the events that can occur and whose cooldown is over, weighted by their probability.
	public RandomEvent GetRandomEvent(Protagonist protagonist)
	{
		List<RandomEvent> possibleEvents = randomEvents.FindAll(x => x.CanOccur(protagonist)
			&& (!lastShown.ContainsKey(x) || Manager.Game.CurrentTurn - lastShown[x] >= x.cooldown));
		// E.g. weights 15 and 40 give a roll from 0 to 54: a roll below 15 picks the first event,
		// any other the second; with no candidates or only zero weights, null is returned.
		int roll = Random.Range(0, possibleEvents.Sum(x => x.probability));
		foreach (RandomEvent randomEvent in possibleEvents)
		{
			roll -= randomEvent.probability;
			if (roll < 0) return randomEvent;
		}
		return null;
	}

	public void ShowRandomEvent(Protagonist protagonist, RandomEvent randomEvent)
	{
		lastShown[randomEvent] = Manager.Game.CurrentTurn;
		Manager.UI.Clear(choicesRoot);
		messageText.text = randomEvent.Message();
		for (int i = 0; i < randomEvent.choices.Count; i++)
		{
			// A copy per iteration, so each listener keeps its own index.
			int choice = i;
			GameObject choiceObject = Instantiate(choicePrefab, choicesRoot);
			choiceObject.GetComponent<Text>().text = randomEvent.choices[i];
			choiceObject.GetComponent<Button>().onClick.AddListener(() =>
			{
				eventPanel.SetActive(false);
				randomEvent.Resolve(protagonist, choice);
			});
		}
		eventPanel.SetActive(true);
	}
}
