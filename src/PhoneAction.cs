/*
 * Call action that needs a Target parameter. It charges the costs, starts the target's call
 * cooldown, then opens a phone conversation flagged as known.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Call", menuName = "Action/Call")]
public class PhoneAction : Action
{
	public override void PerformAction(Protagonist character, object parameter = null)
	{
		// Checked before charging, so a missing target costs nothing; a parameter that is not a
		// Target throws on the cast.
		if(((Target)parameter) == null) throw new System.Exception("Unknown number, cannot call.");
		base.PerformAction(character, parameter);
		Target target = (Target)parameter;
		target.Call();
		Manager.Dialogue.StartDialogue(target, Manager.Dialogue.GenerateConversation(DialogueManager.Setting.Phone, true));
	}
}
