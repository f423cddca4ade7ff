/*
 * Shows the apps panel and one target panel for each acquaintance, with no filtering.
 */
using UnityEngine;

public class StalkedexApp : App
{
	public override void Open(Protagonist protagonist)
	{
		Manager.UI.appsUIObject.SetActive(true);
		foreach(Target target in protagonist.Acquaintances) 
		{
			GameObject targetPanel = Instantiate(Manager.UI.targetPrefab, Manager.UI.appsUIRoot);
			targetPanel.GetComponent<TargetPanel>().Initialize(target);
		}
	}

}
