/*
 * Gives static access to the managers on the same object. Awake fills each reference with
 * GetComponent, so any use of Manager.X must come after Awake, and a manager missing from the
 * object leaves its reference null.
 */
using UnityEngine;

public class Manager : MonoBehaviour
{
	public static UIManager UI;
	public static GameManager Game;
	public static CharactersVisualsManager CharactersVisuals;
	public static RandomEventsManager RandomEvents;
	public static ProfessionsManager Professions;
	public static NameManager Name;
	public static DialogueManager Dialogue;
	public static ItemManager Item;

	private void Awake()
	{
		UI = GetComponent<UIManager>();
		Game = GetComponent<GameManager>();
		CharactersVisuals = GetComponent<CharactersVisualsManager>();
		RandomEvents = GetComponent<RandomEventsManager>();
		Professions = GetComponent<ProfessionsManager>();
		Name = GetComponent<NameManager>();
		Dialogue = GetComponent<DialogueManager>();
		Item = GetComponent<ItemManager>();
	}
}
