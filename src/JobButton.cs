/*
 * Labels an entry with a profession's salary per AP and minimum AP; a click makes it the
 * protagonist's job, redraws the HUD and closes the apps panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class JobButton : MonoBehaviour
{
	public Text label;
	public Button button;

	public void Initialize(Profession profession)
	{
		label.text = profession.name + " (" + profession.salary + " $ per AP, at least " + profession.minimumActionPoints + " AP)";
		button.onClick.AddListener(() =>
		{
			Manager.Game.Protagonist.Job = profession;
			Manager.UI.ShowProtagonist(Manager.Game.Protagonist);
			Manager.UI.CloseApps();
		});
	}
}
