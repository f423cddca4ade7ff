/*
 * Shows the apps panel. Without a job it lists one button per available profession; with a job it
 * shows a single info panel for the current one.
 */
using UnityEngine;

public class JobApp : App
{
	public override void Open(Protagonist protagonist)
	{
		Manager.UI.appsUIObject.SetActive(true);
		if (protagonist.Job == null)
		{
			foreach(Profession profession in Manager.Professions.AvailableProfessions())
			{
				GameObject jobPanel = Instantiate(Manager.UI.jobPrefab, Manager.UI.appsUIRoot);
				jobPanel.GetComponent<JobButton>().Initialize(profession);
			}
		}
		else
		{
				GameObject jobInfoPanel = Instantiate(Manager.UI.jobInfoPrefab, Manager.UI.appsUIRoot);
				jobInfoPanel.GetComponent<JobInfo>().Initialize(protagonist.Job);            
		}
	}
}
