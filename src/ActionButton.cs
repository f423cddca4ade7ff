/*
 * Labels an entry with the action, its optional target and its AP and money costs; a click
 * performs the action on the current protagonist and then closes the apps panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActionButton : MonoBehaviour
{
	public Text label;
	public Button button;

	public void Initialize(Action action, Target target)
	{
		label.text = action.name + (target != null ? " " + target.name : "") + " (" + action.apCost + " AP, " + action.moneyCost + " $)";
		button.onClick.AddListener(() =>
		{
			Manager.Game.Protagonist.PerformAction(action, target);
			Manager.UI.CloseApps();
		});
	}
}
