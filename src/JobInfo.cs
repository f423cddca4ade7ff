/*
 * Shows the job and the AP set aside for it, with buttons that add or remove a point and redraw
 * the text, or quit the job and close the panel. The protagonist is read once in Initialize, so
 * the listeners keep acting on that same protagonist.
 */
using UnityEngine;
using UnityEngine.UI;

public class JobInfo : MonoBehaviour
{
	public Text info;
	public Button addButton;
	public Button removeButton;
	public Button quitButton;

	public void Initialize(Profession profession)
	{
		Protagonist protagonist = Manager.Game.Protagonist;
		ShowInfo(profession, protagonist);
		addButton.onClick.AddListener(() =>
		{
			protagonist.AddPointToProfession();
			ShowInfo(profession, protagonist);
		});
		removeButton.onClick.AddListener(() =>
		{
			protagonist.RemovePointToProfession();
			ShowInfo(profession, protagonist);
		});
		quitButton.onClick.AddListener(() =>
		{
			Manager.Professions.QuitProfession(protagonist);
			Manager.UI.CloseApps();
		});
	}

	private void ShowInfo(Profession profession, Protagonist protagonist)
	{
		info.text = profession.name + ": " + profession.salary + " $ per AP, at least " + profession.minimumActionPoints
			+ " AP\nAP set aside: " + protagonist.actionPointsInProfession;
	}
}
