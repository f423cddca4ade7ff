/*
 * Runs a meeting: GenerateConversation picks a random line matching the setting and whether the
 * target is known, and StartDialogue raises affinity by affinityChange if the protagonist meets
 * the target's preferences or lowers it otherwise, adds the target to the acquaintances once, and
 * then shows the target and the line.
 */
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.UI;

public class DialogueManager : MonoBehaviour
{
	public enum Setting
	{
		Phone = 0,
		Bar,
		Beach
	}

	[System.Serializable]
	public class Conversation
	{
		public Setting setting;
		public bool known;
		[MultiLineProperty]
		public string text;
	}

	public List<Conversation> conversations;
	public float affinityChange = 10f;
	public TargetPanel targetPanel;
	public Text dialogueText;

	public Conversation GenerateConversation(Setting setting, bool known)
	{
		List<Conversation> possibleConversations = conversations.FindAll(x => x.setting == setting && x.known == known);
		// With no match, Random.Range(0, 0) gives 0 and the indexing throws.
		return possibleConversations[Random.Range(0, possibleConversations.Count)];
	}

	public void StartDialogue(Target target, Conversation conversation)
	{
		Protagonist protagonist = Manager.Game.Protagonist;
		target.Affinity += target.ArePreferencesMet(protagonist) ? affinityChange : -affinityChange;
		if (!protagonist.Acquaintances.Contains(target)) protagonist.Acquaintances.Add(target);

		targetPanel.Initialize(target);
		dialogueText.text = conversation.text;
	}
}
