/*
 * Shows one call button per acquaintance whose call cooldown has elapsed. Each button is bound to
 * the configured action with that acquaintance as its parameter.
 */
using UnityEngine;

public class CallApp : App
{
    public Action action;
    public override void Open(Protagonist protagonist)
    {
        Manager.UI.appsUIObject.SetActive(true);
        foreach(Target target in protagonist.Acquaintances) 
        {
			if(!target.CanCall()) continue;
            GameObject targetPanel = Instantiate(Manager.UI.actionPrefab, Manager.UI.appsUIRoot);
            targetPanel.GetComponent<ActionButton>().Initialize(action, target);
        }
    }
}
