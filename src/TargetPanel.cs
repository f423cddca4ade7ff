/*
 * Fills this panel from a Target and then shows it. The name and age label is set, a heart is
 * scaled and tinted by the target's affinity, the optional prestige slider is updated, and six
 * portrait layers and optional gauges are drawn through Manager.UI. The GameObject is activated
 * only after all of that is done.
 */
using UnityEngine;
using UnityEngine.UI;
using Sirenix.OdinInspector;

public class TargetPanel : MonoBehaviour
{
    /// <summary>
    /// Portrait layers; each one is filled by Manager.UI.ShowBodyPart with the matching part of
    /// target.totalBody.
    /// </summary>
    public Image trBody;
    public Image trMouth;
    public Image trEyes;
    public Image trBrows;
    public Image trHairBack;
    public Image trHair;
    public Text trNameAge;
    public Image heart;
    /// <summary>
    /// The prestige slider and gaugesRoot may be left unassigned; Initialize skips each one when it
    /// is null.
    /// </summary>
    public Slider prestige;
    public RectTransform gaugesRoot;

    public void Initialize(Target target)
    {
        //Initialize essentials
        this.name = target.name;
        trNameAge.text = target.name + ", " + target.Age;
        float affinity01 = target.Affinity / Target.MAX_AFFINITY;
        // The scale is clamped so the heart stays visible. For example, an affinity01 of 0.05
        // gives a scale of 0.2, and anything above 1 gives a scale of 1.
        heart.rectTransform.localScale = Vector3.one * Mathf.Clamp(affinity01, 0.2f, 1f);
        heart.color = Manager.UI.affinityColors.Evaluate(affinity01);

        //Initialize prestige gauge
        if (prestige != null) { prestige.value = target.characteristics.Prestige / Characteristics.MAX_PRESTIGE; }

        //Initialize body parts
        Manager.UI.ShowBodyPart(trBody, target.totalBody.Body);
        Manager.UI.ShowBodyPart(trMouth, target.totalBody.Mouth);
        Manager.UI.ShowBodyPart(trEyes, target.totalBody.Eyes);
        Manager.UI.ShowBodyPart(trBrows, target.totalBody.Brows);
        Manager.UI.ShowBodyPart(trHairBack, target.totalBody.HairBack);
        Manager.UI.ShowBodyPart(trHair, target.totalBody.Hair);

        //Initialize gauges
        if (gaugesRoot != null) { Manager.UI.InitializeGauges(target, gaugesRoot); }

        //Show TargetPanel
        gameObject.SetActive(true);
    }

}
