/*
 * Labels an entry with an appearance item; a click applies it to the protagonist's body part,
 * redraws the HUD and closes the apps panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class BodyPartButton : MonoBehaviour
{
	public Text label;
	public Button button;

	public void Initialize(AppearanceItem item)
	{
		label.text = item.name;
		button.onClick.AddListener(() =>
		{
			Manager.Game.Protagonist.totalBody.SetAppearance(item.appearance, item.part);
			Manager.UI.ShowProtagonist(Manager.Game.Protagonist);
			Manager.UI.CloseApps();
		});
	}
}
