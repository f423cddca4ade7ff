/*
 * Labels an entry with an item's name and cost; a click buys the item and closes the apps panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemButton : MonoBehaviour
{
	public Text label;
	public Button button;

	public void Initialize(Item item)
	{
		label.text = item.name + " (" + item.cost + " $)";
		button.onClick.AddListener(() =>
		{
			Manager.Game.Protagonist.Buy(item);
			Manager.UI.CloseApps();
		});
	}
}
