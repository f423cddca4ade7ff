/*
 * Shows the apps panel and one button per configured action. Every button is initialized with a
 * null target.
 */
using System.Collections.Generic;
using UnityEngine;

public class MapsApp : App
{
    public List<Action> actions;

	public override void Open(Protagonist protagonist)
	{
		Manager.UI.appsUIObject.SetActive(true);
		foreach(Action action in actions) 
		{
			GameObject actionPanel = Instantiate(Manager.UI.actionPrefab, Manager.UI.appsUIRoot);
			actionPanel.GetComponent<ActionButton>().Initialize(action, null);
		}
	}

}
