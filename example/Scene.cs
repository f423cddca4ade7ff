// Stand-in for the Unity scene and its assets: builds in code what the scene, its prefabs and its assets would hold,
// calls Awake and Start as the engine would, prints the screen and clicks its buttons.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scene
{
	/// <summary>
	/// Root of everything Print shows; objects built with a null parent, such as the prefabs, sit
	/// outside it and never print.
	/// </summary>
	public static GameObject Canvas;
	/// <summary>
	/// Refilled by each Print in depth-first order, parents before children; a button's index here
	/// is the number printed beside it and the one Click takes.
	/// </summary>
	public static readonly List<Button> Buttons = new List<Button>();

	public static void Build()
	{
		Canvas = new GameObject("Canvas");
		GameObject managerObject = new GameObject("Manager");
		// Every manager sits on this one object because Manager.Awake finds each with GetComponent
		// on itself.
		Manager manager = managerObject.AddComponent<Manager>();
		UIManager ui = managerObject.AddComponent<UIManager>();
		GameManager game = managerObject.AddComponent<GameManager>();
		CharactersVisualsManager visuals = managerObject.AddComponent<CharactersVisualsManager>();
		RandomEventsManager randomEvents = managerObject.AddComponent<RandomEventsManager>();
		ProfessionsManager professions = managerObject.AddComponent<ProfessionsManager>();
		NameManager names = managerObject.AddComponent<NameManager>();
		DialogueManager dialogue = managerObject.AddComponent<DialogueManager>();
		ItemManager items = managerObject.AddComponent<ItemManager>();

		// GameManager.Start draws the first protagonist's name from this list, so it needs at
		// least one entry; when it is empty, Random.Range(0, 0) gives 0 and the indexing throws.
		names.names = new List<string> { "Alex", "Camille", "Sam", "Charlie", "Lou", "Noa" };
		// Each call builds its own Appearance assets, so protagonists and targets never share one.
		visuals.protagonistsVisuals = Visuals();
		visuals.targetsVisuals = Visuals();

		// HUD
		GameObject hud = Make("HUD", Canvas.transform);
		// These texts and images are the ones ShowProtagonist fills each month.
		ui.nameText = Add<Text>("Name", hud);
		ui.monthText = Add<Text>("Month", hud);
		ui.moneyText = Add<Text>("Money", hud);
		ui.actionPointsText = Add<Text>("AP", hud);
		ui.jobText = Add<Text>("Job", hud);
		ui.characteristicsText = Add<Text>("Characteristics", hud);
		ui.body = Add<Image>("Body", hud);
		ui.mouth = Add<Image>("Mouth", hud);
		ui.eyes = Add<Image>("Eyes", hud);
		ui.brows = Add<Image>("Brows", hud);
		ui.hairBack = Add<Image>("HairBack", hud);
		ui.hair = Add<Image>("Hair", hud);

		PhoneAction call = Asset<PhoneAction>("Call");
		// AppIcon returns the app component so its data can be set here.
		AppIcon<CallApp>("Call", hud).action = call;
		// The library, gym and spa each raise one characteristic, at money costs of 0, 20 and 50;
		// only the beach needs a vehicle.
		AppIcon<MapsApp>("Maps", hud).actions = new List<Action>
		{
			Learn("Go to the library", Characteristics.Name.Intelligence, 0),
			Learn("Go to the gym", Characteristics.Name.Fitness, 20),
			Learn("Go to the spa", Characteristics.Name.Beauty, 50),
			Meet("Go to the bar", DialogueManager.Setting.Bar, false),
			Meet("Go to the beach", DialogueManager.Setting.Beach, true)
		};
		AppIcon<StalkedexApp>("Stalkedex", hud);
		AppIcon<StoreApp>("Store", hud);
		AppIcon<JobApp>("Job", hud);
		BeautyParlorApp beautyParlor = AppIcon<BeautyParlorApp>("Beauty parlor", hud);
		beautyParlor.items = new List<AppearanceItem>();
		// One parlor item per appearance of each protagonist body part, which is three per part
		// because Visuals makes beauties 0, 10 and 20.
		foreach (CharactersVisualsManager.BodyPartVisuals partVisuals in visuals.protagonistsVisuals)
		{
			foreach (Appearance appearance in partVisuals.appearances)
				beautyParlor.items.Add(new AppearanceItem { name = appearance.name, appearance = appearance, part = partVisuals.part });
		}
		// Manager.Game is read when the button is clicked, after the Awake pass at the end of
		// Build has set it.
		MakeButton("Next month", hud.transform, () => Manager.Game.NextTurn());

		// Apps panel
		ui.appsUIObject = Make("Apps", Canvas.transform, false);
		// The panel is built inactive, so Print hides it and all its children until something
		// activates it, and CloseApps hides it again; the cast holds because every GameObject here
		// is made with a RectTransform.
		ui.appsUIRoot = (RectTransform)Make("Entries", ui.appsUIObject.transform).transform;
		MakeButton("Close", ui.appsUIObject.transform, () => Manager.UI.CloseApps());

		// Random event panel
		randomEvents.eventPanel = Make("Event", Canvas.transform, false);
		// The event panel also starts hidden; ShowRandomEvent fills it and activates it.
		randomEvents.messageText = Add<Text>("Message", randomEvents.eventPanel);
		randomEvents.choicesRoot = (RectTransform)Make("Choices", randomEvents.eventPanel.transform).transform;

		// Dialogue panel
		GameObject dialoguePanel = Make("Dialogue", Canvas.transform, false);
		// The target prefab below is made with the same builder, so both carry identical parts.
		dialogue.targetPanel = MakeTargetPanel(dialoguePanel);
		dialogue.dialogueText = Add<Text>("Text", dialoguePanel);
		MakeButton("Close", dialoguePanel.transform, () => dialoguePanel.SetActive(false));
		// GenerateConversation draws among the entries that match both the setting and the known
		// flag, so each pair listed here yields its one line.
		dialogue.conversations = new List<DialogueManager.Conversation>
		{
			Conversation(DialogueManager.Setting.Phone, true, "\"Hey, it's me! How are you doing?\""),
			Conversation(DialogueManager.Setting.Bar, false, "\"Hi, can I buy you a drink?\""),
			Conversation(DialogueManager.Setting.Bar, true, "\"You again! Same as last time?\""),
			Conversation(DialogueManager.Setting.Beach, false, "\"Nice weather for a swim, isn't it?\""),
			Conversation(DialogueManager.Setting.Beach, true, "\"Fancy meeting you here again!\"")
		};

		// Prefabs
		ui.actionPrefab = EntryPrefab<ActionButton>();
		// Entry prefabs are parentless buttons whose label and button fields point at their own
		// Text and Button; Instantiate remaps those fields to the copy.
		ui.itemPrefab = EntryPrefab<ItemButton>();
		ui.jobPrefab = EntryPrefab<JobButton>();
		ui.beautyParlorPrefab = EntryPrefab<BodyPartButton>();
		ui.targetPrefab = new GameObject("Target");
		MakeTargetPanel(ui.targetPrefab);
		// Text and Slider share one object because InitializeGauges reads both with GetComponent
		// on each copy.
		ui.gaugePrefab = new GameObject("Gauge");
		ui.gaugePrefab.AddComponent<Text>();
		ui.gaugePrefab.AddComponent<Slider>();
		ui.jobInfoPrefab = new GameObject("Job info");
		JobInfo jobInfo = ui.jobInfoPrefab.AddComponent<JobInfo>();
		jobInfo.info = Add<Text>("Info", ui.jobInfoPrefab);
		jobInfo.addButton = MakeButton("+", ui.jobInfoPrefab.transform);
		jobInfo.removeButton = MakeButton("-", ui.jobInfoPrefab.transform);
		jobInfo.quitButton = MakeButton("Quit", ui.jobInfoPrefab.transform);
		// ShowRandomEvent sets the label and the listener on each copy of this button.
		randomEvents.choicePrefab = MakeButton("Choice", null).gameObject;
		// Evaluate blends between the two keys, e.g. 0.5 gives RGBA(0.65, 0.15, 0.6).
		ui.affinityColors = new Gradient { colorKeys = new[] { new GradientColorKey(new Color(0.3f, 0.3f, 1f), 0f), new GradientColorKey(new Color(1f, 0f, 0.2f), 1f) } };

		// Assets
		items.items = new List<Item> { ItemAsset<Item>("Phone case", 30), ItemAsset<Item>("Watch", 150), ItemAsset<Vehicle>("Car", 300) };
		Profession cashier = Asset<Profession>("Cashier");
		cashier.salary = 10;
		cashier.minimumActionPoints = 2;
		// The cashier has no conditions; the engineer's single condition passes at intelligence 30
		// or more.
		cashier.conditions = new List<Condition>();
		Profession engineer = Asset<Profession>("Engineer");
		engineer.salary = 30;
		engineer.minimumActionPoints = 3;
		CharacteristicCondition intelligence = Asset<CharacteristicCondition>("Intelligence 30");
		intelligence.characteristic = Characteristics.Name.Intelligence;
		intelligence.minimum = 30;
		engineer.conditions = new List<Condition> { intelligence };
		professions.professions = new List<Profession> { cashier, engineer };
		// This event is kept out of the random list, so the draw in GetRandomEvent never picks it.
		professions.firedEvent = Event<FiredEvent>(50, 0, "You did not work enough: you are fired.", "Too bad");

		ScamEvent scam = Event<ScamEvent>(10, 4, "A stranger promises to double 50 $ if you give them to him now.", "Give 50 $", "Refuse");
		scam.cost = 50;
		scam.winProbability = 30;
		// The three outcome events have probability 0 and stay out of randomEvents, so only the
		// scam leads to them.
		scam.acceptEventWin = Event<GetMoneyEvent>(0, 0, "He kept his word: you get 100 $.", "Great");
		((GetMoneyEvent)scam.acceptEventWin).amount = 100;
		scam.acceptEventLose = Event<NoRandomEvent>(0, 0, "He ran away with your money.", "Damn");
		scam.refuseEvent = Event<NoRandomEvent>(0, 0, "You walk away. Probably wise.", "OK");
		GetMoneyEvent getMoney = Event<GetMoneyEvent>(15, 3, "Your grandmother sends you 100 $.", "Thanks, grandma");
		getMoney.amount = 100;
		BurnOutEvent burnOut = Event<BurnOutEvent>(10, 6, "Burn-out: you worked too much and must rest.", "Rest");
		burnOut.severity = 6;
		// The weights add up to 225 when every event can occur, giving "nothing special" 40 in 225
		// odds before cooldowns and CanOccur shorten the list.
		randomEvents.randomEvents = new List<RandomEvent>
		{
			getMoney,
			Event<CarAccidentEvent>(10, 6, "You had a car accident: you lose action points.", "Ouch"),
			burnOut,
			scam,
			Event<PregnantEvent>(40, 0, "{target} is pregnant!", "Wonderful"),
			Event<BirthEvent>(100, 0, "{target} gave birth to {protagonist}'s child.\n{child}Take the child? It inherits {cost} $.", "Take the child", "Leave"),
			Event<NoRandomEvent>(40, 0, "Nothing special happens this month.", "OK")
		};

		// Every Awake runs before any Start, and within each pass components go in the order they
		// were added, Manager first; only non-public instance methods are found, a component
		// without one is skipped, and components on other objects get neither call.
		foreach (string method in new[] { "Awake", "Start" })
		{
			foreach (MonoBehaviour behaviour in managerObject.GetComponents<MonoBehaviour>())
				behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(behaviour, null);
		}
	}

	// Prints the active objects of the screen and numbers their buttons.
	public static void Print()
	{
		Buttons.Clear();
		Console.WriteLine(new string('-', 40));
		Print(Canvas, "");
	}

	private static void Print(GameObject gameObject, string indent)
	{
		// Returning early hides the whole subtree of an inactive object.
		if (!gameObject.activeSelf) return;
		string line = "";
		Button button = gameObject.GetComponent<Button>();
		if (button != null)
		{
			Buttons.Add(button);
			// The printed number is the button's index in Buttons.
			line += "[" + (Buttons.Count - 1) + "] ";
		}
		foreach (Component component in gameObject.GetComponents<Component>())
		{
			// Line breaks inside a text get the current indent, so multi-line messages stay
			// aligned.
			if (component is Text text) line += text.text.Replace("\n", "\n" + indent) + " ";
			// A slider alone on its object is prefixed with the object's name, and its 0..1 value
			// prints as a percent, e.g. 0.37 prints as 37%.
			if (component is Slider slider) line += (line == "" ? gameObject.name + " " : "") + Mathf.RoundToInt(slider.value * 100) + "% ";
			// An image prints its object name, its sprite name if it has one, its colour and any
			// scale other than 1.
			if (component is Image image) line += gameObject.name + ": " + (image.sprite != null ? image.sprite.name + " " : "")
				+ image.color + (image.rectTransform.localScale.x != 1f ? " x" + image.rectTransform.localScale.x : "");
		}
		if (line != "") Console.WriteLine(indent + line.TrimEnd());
		foreach (Transform child in gameObject.transform) Print(child.gameObject, indent + "  ");
	}

	// Clicks a numbered button; an exception is printed as the engine's console would, and play goes on.
	public static void Click(int number)
	{
		try
		{
			Buttons[number].onClick.Invoke();
		}
		catch (Exception exception)
		{
			Console.WriteLine(exception.GetType().Name + ": " + exception.Message);
		}
	}

	private static List<CharactersVisualsManager.BodyPartVisuals> Visuals()
	{
		List<CharactersVisualsManager.BodyPartVisuals> visuals = new List<CharactersVisualsManager.BodyPartVisuals>();
		foreach (TotalBody.Name part in Enum.GetValues(typeof(TotalBody.Name)))
		{
			List<Appearance> appearances = new List<Appearance>();
			// Three appearances per part, with beauty 0, 10 and 20, each with its own sprite.
			for (int beauty = 0; beauty <= 20; beauty += 10)
			{
				Appearance appearance = Asset<Appearance>(part + " " + beauty);
				appearance.beauty = beauty;
				appearance.sprite = new Sprite { name = part + "-" + beauty };
				appearances.Add(appearance);
			}
			visuals.Add(new CharactersVisualsManager.BodyPartVisuals
			{
				part = part,
				appearances = appearances.ToArray(),
				colors = new[] { new Color(0.95f, 0.8f, 0.65f), new Color(0.55f, 0.35f, 0.2f), new Color(0.2f, 0.2f, 0.25f) }
			});
		}
		return visuals;
	}

	private static GameObject Make(string name, Transform parent, bool active = true)
	{
		GameObject gameObject = new GameObject(name);
		// Active state is set before parenting; a null parent leaves the object outside Canvas,
		// which is where the prefabs need to be.
		gameObject.SetActive(active);
		gameObject.transform.SetParent(parent);
		return gameObject;
	}

	private static T Add<T>(string name, GameObject parent) where T : Component, new()
	{
		return Make(name, parent.transform).AddComponent<T>();
	}

	private static Button MakeButton(string label, Transform parent, UnityAction click = null)
	{
		GameObject gameObject = Make(label, parent);
		// The label text sits on the button's own object, so Print shows it right after the
		// button's number.
		gameObject.AddComponent<Text>().text = label;
		Button button = gameObject.AddComponent<Button>();
		// Without a click action the button does nothing until code adds a listener, as happens
		// for prefab copies.
		if (click != null) button.onClick.AddListener(click);
		return button;
	}

	private static T AppIcon<T>(string label, GameObject hud) where T : App, new()
	{
		Button button = MakeButton(label, hud.transform);
		T app = button.gameObject.AddComponent<T>();
		// The lambda captures this app, so each icon opens its own app.
		button.onClick.AddListener(() => Manager.UI.OpenApp(app));
		return app;
	}

	private static GameObject EntryPrefab<T>() where T : MonoBehaviour, new()
	{
		Button button = MakeButton("Entry", null);
		// dynamic lets one helper fill label and button on entry types that share those field
		// names but have no common base type; a type that lacks them fails here at run time.
		dynamic entry = button.gameObject.AddComponent<T>();
		entry.label = button.GetComponent<Text>();
		entry.button = button;
		return button.gameObject;
	}

	private static TargetPanel MakeTargetPanel(GameObject gameObject)
	{
		TargetPanel panel = gameObject.AddComponent<TargetPanel>();
		panel.trNameAge = Add<Text>("Name", gameObject);
		panel.heart = Add<Image>("Heart", gameObject);
		panel.prestige = Add<Slider>("Prestige", gameObject);
		panel.trBody = Add<Image>("Body", gameObject);
		panel.trMouth = Add<Image>("Mouth", gameObject);
		panel.trEyes = Add<Image>("Eyes", gameObject);
		panel.trBrows = Add<Image>("Brows", gameObject);
		panel.trHairBack = Add<Image>("HairBack", gameObject);
		panel.trHair = Add<Image>("Hair", gameObject);
		panel.gaugesRoot = (RectTransform)Make("Gauges", gameObject.transform).transform;
		return panel;
	}

	private static T Asset<T>(string name) where T : ScriptableObject, new()
	{
		T asset = ScriptableObject.CreateInstance<T>();
		asset.name = name;
		return asset;
	}

	private static T ItemAsset<T>(string name, int cost) where T : Item, new()
	{
		T item = Asset<T>(name);
		item.name = name;
		item.cost = cost;
		return item;
	}

	private static GoToLearn Learn(string name, Characteristics.Name characteristic, int moneyCost)
	{
		GoToLearn action = Asset<GoToLearn>(name);
		action.characteristic = characteristic;
		// Every learn action gives 5 of its characteristic for 2 AP.
		action.quantity = 5;
		action.apCost = 2;
		action.moneyCost = moneyCost;
		return action;
	}

	private static GoToMeet Meet(string name, DialogueManager.Setting setting, bool needsVehicle)
	{
		GoToMeet action = Asset<GoToMeet>(name);
		action.setting = setting;
		action.needsVehicle = needsVehicle;
		// Half of the meetings are with new people; moneyCost is not set here.
		action.newEncountersPercentage = 50;
		action.apCost = 2;
		return action;
	}

	private static DialogueManager.Conversation Conversation(DialogueManager.Setting setting, bool known, string text)
	{
		return new DialogueManager.Conversation { setting = setting, known = known, text = text };
	}

	private static T Event<T>(int probability, int cooldown, string message, params string[] choices) where T : RandomEvent, new()
	{
		// The asset is named after the event type, so events of the same type share a name.
		T randomEvent = Asset<T>(typeof(T).Name);
		randomEvent.probability = probability;
		randomEvent.cooldown = cooldown;
		randomEvent.message = message;
		// The order of the choices fixes the index Resolve receives, e.g. the scam's "Refuse" is
		// 1.
		randomEvent.choices = new List<string>(choices);
		return randomEvent;
	}
}
