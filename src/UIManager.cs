/*
 * Draws the HUD and runs the apps panel. ShowProtagonist writes the name and age, month, money,
 * AP, job and characteristics, and copies the sprite and colour of six body parts to their images;
 * InitializeGauges rebuilds one slider per characteristic, scaled by MAX_STAT_VALUE; OpenApp and
 * CloseApps empty the entries root, so an app always fills it starting from nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIManager : MonoBehaviour
{
	public GameObject appsUIObject;
	public RectTransform appsUIRoot;
	public GameObject actionPrefab;
	public GameObject targetPrefab;
	public GameObject itemPrefab;
	public GameObject jobPrefab;
	public GameObject jobInfoPrefab;
	public GameObject beautyParlorPrefab;
	public GameObject gaugePrefab;
	public Gradient affinityColors;

	public Text nameText;
	public Text monthText;
	public Text moneyText;
	public Text actionPointsText;
	public Text jobText;
	public Text characteristicsText;
	public Image body;
	public Image mouth;
	public Image eyes;
	public Image brows;
	public Image hairBack;
	public Image hair;

	public void ShowProtagonist(Protagonist protagonist)
	{
		nameText.text = protagonist.name + ", " + protagonist.Age;
		monthText.text = "Month " + Manager.Game.CurrentTurn;
		moneyText.text = "Money: " + protagonist.possessions.Money;
		actionPointsText.text = "AP: " + protagonist.ActionPoints;
		jobText.text = "Job: " + (protagonist.Job != null ? protagonist.Job.name : "none");
		characteristicsText.text = protagonist.ToString();

		ShowBodyPart(body, protagonist.totalBody.Body);
		ShowBodyPart(mouth, protagonist.totalBody.Mouth);
		ShowBodyPart(eyes, protagonist.totalBody.Eyes);
		ShowBodyPart(brows, protagonist.totalBody.Brows);
		ShowBodyPart(hairBack, protagonist.totalBody.HairBack);
		ShowBodyPart(hair, protagonist.totalBody.Hair);
	}

	public void ShowBodyPart(Image image, BodyPart part)
	{
		// The part's appearance must be set, or this line throws.
		image.sprite = part.appearance.sprite;
		image.color = part.Color();
	}

	public void InitializeGauges(Target target, RectTransform gaugesRoot)
	{
		// The old gauges are removed first, so repeated calls on the same root never stack them.
		Clear(gaugesRoot);
		foreach (Characteristics.Name characteristic in System.Enum.GetValues(typeof(Characteristics.Name)))
		{
			GameObject gauge = Instantiate(gaugePrefab, gaugesRoot);
			gauge.GetComponent<Slider>().value = target.characteristics.GetCharacteristicValue(characteristic) / Characteristics.MAX_STAT_VALUE;
			gauge.GetComponent<Text>().text = characteristic.ToString();
		}
	}

	// App icon
	public void OpenApp(App app)
	{
		Clear(appsUIRoot);
		// This method does not activate the panel.
		app.Open(Manager.Game.Protagonist);
	}

	// Close button of the apps panel
	public void CloseApps()
	{
		Clear(appsUIRoot);
		appsUIObject.SetActive(false);
	}

	public void Clear(Transform root)
	{
		// Every child is removed, but the root itself stays.
		foreach (Transform child in root) Destroy(child.gameObject);
	}
}
