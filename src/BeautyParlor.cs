/*
 * Shows the apps panel, then spawns one button under the shared apps root for each configured
 * appearance the protagonist is not already wearing in that slot.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class AppearanceItem
{
	public string name;
	public Appearance appearance;
	/// <summary>
	/// Body slot whose appearance this option would replace.
	/// </summary>
	public TotalBody.Name part;
}

public class BeautyParlorApp : App
{
	public List<AppearanceItem> items;

    public override void Open(Protagonist protagonist)
    {
        Manager.UI.appsUIObject.SetActive(true);
		foreach (AppearanceItem item in items)
		{
			// Checks the global protagonist's body rather than the passed parameter.
			if(Manager.Game.Protagonist.totalBody.HasAppearance(item.appearance, item.part)) continue;

			GameObject appearance = Instantiate(Manager.UI.beautyParlorPrefab, Manager.UI.appsUIRoot);
			appearance.GetComponent<BodyPartButton>().Initialize(item);
		}
    }
}
