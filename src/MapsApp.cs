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
			GameObject targetPanel = Instantiate(Manager.UI.actionPrefab, Manager.UI.appsUIRoot);
			targetPanel.GetComponent<ActionButton>().Initialize(action, null);
		}
	}

}
